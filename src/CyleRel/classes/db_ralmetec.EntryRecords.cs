/*
 * Defines the record types nested in db_ralmetec, most of them plain property bags with no logic.
 * iscrizioni is the one bindable type: each setter stores its value and raises PropertyChanged
 * only when the value changes, and IDataErrorInfo checks two of its time strings.
 * iscrizioni_campionato rows go to CaricaGai, which appends lookup entries to the shared static
 * list gai; each entry's id is the row's own id_atleti list or id_societa string object.
 * rilevazioni also raises change events, but on every assignment. The extension block at the end
 * gives iscrizioni extra read-only names that compute their values on each read.
 */
using CsvHelper.Configuration.Attributes;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Data.SqlTypes;

namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        /// <summary>
        /// Entry record for data binding. Every settable property stores its value in the matching
        /// private field and raises PropertyChanged under its own name only when the value changes,
        /// so assigning the same value twice raises one event at most. The IDataErrorInfo indexer
        /// checks only tempo_totale and tempo_real_time. The constructor gives every settable
        /// property a non-null starting value, except CategorieSecondarie.
        /// </summary>
        public class iscrizioni : IDataErrorInfo, INotifyPropertyChanged
        {

            /// <summary>
            /// Backing fields. The property setters compare against these before writing. Code
            /// inside the class that writes a field directly skips that check and raises no event,
            /// so bound views would keep the old value.
            /// </summary>
            private int _id;
            private int _id_gara;
            private int _id_percorso;
            /// <summary>
            /// Declared nullable, but the constructor starts it at 0 rather than null. A new entry
            /// therefore reads 0 until a caller sets it, and a HasValue test on it is true from the
            /// start.
            /// </summary>
            private int? _id_iscrizione_live;
            private int? _id_user_live;
            private string _pettorale;
            private string _codice_chip;
            private string _nome;
            private string _cognome;
            /// <summary>
            /// The constructor fills this with 1 January 1980, so a new entry never has a null
            /// birth date unless a caller assigns null afterwards.
            /// </summary>
            private DateTime? _data_nascita;
            private string _codice_team;
            private string _nome_team;
            private string _categoria;
            private string _sesso;
            private string _codice_tessera;
            private string _codice_fiscale;
            private string _tipo_pagamento;
            private bool _pagato;
            private int _stato_certificato;
            private int _stato_tessera;
            /// <summary>
            /// Starts at DateTime.MinValue, not null. A check for a missing value must therefore
            /// compare against MinValue as well as test HasValue. ora_spunta and gun_start start
            /// the same way.
            /// </summary>
            private DateTime? _real_time_start;
            private string _stato_gara;
            private string _ente;
            private string _nazionalita;
            private bool _spunta;
            private DateTime? _ora_spunta;
            private int _posizione;
            private int _posizione_categoria;
            private int _posizione_sesso;
            /// <summary>
            /// The field is nullable but its property is typed string. The constructor stores
            /// "00:00:00", so the value is non-null until something assigns null.
            /// </summary>
            private string? _tempo_totale;
            private string _media;
            private int _n_giri;
            private string _tempo_real_time;
            private string _distacco;
            private string _email;
            private int _numero_ordine;
            private bool _is_inserimento_manuale;
            private int _quota_iscrizione;
            private int _punti;
            private string? _categoria_override;
            private int _penalita;
            private int _posizione_team;
            /// <summary>
            /// Set to null by the constructor. Code that enumerates CategorieSecondarie must check
            /// for null first or assign a collection beforehand.
            /// </summary>
            private ObservableCollection<categorie_secondarie_iscrizioni> _categorieSecondarie;
            private DateTime? _gun_start;
            private int? _n_ondata;
            private int? _id_circuit_subscription;
            private int? _id_circuit_subscription_tax;
            private string _circuit_subscription_tax_description;

            public int id
            {
                get { return _id; }
                // The setter pattern shared by every property here: compare, store, then notify.
                // Because the field is written before the event is raised, listeners that read the
                // property from their handler see the new value. Reversing the order would hand
                // them the stale one.
                set { if (_id != value) { _id = value; NotifyPropertyChanged(nameof(id)); } }
            }

            public int id_gara
            {
                get { return _id_gara; }
                set { if (_id_gara != value) { _id_gara = value; NotifyPropertyChanged(nameof(id_gara)); } }
            }

            public int id_percorso
            {
                get { return _id_percorso; }
                set { if (_id_percorso != value) { _id_percorso = value; NotifyPropertyChanged(nameof(id_percorso)); } }
            }
            public int? id_iscrizione_live
            {
                get { return _id_iscrizione_live; }
                // Comparison of int? values is lifted: going from null to 0 counts as a change and
                // raises the event, while null to null or 5 to 5 does not.
                set { if (_id_iscrizione_live != value) { _id_iscrizione_live = value; NotifyPropertyChanged(nameof(id_iscrizione_live)); } }
            }

            public int? id_user_live
            {
                get { return _id_user_live; }
                set { if (_id_user_live != value) { _id_user_live = value; NotifyPropertyChanged(nameof(id_user_live)); } }
            }
            public string pettorale
            {
                get { return _pettorale; }
                set
                {
                    // String != compares the text ordinally, so a different string object with the
                    // same characters raises no event. "" versus null counts as a change and does
                    // notify.
                    if (_pettorale != value)
                    {
                        _pettorale = value;
                        NotifyPropertyChanged(nameof(pettorale));
                    }
                }
            }

            public string codice_chip
            {
                get { return _codice_chip; }
                set
                {
                    if (_codice_chip != value)
                    {
                        _codice_chip = value;
                        NotifyPropertyChanged(nameof(codice_chip));
                    }
                }
            }

            public string nome
            {
                get { return _nome; }
                set
                {
                    if (_nome != value)
                    {
                        _nome = value;
                        NotifyPropertyChanged(nameof(nome));
                    }
                }
            }

            public string cognome
            {
                get { return _cognome; }
                set
                {
                    if (_cognome != value)
                    {
                        _cognome = value;
                        NotifyPropertyChanged(nameof(cognome));
                    }
                }
            }

            public DateTime? data_nascita
            {
                get { return _data_nascita; }
                set
                {
                    // The lifted DateTime? comparison uses ticks only, so two equal instants that
                    // differ only in DateTimeKind compare equal and raise no event.
                    if (_data_nascita != value)
                    {
                        _data_nascita = value;
                        NotifyPropertyChanged(nameof(data_nascita));
                    }
                }
            }

            public string codice_team
            {
                get { return _codice_team; }
                set
                {
                    if (_codice_team != value)
                    {
                        _codice_team = value;
                        NotifyPropertyChanged(nameof(codice_team));
                    }
                }
            }

            public string nome_team
            {
                get { return _nome_team; }
                set
                {
                    if (_nome_team != value)
                    {
                        _nome_team = value;
                        NotifyPropertyChanged(nameof(nome_team));
                    }
                }
            }

            public string categoria
            {
                get { return _categoria; }
                set
                {
                    if (_categoria != value)
                    {
                        _categoria = value;
                        NotifyPropertyChanged(nameof(categoria));
                    }
                }
            }

            public string sesso
            {
                get { return _sesso; }
                set
                {
                    if (_sesso != value)
                    {
                        _sesso = value;
                        NotifyPropertyChanged(nameof(sesso));
                    }
                }
            }

            public string codice_tessera
            {
                get { return _codice_tessera; }
                set
                {
                    if (_codice_tessera != value)
                    {
                        _codice_tessera = value;
                        NotifyPropertyChanged(nameof(codice_tessera));
                    }
                }
            }

            public string codice_fiscale
            {
                get { return _codice_fiscale; }
                set
                {
                    if (_codice_fiscale != value)
                    {
                        _codice_fiscale = value;
                        NotifyPropertyChanged(nameof(codice_fiscale));
                    }
                }
            }

            public string tipo_pagamento
            {
                get { return _tipo_pagamento; }
                set
                {
                    if (_tipo_pagamento != value)
                    {
                        _tipo_pagamento = value;
                        NotifyPropertyChanged(nameof(tipo_pagamento));
                    }
                }
            }

            public bool pagato
            {
                get { return _pagato; }
                set
                {
                    if (_pagato != value)
                    {
                        _pagato = value;
                        NotifyPropertyChanged(nameof(pagato));
                    }
                }
            }

            public int stato_certificato
            {
                get { return _stato_certificato; }
                set
                {
                    if (_stato_certificato != value)
                    {
                        _stato_certificato = value;
                        NotifyPropertyChanged(nameof(stato_certificato));
                    }
                }
            }

            public int stato_tessera
            {
                get { return _stato_tessera; }
                set
                {
                    if (_stato_tessera != value)
                    {
                        _stato_tessera = value;
                        NotifyPropertyChanged(nameof(stato_tessera));
                    }
                }
            }

            public DateTime? real_time_start
            {
                get { return _real_time_start; }
                set
                {
                    if (_real_time_start != value)
                    {
                        _real_time_start = value;
                        NotifyPropertyChanged(nameof(real_time_start));
                    }
                }
            }

            public string stato_gara
            {
                get { return _stato_gara; }
                set
                {
                    if (_stato_gara != value)
                    {
                        _stato_gara = value;
                        NotifyPropertyChanged(nameof(stato_gara));
                    }
                }
            }

            public string ente
            {
                get { return _ente; }
                set
                {
                    if (_ente != value)
                    {
                        _ente = value;
                        NotifyPropertyChanged(nameof(ente));
                    }
                }
            }

            public string nazionalita
            {
                get { return _nazionalita; }
                set
                {
                    if (_nazionalita != value)
                    {
                        _nazionalita = value;
                        NotifyPropertyChanged(nameof(nazionalita));
                    }
                }
            }

            public bool spunta
            {
                get { return _spunta; }
                set
                {
                    if (_spunta != value)
                    {
                        _spunta = value;
                        NotifyPropertyChanged(nameof(spunta));
                    }
                }
            }

            public DateTime? ora_spunta
            {
                get { return _ora_spunta; }
                set
                {
                    if (_ora_spunta != value)
                    {
                        _ora_spunta = value;
                        NotifyPropertyChanged(nameof(ora_spunta));
                    }
                }
            }

            public int posizione
            {
                get { return _posizione; }
                set
                {
                    if (_posizione != value)
                    {
                        _posizione = value;
                        NotifyPropertyChanged(nameof(posizione));
                    }
                }
            }

            public int posizione_categoria
            {
                get { return _posizione_categoria; }
                set
                {
                    if (_posizione_categoria != value)
                    {
                        _posizione_categoria = value;
                        NotifyPropertyChanged(nameof(posizione_categoria));
                    }
                }
            }

            public int posizione_sesso
            {
                get { return _posizione_sesso; }
                set
                {
                    if (_posizione_sesso != value)
                    {
                        _posizione_sesso = value;
                        NotifyPropertyChanged(nameof(posizione_sesso));
                    }
                }
            }

            /// <summary>
            /// Typed string although its field is nullable. Together with tempo_real_time, this is
            /// the only value the IDataErrorInfo indexer validates.
            /// </summary>
            public string tempo_totale
            {
                get { return _tempo_totale; }
                set
                {
                    if (_tempo_totale != value)
                    {
                        _tempo_totale = value;
                        NotifyPropertyChanged(nameof(tempo_totale));
                    }
                }
            }

            public string media
            {
                get { return _media; }
                set
                {
                    if (_media != value)
                    {
                        _media = value;
                        NotifyPropertyChanged(nameof(media));
                    }
                }
            }

            public int n_giri
            {
                get { return _n_giri; }
                set
                {
                    if (_n_giri != value)
                    {
                        _n_giri = value;
                        NotifyPropertyChanged(nameof(n_giri));
                    }
                }
            }

            public string tempo_real_time
            {
                get { return _tempo_real_time; }
                set
                {
                    if (_tempo_real_time != value)
                    {
                        _tempo_real_time = value;
                        NotifyPropertyChanged(nameof(tempo_real_time));
                    }
                }
            }

            public string distacco
            {
                get { return _distacco; }
                set
                {
                    if (_distacco != value)
                    {
                        _distacco = value;
                        NotifyPropertyChanged(nameof(distacco));
                    }
                }
            }

            public string email
            {
                get { return _email; }
                set
                {
                    if (_email != value)
                    {
                        _email = value;
                        NotifyPropertyChanged(nameof(email));
                    }
                }
            }

            public int numero_ordine
            {
                get { return _numero_ordine; }
                set
                {
                    if (_numero_ordine != value)
                    {
                        _numero_ordine = value;
                        NotifyPropertyChanged(nameof(numero_ordine));
                    }
                }
            }

            public bool is_inserimento_manuale
            {
                get { return _is_inserimento_manuale; }
                set
                {
                    if (_is_inserimento_manuale != value)
                    {
                        _is_inserimento_manuale = value;
                        NotifyPropertyChanged(nameof(is_inserimento_manuale));
                    }
                }
            }

            public int quota_iscrizione
            {
                get { return _quota_iscrizione; }
                set
                {
                    if (_quota_iscrizione != value)
                    {
                        _quota_iscrizione = value;
                        NotifyPropertyChanged(nameof(quota_iscrizione));
                    }
                }
            }

            public int punti
            {
                get { return _punti; }
                set
                {
                    if (_punti != value)
                    {
                        _punti = value;
                        NotifyPropertyChanged(nameof(punti));
                    }
                }
            }

            /// <summary>
            /// Declared nullable, but the constructor starts it at "" rather than null. A test for
            /// "no override" must therefore accept the empty string.
            /// </summary>
            public string? categoria_override
            {
                get { return _categoria_override; }
                set
                {
                    if (_categoria_override != value)
                    {
                        _categoria_override = value;
                        NotifyPropertyChanged(nameof(categoria_override));
                    }
                }
            }

            public int penalita
            {
                get { return _penalita; }
                set
                {
                    if (_penalita != value)
                    {
                        _penalita = value;
                        NotifyPropertyChanged(nameof(penalita));
                    }
                }
            }

            public int posizione_team
            {
                get { return _posizione_team; }
                set
                {
                    if (_posizione_team != value)
                    {
                        _posizione_team = value;
                        NotifyPropertyChanged(nameof(posizione_team));
                    }
                }
            }
            /// <summary>
            /// ObservableCollection != compares references. Assigning a different collection with
            /// the same items still notifies. Adding or removing items in the current collection
            /// raises only that collection's CollectionChanged, not this PropertyChanged.
            /// </summary>
            public ObservableCollection<categorie_secondarie_iscrizioni> CategorieSecondarie
            {
                get { return _categorieSecondarie; }
                set
                {
                    if (_categorieSecondarie != value)
                    {
                        _categorieSecondarie = value;
                        NotifyPropertyChanged(nameof(CategorieSecondarie));
                    }
                }
            }

            public DateTime? gun_start
            {
                // Expression-bodied getter with the same compare, store and notify setter as the
                // rest of the class.
                get => _gun_start;
                set
                {
                    if (_gun_start != value)
                    {
                        _gun_start = value;
                        NotifyPropertyChanged(nameof(gun_start));
                    }
                }
            }

            public int? n_ondata
            {
                get => _n_ondata;
                set
                {
                    if (_n_ondata != value)
                    {
                        _n_ondata = value;
                        NotifyPropertyChanged(nameof(n_ondata));
                    }
                }
            }

            public int? id_circuit_subscription
            {
                get => _id_circuit_subscription;
                set
                {
                    if (_id_circuit_subscription != value)
                    {
                        _id_circuit_subscription = value;
                        NotifyPropertyChanged(nameof(id_circuit_subscription));
                    }
                }
            }

            public int? id_circuit_subscription_tax
            {
                get => _id_circuit_subscription_tax;
                set
                {
                    if (_id_circuit_subscription_tax != value)
                    {
                        _id_circuit_subscription_tax = value;
                        NotifyPropertyChanged(nameof(id_circuit_subscription_tax));
                    }
                }
            }

            public string circuit_subscription_tax_description
            {
                get => _circuit_subscription_tax_description;
                set
                {
                    if (_circuit_subscription_tax_description != value)
                    {
                        _circuit_subscription_tax_description = value;
                        NotifyPropertyChanged(nameof(circuit_subscription_tax_description));
                    }
                }
            }
            // Costruttore vuoto
            public iscrizioni()
            {
                // Each assignment goes through its setter, so it is first compared with the
                // field's language default. Values equal to that default (0, false, null) skip the
                // notify step. The others call NotifyPropertyChanged, which invokes nothing
                // because no handler can be attached to an object still under construction.
                id = 0;
                id_gara = 0;
                id_percorso = 0;
                // Both live ids and both circuit ids start at 0 rather than null, so a new entry
                // does not distinguish "unset" from an id of 0.
                id_iscrizione_live = 0;
                id_user_live = 0;
                pettorale = "";
                codice_chip = "";
                nome = "";
                cognome = "";
                // Fixed starting date of 1 January 1980 with Kind Unspecified.
                data_nascita = new DateTime(1980, 1, 1);
                codice_team = "";
                nome_team = string.Empty;
                categoria = string.Empty;
                // Starts as "M", the same text that the sesso class uses for its default valore.
                sesso = "M";
                codice_tessera = string.Empty;
                codice_fiscale = string.Empty;
                tipo_pagamento = string.Empty;
                pagato = false;
                stato_certificato = 0;
                stato_tessera = 0;
                // DateTime.MinValue marks "no time" for real_time_start, ora_spunta and gun_start
                // in a new entry.
                real_time_start = DateTime.MinValue;
                stato_gara = "";
                ente = "";
                nazionalita = "";
                spunta = false;
                ora_spunta = DateTime.MinValue;
                posizione = 0;
                posizione_categoria = 0;
                posizione_sesso = 0;
                // Both time strings start as "00:00:00", the same text that TimeInfoIntermediate
                // returns for a missing time.
                tempo_totale = "00:00:00";
                media = "";
                n_giri = 0;
                tempo_real_time = "00:00:00";
                distacco = "";
                email = "";
                numero_ordine = 0;
                // Defaults to true, so an entry built through this constructor counts as manually
                // inserted until the caller sets false.
                is_inserimento_manuale = true;
                quota_iscrizione = 0;
                punti = 0;
                categoria_override = "";
                penalita = 0;
                posizione_team = 0;
                CategorieSecondarie = null;
                gun_start = DateTime.MinValue;
                n_ondata = 0;
                id_circuit_subscription = 0;
                id_circuit_subscription_tax = 0;
                circuit_subscription_tax_description = "";
            }

            // Implementazione IDataErrorInfo
            public string Error
            {
                // Always empty: the object as a whole never reports an error, only the per-column
                // messages from the indexer below.
                get { return string.Empty; }
            }

            public string this[string columnName]
            {
                get
                {
                    // Only two column names trigger a check. For "tempo_totale" the conditional
                    // passes tempo_totale to IsValidTimeFormat; for "tempo_real_time" it passes
                    // tempo_real_time. Any other name, for example "nome", fails the first test
                    // and returns the empty string without calling IsValidTimeFormat. When that
                    // call returns false, the localized error_time_format text from the resources
                    // is returned.
                    if ((columnName == nameof(tempo_totale) ||
                        columnName == nameof(tempo_real_time)) &&
                        !IsValidTimeFormat(columnName == nameof(tempo_totale) ? tempo_totale : tempo_real_time))
                        return CyleRel.Properties.resource.error_time_format;
                    // An empty string signals no error for the column, which IDataErrorInfo
                    // consumers treat as valid.
                    return string.Empty;
                }
            }


            // Implementazione INotifyPropertyChanged
            public event PropertyChangedEventHandler? PropertyChanged;

            /// <summary>
            /// Reads the event once and invokes it only if a handler is attached, with this entry
            /// as sender and the property name supplied by the setter.
            /// </summary>
            private void NotifyPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            public string NomeCognome
            {
                // Built on each read as nome, one space, then cognome. A null part becomes empty
                // text, so nome "A" and cognome null gives "A ". No PropertyChanged is raised
                // under NomeCognome when either part changes.
                get { return nome + " " + cognome; }

            }
        }

        /// <summary>
        /// Aggregate row with plain auto-properties and no change notification. It repeats the
        /// columns of iscrizioni except CategorieSecondarie, gun_start, n_ondata and the three
        /// circuit fields, and adds the aggregation fields below. There is no constructor, so
        /// strings and lists start null and numbers start at 0.
        /// </summary>
        public class iscrizioni_campionato
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int id_percorso { get; set; }
            public int? id_iscrizione_live { get; set; }
            public int? id_user_live { get; set; }
            public string pettorale { get; set; }
            public string codice_chip { get; set; }
            public string nome { get; set; }
            public string cognome { get; set; }
            public DateTime? data_nascita { get; set; }
            public string codice_team { get; set; }
            public string nome_team { get; set; }
            public string categoria { get; set; }
            public string sesso { get; set; }
            public string codice_tessera { get; set; }
            public string codice_fiscale { get; set; }
            public string tipo_pagamento { get; set; }
            public bool pagato { get; set; }
            public int stato_certificato { get; set; }
            public int stato_tessera { get; set; }
            public DateTime? real_time_start { get; set; }
            public string stato_gara { get; set; }
            public string ente { get; set; }
            public string nazionalita { get; set; }
            public bool spunta { get; set; }
            public DateTime? ora_spunta { get; set; }
            public int posizione { get; set; }
            public int posizione_categoria { get; set; }
            public int posizione_sesso { get; set; }
            public string? tempo_totale { get; set; }
            public string media { get; set; }
            public int n_giri { get; set; }
            public string distacco { get; set; }
            public string tempo_real_time { get; set; }
            public string email { get; set; }
            public int numero_ordine { get; set; }
            public bool is_inserimento_manuale { get; set; }
            public int quota_iscrizione { get; set; }
            public int punti { get; set; }
            public string? categoria_override { get; set; }
            public int penalita { get; set; }
            public int posizione_team { get; set; }

            // Proprietà aggiuntive per i dati aggregati
            public int n_gare { get; set; }
            /// <summary>
            /// Null unless the code building the row sets it. CaricaGai stores this very list
            /// object as the id of the row's atleti entry, so replacing the list afterwards leaves
            /// that entry pointing at the old object.
            /// </summary>
            public List<int> id_atleti { get; set; }
            public List<int> id_gare { get; set; }
            public List<int> id_percorsi { get; set; }

            // Read by the championship PDF reports. The club is the team: id_societa is its code
            // (its name when the code is empty), societa its name, atleta "nome cognome".
            // km_gara, passi and elim have no source in this program and stay 0, 0 and "".
            public string id_societa => string.IsNullOrEmpty(codice_team) ? nome_team : codice_team;
            /// <summary>
            /// Same concatenation as iscrizioni.NomeCognome, recomputed on each read, so null parts
            /// become empty text.
            /// </summary>
            public string atleta => nome + " " + cognome;
            public string societa => nome_team ?? "";
            public int km_gara { get; set; }
            public int passi { get; set; }
            public string elim { get; set; } = "";
        }

        /// <summary>
        /// Athletes and clubs of the championship standings that the reports look up by id
        /// (filled by CaricaGai when the standings are built).
        /// </summary>
        public static List<gai_record> gai = new List<gai_record>();
        /// <summary>
        /// Base type of the gai entries. id is typed object so that one list can hold both athlete
        /// entries, whose id is a List&lt;int&gt;, and club entries, whose id is a string.
        /// </summary>
        public class gai_record
        {
            public object id { get; set; }
        }
        /// <summary>
        /// The reports compare id with a standing row's id_atleti list by reference, so id holds
        /// that row's own list.
        /// </summary>
        public class atleti : gai_record
        {
            /// <summary>
            /// Holds the row's atleta text at the time CaricaGai ran; later changes to nome or
            /// cognome do not update it.
            /// </summary>
            public string nome_cognome { get; set; }
        }
        /// <summary>
        /// id holds a standing row's own id_societa (compared by reference, like atleti).
        /// </summary>
        public class campionati_societa : gai_record
        {
            public string denominazione_societa { get; set; }
        }
        /// <summary>
        /// Adds the standing rows to gai: one athlete per row and, for rows with a team, one club
        /// per row. Entries are matched by reference, so those of other open championships stay
        /// valid beside them.
        /// </summary>
        public static void CaricaGai(IEnumerable<iscrizioni_campionato> righe)
        {
            // Loops once over righe and only appends; gai is not emptied here. Calling it twice
            // with the same rows adds each entry twice. A null righe throws when the foreach
            // starts. Example: a row with codice_team "T1" and nome_team "Club" adds one atleti
            // entry and one campionati_societa entry with id "T1" and name "Club".
            foreach (iscrizioni_campionato r in righe)
            {
                // id is the row's own id_atleti list, not a copy, so the entry stays tied to that
                // object. It is null if the row's list was never set.
                gai.Add(new atleti { id = r.id_atleti, nome_cognome = r.atleta });
                // id_societa falls back to nome_team, so this test fails only when codice_team is
                // null or empty and nome_team is null. With codice_team "" and nome_team "", it
                // still passes and adds a club whose id is "".
                if (r.id_societa != null)
                    gai.Add(new campionati_societa { id = r.id_societa, denominazione_societa = r.societa });
            }
        }
        /// <summary>
        /// License card record. All dates except data_verifica are kept as text. The constructor
        /// starts every string at "" so none is null, and every id at 0.
        /// </summary>
        public class tessere
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int id_iscrizione { get; set; }
            public string data_emissione { get; set; }
            public string tessera { get; set; }
            public string cognome { get; set; }
            public string nome { get; set; }
            public string nascita { get; set; }
            public string categoria { get; set; }
            public string societa { get; set; }
            public string scadenza { get; set; }
            public string tipo_card { get; set; }
            public string cod_conv { get; set; }
            public string tipo_db { get; set; }
            public DateTime data_verifica { get; set; }

            public tessere()
            {
                id = 0;
                id_gara = 0;
                id_iscrizione = 0;
                data_emissione = "";
                tessera = "";
                cognome = "";
                nome = "";
                nascita = "";
                categoria = "";
                societa = "";
                scadenza = "";
                tipo_card = "";
                cod_conv = "";
                tipo_db = "";
                // Stamped with the local clock when the object is created. Code that loads a
                // stored card must overwrite it to keep the stored value.
                data_verifica = DateTime.Now;
            }
        }
        /// <summary>
        /// Reading record with change notification. Unlike iscrizioni, its setters do not compare
        /// first: every assignment, even of an identical value, stores the value and raises
        /// PropertyChanged. There is no constructor, so strings start null and orario_rilevazione
        /// starts at DateTime.MinValue.
        /// </summary>
        public class rilevazioni : INotifyPropertyChanged
        {
            private int _id;
            private int _id_gara;
            private int _id_percorso;
            private int _id_atleta;
            private string? _pettorale;
            /// <summary>
            /// The field is declared as non-nullable string while its property is string?, so a
            /// null assigned through the property is stored here as it is.
            /// </summary>
            private string _codice_chip;
            private string? _id_dispositivo;
            private string? _etichetta_dispositivo;
            private string? _antenna;
            private DateTime _orario_rilevazione;
            private string? _rssi;

            public event PropertyChangedEventHandler? PropertyChanged;

            public int id
            {
                get => _id;
                set
                {
                    // Store, then notify, with no equality check. This applies to every property
                    // of rilevazioni.
                    _id = value;
                    OnPropertyChanged(nameof(id));
                }
            }

            public int id_gara
            {
                get => _id_gara;
                set
                {
                    _id_gara = value;
                    OnPropertyChanged(nameof(id_gara));
                }
            }

            public int id_percorso
            {
                get => _id_percorso;
                set
                {
                    _id_percorso = value;
                    OnPropertyChanged(nameof(id_percorso));
                }
            }

            public int id_atleta
            {
                get => _id_atleta;
                set
                {
                    _id_atleta = value;
                    OnPropertyChanged(nameof(id_atleta));
                }
            }

            public string? pettorale
            {
                get => _pettorale;
                set
                {
                    _pettorale = value;
                    OnPropertyChanged(nameof(pettorale));
                }
            }

            public string? codice_chip
            {
                get => _codice_chip;
                set
                {
                    _codice_chip = value;
                    OnPropertyChanged(nameof(codice_chip));
                }
            }

            public string? id_dispositivo
            {
                get => _id_dispositivo;
                set
                {
                    _id_dispositivo = value;
                    OnPropertyChanged(nameof(id_dispositivo));
                }
            }

            public string? etichetta_dispositivo
            {
                get => _etichetta_dispositivo;
                set
                {
                    _etichetta_dispositivo = value;
                    OnPropertyChanged(nameof(etichetta_dispositivo));
                }
            }

            public string? antenna
            {
                get => _antenna;
                set
                {
                    _antenna = value;
                    OnPropertyChanged(nameof(antenna));
                }
            }

            public DateTime orario_rilevazione
            {
                get => _orario_rilevazione;
                set
                {
                    _orario_rilevazione = value;
                    OnPropertyChanged(nameof(orario_rilevazione));
                }
            }

            public string? rssi
            {
                get => _rssi;
                set
                {
                    _rssi = value;
                    OnPropertyChanged(nameof(rssi));
                }
            }
            /// <summary>
            /// When called without a name, CallerMemberName supplies the caller's member name.
            /// Every setter here passes nameof explicitly, so the event always carries the
            /// property's own name. Being protected virtual, it can be overridden by a derived
            /// class.
            /// </summary>
            protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Plain record with the fields of rilevazioni, no rssi, an extra intermedio number, and no
        /// change notification.
        /// </summary>
        public class rilevazioni_intermedi
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int id_percorso { get; set; }
            public int intermedio { get; set; }
            public int id_atleta { get; set; }
            public string? pettorale { get; set; }
            public string? codice_chip { get; set; }
            public string? id_dispositivo { get; set; }
            public string? etichetta_dispositivo { get; set; }
            public string? antenna { get; set; }
            public DateTime orario_rilevazione { get; set; }
        }
        /// <summary>
        /// Same shape as rilevazioni_intermedi, with controllo in place of intermedio.
        /// </summary>
        public class rilevazioni_controlli
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int id_percorso { get; set; }
            public int controllo { get; set; }
            public int id_atleta { get; set; }
            public string? pettorale { get; set; }
            public string? codice_chip { get; set; }
            public string? id_dispositivo { get; set; }
            public string? etichetta_dispositivo { get; set; }
            public string? antenna { get; set; }
            public DateTime orario_rilevazione { get; set; }
        }
        /// <summary>
        /// Unlike iscrizioni, where tempo_totale is text, this record keeps tempo_totale as a
        /// DateTime.
        /// </summary>
        public class chip_personale
        {
            public int id { get; set; }
            public int id_atleta { get; set; }  // id_atleta dell'atleta a cui associare questa ranking personale
            public int posizione { get; set; }  // posizione in classifica generale
            public int posizione_categoria { get; set; } // posizione nella categoria di appartenenza
            public int posizione_sesso { get; set; }    // posizione nel sesso di appartenenza
            public DateTime tempo_totale { get; set; }   // tempo totale della prova
        }

        /// <summary>
        /// Index and name pair; name is null until set, since there is no constructor.
        /// </summary>
        public class discipline
        {
            public int index { get; set; }
            public string name { get; set; }

        }

        /// <summary>
        /// Registry row without a constructor. The nullable dates start null, while inserted_at and
        /// updated_at start at DateTime.MinValue until assigned.
        /// </summary>
        public class tesseramenti
        {
            public int id { get; set; }
            public int id_live { get; set; }
            public string ente { get; set; }
            public string n_tessera { get; set; }
            public string cognome { get; set; }
            public string nome { get; set; }
            public string sesso { get; set; }
            public DateTime? data_nascita { get; set; }
            public string luogo_nascita { get; set; }
            public string cf { get; set; }
            public string sigla_categoria { get; set; }
            public string categoria { get; set; }
            public string codice_team { get; set; }
            public string nome_team { get; set; }
            public string indirizzo { get; set; }
            public string cap { get; set; }
            public string luogo_residenza { get; set; }
            public string indirizzo_residenza { get; set; }
            public string nazionalita { get; set; }
            public string regione { get; set; }
            public string telefono { get; set; }
            public string email { get; set; }
            public DateTime? data_tesseramento { get; set; }
            public DateTime? data_scadenza { get; set; }
            public DateTime inserted_at { get; set; }
            public DateTime updated_at { get; set; }


            public string NomeCompletoTesserato
            {
                // Interpolation turns null parts into empty text, so nome "A", cognome null and
                // n_tessera "7" give "A  7" with two spaces.
                get { return $"{nome} {cognome} {n_tessera}"; }
            }
        }

        /// <summary>
        /// One position, time and average triple; TriathlonRanking.Tempi holds a list of these.
        /// </summary>
        public class PosizioneTempo
        {
            public int Posizione { get; set; }
            public string Tempo { get; set; }
            public string Media { get; set; }
        }

        /// <summary>
        /// Flat ranking row. Tempi is null unless a caller assigns a list, so readers must check it
        /// before enumerating.
        /// </summary>
        public class TriathlonRanking
        {
            public int Posizione { get; set; }
            public string Pettorale { get; set; }
            public string Nome { get; set; }
            public string Cognome { get; set; }
            public string Team { get; set; }
            public string Categoria { get; set; }
            public string Sesso { get; set; }
            public int PosizioneCategoria { get; set; }
            public int PosizioneSesso { get; set; }
            public string TempoTotale { get; set; }
            public List<PosizioneTempo> Tempi { get; set; }
            public int IdAtleta { get; set; }

            public string Distacco { get; set; }
        }

        /// <summary>
        /// Definition row for one extra field of a gara and percorso, typed by tipi_campi and
        /// carrying a separate id_campo_extra_live next to its own id.
        /// </summary>
        public class iscrizioni_gara_campi_extra_definizioni
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int id_percorso { get; set; }
            public string nome_campo { get; set; }
            public tipi_campi tipo_campo { get; set; }
            public int id_campo_extra_live { get; set; }
        }

        /// <summary>
        /// Unlike iscrizioni_gara_campi_extra_valori, this value row has no id_gara or
        /// id_iscrizione, so it is linked only to its field definition.
        /// </summary>
        public class campi_extra_valori
        {
            public int id { get; set; }  // id del valore, id autoincrement
            public int id_campo_extra { get; set; }  // riferimento a iscrizioni_gara_campi_extra_definizioni
            public string valore_campo { get; set; }  // valore del campo specifico

        }
        /// <summary>
        /// Pairs a category with an extra field and a value; this class holds the data only, with
        /// no matching logic.
        /// </summary>
        public class categorie_condizioni
        {
            public int id { get; set; } // ID autoincrement
            public int id_categoria { get; set; } // Riferimento alla categoria
            public int id_campo_extra { get; set; } // Riferimento al campo extra
            public string valore_campo { get; set; } // Valore associato alla condizione
        }
        /// <summary>
        /// Element type of iscrizioni.CategorieSecondarie. Its plain auto-properties raise no
        /// notification when an element is edited.
        /// </summary>
        public class categorie_secondarie_iscrizioni
        {
            public int id { get; set; } // ID univoco dell'associazione
            public int id_gara { get; set; } // ID della gara
            public int id_iscrizione { get; set; } // ID dell'iscrizione
            public string categoria { get; set; } // Nome della categoria secondaria
            public string? categoria_override { get; set; } // Categoria override (opzionale)
        }
        public class iscrizioni_gara_campi_extra_valori
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int id_iscrizione { get; set; }
            public int id_campo_extra { get; set; }  // riferimento ai campi extra definiti per la gara
            public string valore_campo { get; set; }  // valore del campo specifico
        }

        /// <summary>
        /// Value and label pair. The constructor defaults to "M" and "Maschio", matching the
        /// default sesso of a new iscrizioni.
        /// </summary>
        public class sesso
        {
            public string valore { get; set; }
            public string traduzione { get; set; }
            public sesso()
            {
                valore = "M";
                traduzione = "Maschio";
            }
        }

        /// <summary>
        /// Plain row: id, id_gara, link text and an enabled flag.
        /// </summary>
        public class live_monitor_eventi
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public string link { get; set; }
            public bool abilitato { get; set; }
        }

        /// <summary>
        /// One filter as field name, operator text and value. The constructor copies its three
        /// arguments as given, without checks, and the properties stay settable afterwards.
        /// </summary>
        public class FilterCondition
        {
            public string FieldName { get; set; }
            public string Operator { get; set; }
            public object Value { get; set; }

            public FilterCondition(string fieldName, string @operator, object value)
            {
                FieldName = fieldName;
                Operator = @operator;
                Value = value;
            }
        }

        /// <summary>
        /// Team result row holding a position, a team name and a summed points total.
        /// </summary>
        public class PunteggiTeam
        {
            public int posizione { get; set; }
            public string NomeTeam { get; set; }
            public int SommaPunti { get; set; }
        }


        /// <summary>
        /// Team result row; the total time, gap and average are kept as text, and the laps and
        /// distance as integers.
        /// </summary>
        public class TeamStaffettaRisultati
        {
            public string NomeTeam { get; set; }
            public string TempoTotale { get; set; }
            public int GiriTotali { get; set; }
            public int DistanzaTotale { get; set; }
            public int Posizione { get; set; }
            public string Gap { get; set; }
            public string Sesso { get; set; }
            public string Categoria { get; set; }
            public string Pettorale { get; set; }
            public string Media { get; set; }
        }


        /// <summary>
        /// Per-member row of a team result, with laps and distance as integers and the total time
        /// as text.
        /// </summary>
        public class TeamStaffettaIndividuale
        {
            public int Posizione { get; set; }
            public string Pettorale { get; set; }
            public string Nome { get; set; }
            public string Cognome { get; set; }
            public string NomeTeam { get; set; }
            public string Sesso { get; set; }
            public int NGiri { get; set; }
            public int Distanza { get; set; }
            public string TempoTotale { get; set; }
        }

        /// <summary>
        /// _tempo is null only before the first assignment, and the getter's fallback covers that
        /// case. The setter turns null into "00:00:00", so tempo never reads as null despite its
        /// nullable type. For example, after tempo = null, reading tempo gives "00:00:00".
        /// </summary>
        public class TimeInfoIntermediate
        {
            private string? _tempo;
            public int id_locale_intertempo { get; set; }
            public string? tempo
            {
                get => _tempo ?? "00:00:00";
                set => _tempo = value ?? "00:00:00";
            }
        };

        /// <summary>
        /// Pairs a position with its points.
        /// </summary>
        public class PosizionePunti
        {
            public int Posizione { get; set; }
            public int Punti { get; set; }
        }


        public partial class TableField
        {
            /// <summary>
            /// Name and DataType of one table column, both as text.
            /// </summary>
            public string Name { get; set; }
            public string DataType { get; set; }
        }

    }

    /// <summary>
    /// Values of a race entry read by the championship PDF reports. They are extension members so
    /// that the reflection-built INSERT/UPDATE of iscrizioni (every public property is a column)
    /// does not see them. km_gara and passi have no source in this program and stay 0.
    /// </summary>
    public static class iscrizioni_report_campionato
    {
        /// <summary>
        /// C# extension block: each member can be read as if it were a property of an iscrizioni
        /// value, for example entry.tempo. Each value is computed from the entry on every read and
        /// nothing is stored.
        /// </summary>
        extension(db_ralmetec.iscrizioni i)
        {
            // Alias of id_gara, read directly from the entry.
            public int id_garaDiretta => i.id_gara;
            public int posizione_assoluta => i.posizione;
            // Returns tempo_totale as it stands, so a new entry reads "00:00:00".
            public string tempo => i.tempo_totale;
            public int points => i.punti;
            // Returns sesso as stored, "M" for a new entry.
            public string donna_uomo => i.sesso;
            public int km_gara => 0;
            public int passi => 0;
        }
    }
}
