/*
 * Maps a PostgreSQL schema onto Entity Framework Core entity types. Each DbSet exposes one table.
 * OnConfiguring supplies an Npgsql connection only when the caller has not. OnModelCreating binds
 * every entity to its table, columns, key, database defaults and foreign keys, and most
 * relationships run through an IdGara column. EF builds this model once per context type and
 * caches it, then calls OnModelCreatingPartial last so any extra configuration sees and can
 * override everything above. Four types (Discipline, ModificheIscrizioniLive, Punteggi,
 * TabellaLogIscrizioni) are keyless and can only be queried.
 */
using Microsoft.EntityFrameworkCore;

namespace CyleRel.Models;

public partial class DbTorvaTiaContext : DbContext
{
    /// <summary>
    /// With no options, a context built here depends entirely on OnConfiguring, so it always ends
    /// up on the fallback Npgsql connection string.
    /// </summary>
    public DbTorvaTiaContext()
    {
    }

    /// <summary>
    /// Options passed here, for example those built by AddDbContext in a service container, already
    /// carry a provider when they come from such a setup, and then OnConfiguring leaves them as
    /// they are.
    /// </summary>
    public DbTorvaTiaContext(DbContextOptions<DbTorvaTiaContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Each set is virtual so a derived context or a mocking library can override it. Queries on a
    /// set read the table named in OnModelCreating, not a table named after the property.
    /// </summary>
    public virtual DbSet<CampiExtraValori> CampiExtraValoris { get; set; }

    public virtual DbSet<Campionati> Campionatis { get; set; }

    public virtual DbSet<Categorie> Categories { get; set; }

    public virtual DbSet<CategorieCondizioni> CategorieCondizionis { get; set; }

    public virtual DbSet<CategorieSecondarieIscrizioni> CategorieSecondarieIscrizionis { get; set; }

    public virtual DbSet<ChipMask> ChipMasks { get; set; }

    public virtual DbSet<ChipPersonali> ChipPersonalis { get; set; }

    public virtual DbSet<ChipSecondari> ChipSecondaris { get; set; }

    public virtual DbSet<Classifiche> Classifiches { get; set; }

    /// <summary>
    /// Discipline is keyless, so this set is query-only: results are never tracked, and Add, Update
    /// or Remove on it throws because EF cannot identify the row.
    /// </summary>
    public virtual DbSet<Discipline> Disciplines { get; set; }

    public virtual DbSet<Dispositivi> Dispositivis { get; set; }

    public virtual DbSet<Gare> Gares { get; set; }

    public virtual DbSet<GareCampionati> GareCampionatis { get; set; }

    public virtual DbSet<Iscrizioni> Iscrizionis { get; set; }

    public virtual DbSet<IscrizioniGaraCampiExtraDefinizioni> IscrizioniGaraCampiExtraDefinizionis { get; set; }

    public virtual DbSet<IscrizioniGaraCampiExtraValori> IscrizioniGaraCampiExtraValoris { get; set; }

    public virtual DbSet<LiveMonitorEventi> LiveMonitorEventis { get; set; }

    /// <summary>
    /// Keyless like Discipline, so this set can be read and joined but never written through
    /// SaveChanges.
    /// </summary>
    public virtual DbSet<ModificheIscrizioniLive> ModificheIscrizioniLives { get; set; }

    public virtual DbSet<Ondate> Ondates { get; set; }

    public virtual DbSet<Percorsi> Percorsis { get; set; }

    /// <summary>
    /// Keyless, so each row read becomes a separate untracked object, even when two rows hold the
    /// same values.
    /// </summary>
    public virtual DbSet<Punteggi> Punteggis { get; set; }

    public virtual DbSet<PuntiRilevazioneIntermedi> PuntiRilevazioneIntermedis { get; set; }

    public virtual DbSet<QuoteIscrizione> QuoteIscriziones { get; set; }

    public virtual DbSet<Rilevazioni> Rilevazionis { get; set; }

    public virtual DbSet<RilevazioniIntermedi> RilevazioniIntermedis { get; set; }

    /// <summary>
    /// RilevazioniTest is keyed by IdDispositivo rather than Id, so Find takes a device id and one
    /// context can track at most one test row per device.
    /// </summary>
    public virtual DbSet<RilevazioniTest> RilevazioniTests { get; set; }

    /// <summary>
    /// Keyless, so log rows can only be read through this set, never inserted or changed by
    /// SaveChanges.
    /// </summary>
    public virtual DbSet<TabellaLogIscrizioni> TabellaLogIscrizionis { get; set; }

    public virtual DbSet<Team> Teams { get; set; }

    public virtual DbSet<Tesseramenti> Tesseramentis { get; set; }

    /// <summary>
    /// This runs for every instance, including those built with the options constructor. When the
    /// options are not already configured, it sets the provider to Npgsql with this connection string.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // IsConfigured turns true as soon as any provider has been chosen, so this fallback runs
        // only for the parameterless constructor or for options that name no provider.
        if (!optionsBuilder.IsConfigured)
            optionsBuilder.UseNpgsql("Host=localhost;Database=db_torvatia;Username=postgres;Password=YOUR_DB_PASSWORD");
    }

    /// <summary>
    /// EF calls this once per context type and caches the model for the process, so edits here do
    /// not reach a process that has already built it.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Registers the PostgreSQL enum type tipi_campi with its four labels so a schema generated
        // from this model creates it. No HasColumnType call in this method names it, so any
        // mapping of a property to it has to come from elsewhere.
        modelBuilder.HasPostgresEnum("tipi_campi", new[] { "checkbox", "text", "integer", "array" });

        // Each value row points through IdCampoExtra at its principal, and CampiExtraValoris on
        // that principal is the inverse collection, so Include on it returns every value for one
        // principal row.
        modelBuilder.Entity<CampiExtraValori>(entity =>
        {
            // HasName only names the primary-key constraint for generated schema. EF still finds
            // and tracks rows by the Id property.
            entity.HasKey(e => e.Id).HasName("campi_extra_valori_pkey");

            entity.ToTable("campi_extra_valori");

            // Column names are set one by one because the database uses snake_case and the
            // properties use PascalCase. A property left out here would map to a column spelled
            // exactly like the property.
            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdCampoExtra).HasColumnName("id_campo_extra");
            entity.Property(e => e.ValoreCampo).HasColumnName("valore_campo");

            // No OnDelete is given, so EF applies its default for this relationship. That is
            // cascade when IdCampoExtra is non-nullable, and ClientSetNull when it is nullable.
            // The same holds for every relationship below.
            entity.HasOne(d => d.IdCampoExtraNavigation).WithMany(p => p.CampiExtraValoris)
                .HasForeignKey(d => d.IdCampoExtra)
                .HasConstraintName("campi_extra_valori_id_campo_extra_fkey");
        });

        // Campionati has no foreign key of its own. Rows in gare_campionati point at it, and
        // GareCampionatis is that inverse collection.
        modelBuilder.Entity<Campionati>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("campionati_pkey");

            entity.ToTable("campionati");

            entity.Property(e => e.Id).HasColumnName("id");
            // HasDefaultValueSql makes EF leave the column out of an INSERT whenever the property
            // still holds its CLR default. The database then fills in false. For a non-nullable
            // bool this stores the same value either way.
            entity.Property(e => e.AssociaCf)
                .HasDefaultValueSql("false")
                .HasColumnName("associa_cf");
            entity.Property(e => e.AssociaChip)
                .HasDefaultValueSql("false")
                .HasColumnName("associa_chip");
            entity.Property(e => e.AssociaCognome)
                .HasDefaultValueSql("false")
                .HasColumnName("associa_cognome");
            entity.Property(e => e.AssociaNome)
                .HasDefaultValueSql("false")
                .HasColumnName("associa_nome");
            entity.Property(e => e.AssociaPettorale)
                .HasDefaultValueSql("false")
                .HasColumnName("associa_pettorale");
            // PostgreSQL now() returns the start time of the current transaction. All Campionati
            // rows inserted in one SaveChanges therefore share the same DataCreazione. The value
            // is stored without a time zone, so readers must agree on which clock it reflects.
            entity.Property(e => e.DataCreazione)
                .HasDefaultValueSql("now()")
                .HasColumnType("timestamp without time zone")
                .HasColumnName("data_creazione");
            entity.Property(e => e.Descrizione).HasColumnName("descrizione");
            entity.Property(e => e.Nome).HasColumnName("nome");
        });

        // Only IdGara is a relationship here. IdGaraLive and IdCategoriaLive are plain columns
        // that EF neither joins on nor checks.
        modelBuilder.Entity<Categorie>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("categorie_pkey");

            entity.ToTable("categorie");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.AnnoMax).HasColumnName("anno_max");
            entity.Property(e => e.AnnoMin).HasColumnName("anno_min");
            entity.Property(e => e.Categoria).HasColumnName("categoria");
            entity.Property(e => e.Descrizione).HasColumnName("descrizione");
            entity.Property(e => e.Ente).HasColumnName("ente");
            entity.Property(e => e.IdCategoriaLive).HasColumnName("id_categoria_live");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdGaraLive).HasColumnName("id_gara_live");
            entity.Property(e => e.Sesso).HasColumnName("sesso");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.Categories)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("categorie_id_gara_fkey");
        });

        // IdCategoria links each condition to its Categorie row, whose CategorieCondizionis
        // collection lists them. IdCampoExtra is only a column, with no relationship configured.
        modelBuilder.Entity<CategorieCondizioni>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("categorie_condizioni_pkey");

            entity.ToTable("categorie_condizioni");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdCampoExtra).HasColumnName("id_campo_extra");
            entity.Property(e => e.IdCategoria).HasColumnName("id_categoria");
            entity.Property(e => e.ValoreCampo).HasColumnName("valore_campo");

            entity.HasOne(d => d.IdCategoriaNavigation).WithMany(p => p.CategorieCondizionis)
                .HasForeignKey(d => d.IdCategoria)
                .HasConstraintName("categorie_condizioni_id_categoria_fkey");
        });

        // A link row with two independent foreign keys, one through IdGara and one through
        // IdIscrizione. Each principal lists these rows in its own CategorieSecondarieIscrizionis
        // collection.
        modelBuilder.Entity<CategorieSecondarieIscrizioni>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("categorie_secondarie_iscrizioni_pkey");

            entity.ToTable("categorie_secondarie_iscrizioni");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Categoria).HasColumnName("categoria");
            entity.Property(e => e.CategoriaOverride).HasColumnName("categoria_override");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdIscrizione).HasColumnName("id_iscrizione");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.CategorieSecondarieIscrizionis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("categorie_secondarie_iscrizioni_id_gara_fkey");

            entity.HasOne(d => d.IdIscrizioneNavigation).WithMany(p => p.CategorieSecondarieIscrizionis)
                .HasForeignKey(d => d.IdIscrizione)
                .HasConstraintName("categorie_secondarie_iscrizioni_id_iscrizione_fkey");
        });

        // Keyed by Epc with no generated id, so Epc must be set before Add, and adding two rows
        // with the same Epc to one context throws an identity conflict.
        modelBuilder.Entity<ChipMask>(entity =>
        {
            entity.HasKey(e => e.Epc).HasName("chip_mask_pkey");

            entity.ToTable("chip_mask");

            entity.Property(e => e.Epc).HasColumnName("epc");
            entity.Property(e => e.EpcMasked).HasColumnName("epc_masked");
        });

        // No relationships are configured, so IdLive and IdUserLive are ordinary columns and
        // codice_chip is not tied to any other table's chip columns by this model.
        modelBuilder.Entity<ChipPersonali>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("chip_personali_pkey");

            entity.ToTable("chip_personali");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.CodiceChip).HasColumnName("codice_chip");
            entity.Property(e => e.CodiceChipCorto).HasColumnName("codice_chip_corto");
            entity.Property(e => e.DataAttivazione).HasColumnName("data_attivazione");
            entity.Property(e => e.DataRinnovo).HasColumnName("data_rinnovo");
            entity.Property(e => e.DurataMesi).HasColumnName("durata_mesi");
            entity.Property(e => e.IdLive).HasColumnName("id_live");
            entity.Property(e => e.IdUserLive).HasColumnName("id_user_live");
            entity.Property(e => e.Note).HasColumnName("note");
        });

        // Each secondary chip row points through IdIscritto at a principal whose ChipSecondaris
        // collection lists all of them.
        modelBuilder.Entity<ChipSecondari>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("chip_secondari_pkey");

            entity.ToTable("chip_secondari");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.CodiceChip).HasColumnName("codice_chip");
            entity.Property(e => e.IdIscritto).HasColumnName("id_iscritto");

            entity.HasOne(d => d.IdIscrittoNavigation).WithMany(p => p.ChipSecondaris)
                .HasForeignKey(d => d.IdIscritto)
                .HasConstraintName("chip_secondari_id_iscritto_fkey");
        });

        // Three separate foreign keys (IdAtleta, IdGara, IdPercorso). Each principal gets a
        // Classifiches collection, so one result row appears in three collections.
        modelBuilder.Entity<Classifiche>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("classifiche_pkey");

            entity.ToTable("classifiche");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdAtleta).HasColumnName("id_atleta");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdPercorso).HasColumnName("id_percorso");
            entity.Property(e => e.Media).HasColumnName("media");
            entity.Property(e => e.NGiri).HasColumnName("n_giri");
            entity.Property(e => e.Posizione).HasColumnName("posizione");
            entity.Property(e => e.PosizioneCategoria).HasColumnName("posizione_categoria");
            entity.Property(e => e.PosizioneSesso).HasColumnName("posizione_sesso");
            entity.Property(e => e.TempoTotale).HasColumnName("tempo_totale");

            entity.HasOne(d => d.IdAtletaNavigation).WithMany(p => p.Classifiches)
                .HasForeignKey(d => d.IdAtleta)
                .HasConstraintName("classifiche_id_atleta_fkey");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.Classifiches)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("classifiche_id_gara_fkey");

            entity.HasOne(d => d.IdPercorsoNavigation).WithMany(p => p.Classifiches)
                .HasForeignKey(d => d.IdPercorso)
                .HasConstraintName("classifiche_id_percorso_fkey");
        });

        // Id here is mapped as an ordinary column, not a key. Two rows with the same Id are not
        // merged and come back as two objects.
        modelBuilder.Entity<Discipline>(entity =>
        {
            // HasNoKey stops EF from inferring a key from the Id property by convention. Without
            // this call, Id would become the primary key.
            entity.HasNoKey();

            entity.ToTable("discipline");

            entity.Property(e => e.Disciplina).HasColumnName("disciplina");
            entity.Property(e => e.Id).HasColumnName("id");
        });

        // A table with no relationships. Rilevazioni and RilevazioniIntermedi store IdDispositivo
        // and EtichettaDispositivo as plain copies rather than foreign keys.
        modelBuilder.Entity<Dispositivi>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("dispositivi_pkey");

            entity.ToTable("dispositivi");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Etichetta).HasColumnName("etichetta");
            entity.Property(e => e.IdCloud).HasColumnName("id_cloud");
            entity.Property(e => e.IdDispositivo).HasColumnName("id_dispositivo");
            entity.Property(e => e.IndirizzoIp).HasColumnName("indirizzo_ip");
            entity.Property(e => e.NumAntenne).HasColumnName("num_antenne");
            // Example: a new Dispositivi with PortaTcpAscolto left at its CLR default is inserted
            // with 20000. If the property is a non-nullable int, an explicit 0 also counts as
            // unset and becomes 20000.
            entity.Property(e => e.PortaTcpAscolto)
                .HasDefaultValueSql("20000")
                .HasColumnName("porta_tcp_ascolto");
            // Same sentinel rule as above: an unset command port is stored as 20001.
            entity.Property(e => e.PortaTcpComandi)
                .HasDefaultValueSql("20001")
                .HasColumnName("porta_tcp_comandi");
            // Here the database default is 0. If the property is an int, leaving it unset and
            // setting 0 store the same value.
            entity.Property(e => e.TipoRilevazione)
                .HasDefaultValueSql("0")
                .HasColumnName("tipo_rilevazione");
            entity.Property(e => e.Tipologia).HasColumnName("tipologia");
            entity.Property(e => e.VersioneFw).HasColumnName("versione_fw");
        });

        // Gare declares no foreign keys. Its only identifier links are IdGaraLive and the two live
        // link columns, all plain data.
        modelBuilder.Entity<Gare>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("gare_pkey");

            entity.ToTable("gare");

            entity.Property(e => e.Id).HasColumnName("id");
            // Stored as timestamp without time zone, so no offset is kept, and Npgsql reads the
            // value back with DateTimeKind.Unspecified.
            entity.Property(e => e.DataGara)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("data_gara");
            entity.Property(e => e.Descrizione).HasColumnName("descrizione");
            entity.Property(e => e.Disciplina).HasColumnName("disciplina");
            entity.Property(e => e.IdGaraLive).HasColumnName("id_gara_live");
            entity.Property(e => e.LiveLinkEdit).HasColumnName("live_link_edit");
            entity.Property(e => e.LiveLinkPublic).HasColumnName("live_link_public");
            entity.Property(e => e.Luogo).HasColumnName("luogo");
            entity.Property(e => e.NomeGara).HasColumnName("nome_gara");
            entity.Property(e => e.Organizzazione).HasColumnName("organizzazione");
        });

        // A many-to-many link with its own Id key, joining through IdCampionato and IdGara.
        // Nothing in this mapping stops two rows from holding the same pair.
        modelBuilder.Entity<GareCampionati>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("gare_campionati_pkey");

            entity.ToTable("gare_campionati");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdCampionato).HasColumnName("id_campionato");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");

            entity.HasOne(d => d.IdCampionatoNavigation).WithMany(p => p.GareCampionatis)
                .HasForeignKey(d => d.IdCampionato)
                .HasConstraintName("gare_campionati_id_campionato_fkey");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.GareCampionatis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("gare_campionati_id_gara_fkey");
        });

        // The widest table, but only IdGara is a relationship. IdPercorso, CodiceTeam,
        // IdIscrizioneLive and IdUserLive are plain columns, so EF will not load a course or team
        // from them.
        modelBuilder.Entity<Iscrizioni>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("iscrizioni_pkey");

            entity.ToTable("iscrizioni");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Categoria).HasColumnName("categoria");
            entity.Property(e => e.CategoriaOverride).HasColumnName("categoria_override");
            entity.Property(e => e.CodiceChip).HasColumnName("codice_chip");
            entity.Property(e => e.CodiceFiscale).HasColumnName("codice_fiscale");
            entity.Property(e => e.CodiceTeam).HasColumnName("codice_team");
            entity.Property(e => e.CodiceTessera).HasColumnName("codice_tessera");
            entity.Property(e => e.Cognome).HasColumnName("cognome");
            entity.Property(e => e.DataNascita).HasColumnName("data_nascita");
            entity.Property(e => e.Distacco).HasColumnName("distacco");
            entity.Property(e => e.Email).HasColumnName("email");
            entity.Property(e => e.Ente).HasColumnName("ente");
            // GunStart, OraSpunta and RealTimeStart all use timestamp without time zone, so
            // differences between them are only meaningful if every writer uses the same clock.
            entity.Property(e => e.GunStart)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("gun_start");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdIscrizioneLive).HasColumnName("id_iscrizione_live");
            entity.Property(e => e.IdPercorso).HasColumnName("id_percorso");
            entity.Property(e => e.IdUserLive).HasColumnName("id_user_live");
            // Defaults to false when left unset, so only rows that explicitly set the flag are
            // marked.
            entity.Property(e => e.IsInserimentoManuale)
                .HasDefaultValueSql("false")
                .HasColumnName("is_inserimento_manuale");
            entity.Property(e => e.Media).HasColumnName("media");
            // NGiri, NOndata and Penalita default to 0. A new registration starts with zero values
            // unless the caller sets them.
            entity.Property(e => e.NGiri)
                .HasDefaultValueSql("0")
                .HasColumnName("n_giri");
            entity.Property(e => e.NOndata)
                .HasDefaultValueSql("0")
                .HasColumnName("n_ondata");
            entity.Property(e => e.Nazionalita).HasColumnName("nazionalita");
            entity.Property(e => e.Nome).HasColumnName("nome");
            entity.Property(e => e.NomeTeam).HasColumnName("nome_team");
            entity.Property(e => e.NumeroOrdine).HasColumnName("numero_ordine");
            entity.Property(e => e.OraSpunta)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("ora_spunta");
            entity.Property(e => e.Pagato).HasColumnName("pagato");
            entity.Property(e => e.Penalita)
                .HasDefaultValueSql("0")
                .HasColumnName("penalita");
            entity.Property(e => e.Pettorale).HasColumnName("pettorale");
            // The three position columns and Punti default to 0. A new row therefore carries 0
            // until the values are computed and saved.
            entity.Property(e => e.Posizione)
                .HasDefaultValueSql("0")
                .HasColumnName("posizione");
            entity.Property(e => e.PosizioneCategoria)
                .HasDefaultValueSql("0")
                .HasColumnName("posizione_categoria");
            entity.Property(e => e.PosizioneSesso)
                .HasDefaultValueSql("0")
                .HasColumnName("posizione_sesso");
            // Unlike the other positions, PosizioneTeam has no database default, so an unset value
            // is written exactly as the property holds it.
            entity.Property(e => e.PosizioneTeam).HasColumnName("posizione_team");
            entity.Property(e => e.Punti)
                .HasDefaultValueSql("0")
                .HasColumnName("punti");
            entity.Property(e => e.QuotaIscrizione).HasColumnName("quota_iscrizione");
            entity.Property(e => e.RealTimeStart)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("real_time_start");
            entity.Property(e => e.Sesso).HasColumnName("sesso");
            entity.Property(e => e.Spunta)
                .HasDefaultValueSql("false")
                .HasColumnName("spunta");
            entity.Property(e => e.StatoCertificato).HasColumnName("stato_certificato");
            entity.Property(e => e.StatoGara).HasColumnName("stato_gara");
            entity.Property(e => e.StatoTessera).HasColumnName("stato_tessera");
            entity.Property(e => e.TempoRealTime).HasColumnName("tempo_real_time");
            entity.Property(e => e.TempoTotale).HasColumnName("tempo_totale");
            entity.Property(e => e.TipoPagamento).HasColumnName("tipo_pagamento");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.Iscrizionis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("iscrizioni_id_gara_fkey");
        });

        // IdGara is the only foreign key. IdPercorso and IdCampoExtraLive default to 0 and are
        // plain columns, so a definition with IdPercorso 0 is not linked to any Percorsi row by
        // EF.
        modelBuilder.Entity<IscrizioniGaraCampiExtraDefinizioni>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("iscrizioni_gara_campi_extra_definizioni_pkey");

            entity.ToTable("iscrizioni_gara_campi_extra_definizioni");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdCampoExtraLive)
                .HasDefaultValueSql("0")
                .HasColumnName("id_campo_extra_live");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdPercorso)
                .HasDefaultValueSql("0")
                .HasColumnName("id_percorso");
            entity.Property(e => e.NomeCampo).HasColumnName("nome_campo");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.IscrizioniGaraCampiExtraDefinizionis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("iscrizioni_gara_campi_extra_definizioni_id_gara_fkey");
        });

        // Linked to its Gare-side principal and to its registration through two foreign keys.
        // IdCampoExtra is a plain column, so EF does not connect a value to its definition row.
        modelBuilder.Entity<IscrizioniGaraCampiExtraValori>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("iscrizioni_gara_campi_extra_valori_pkey");

            entity.ToTable("iscrizioni_gara_campi_extra_valori");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdCampoExtra).HasColumnName("id_campo_extra");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdIscrizione).HasColumnName("id_iscrizione");
            entity.Property(e => e.ValoreCampo).HasColumnName("valore_campo");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.IscrizioniGaraCampiExtraValoris)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("iscrizioni_gara_campi_extra_valori_id_gara_fkey");

            entity.HasOne(d => d.IdIscrizioneNavigation).WithMany(p => p.IscrizioniGaraCampiExtraValoris)
                .HasForeignKey(d => d.IdIscrizione)
                .HasConstraintName("iscrizioni_gara_campi_extra_valori_id_iscrizione_fkey");
        });

        // Defaults to disabled: Abilitato is false unless set on insert.
        modelBuilder.Entity<LiveMonitorEventi>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("live_monitor_eventi_pkey");

            entity.ToTable("live_monitor_eventi");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Abilitato)
                .HasDefaultValueSql("false")
                .HasColumnName("abilitato");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.Link).HasColumnName("link");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.LiveMonitorEventis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("live_monitor_eventi_id_gara_fkey");
        });

        // Keyless, yet it still has a reference navigation. EF allows a keyless type to point at a
        // keyed principal, so Include on IdAtletaNavigation works in queries.
        modelBuilder.Entity<ModificheIscrizioniLive>(entity =>
        {
            entity.HasNoKey();

            entity.ToTable("modifiche_iscrizioni_live");

            entity.Property(e => e.IdAtleta).HasColumnName("id_atleta");

            // WithMany() with no argument gives the principal no inverse collection, so these rows
            // can only be reached by querying this set.
            entity.HasOne(d => d.IdAtletaNavigation).WithMany()
                .HasForeignKey(d => d.IdAtleta)
                .HasConstraintName("modifiche_iscrizioni_live_id_atleta_fkey");
        });

        // IdGara is the only relationship. IdPercorso is a plain column, and NumOndata and Partita
        // default to 0 and false.
        modelBuilder.Entity<Ondate>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("ondate_pkey");

            entity.ToTable("ondate");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdPercorso).HasColumnName("id_percorso");
            entity.Property(e => e.NumOndata)
                .HasDefaultValueSql("0")
                .HasColumnName("num_ondata");
            entity.Property(e => e.Partita)
                .HasDefaultValueSql("false")
                .HasColumnName("partita");
            // Stored without a time zone, like every other timestamp in this model.
            entity.Property(e => e.StartTimeOndate)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("start_time_ondate");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.Ondates)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("ondate_id_gara_fkey");
        });

        // IdGara is the only relationship. IdPercorsoLive is a plain column that EF does not
        // resolve.
        modelBuilder.Entity<Percorsi>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("percorsi_pkey");

            entity.ToTable("percorsi");

            entity.Property(e => e.Id).HasColumnName("id");
            // DaPettorale and APettorale both default to 0, so a course saved without them stores
            // a 0 to 0 range.
            entity.Property(e => e.APettorale)
                .HasDefaultValueSql("0")
                .HasColumnName("a_pettorale");
            entity.Property(e => e.BandieraScacchi)
                .HasDefaultValueSql("false")
                .HasColumnName("bandiera_scacchi");
            entity.Property(e => e.DaPettorale)
                .HasDefaultValueSql("0")
                .HasColumnName("da_pettorale");
            entity.Property(e => e.Descrizione).HasColumnName("descrizione");
            entity.Property(e => e.DurataMassima)
                .HasDefaultValueSql("0")
                .HasColumnName("durata_massima");
            entity.Property(e => e.EnAssociaPerIntermedio)
                .HasDefaultValueSql("false")
                .HasColumnName("en_associa_per_intermedio");
            entity.Property(e => e.EnAssociaPerPettorale)
                .HasDefaultValueSql("false")
                .HasColumnName("en_associa_per_pettorale");
            entity.Property(e => e.GunStart)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("gun_start");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdPercorsoLive).HasColumnName("id_percorso_live");
            entity.Property(e => e.Lunghezza).HasColumnName("lunghezza");
            // MisuraVelocita, NIntermediAssociazione and TipoPercorso default to 0 when unset. The
            // meaning of the stored numbers is defined by the code that reads them.
            entity.Property(e => e.MisuraVelocita)
                .HasDefaultValueSql("0")
                .HasColumnName("misura_velocita");
            entity.Property(e => e.NIntermediAssociazione)
                .HasDefaultValueSql("0")
                .HasColumnName("n_intermedi_associazione");
            entity.Property(e => e.Nome).HasColumnName("nome");
            entity.Property(e => e.NumGiri).HasColumnName("num_giri");
            entity.Property(e => e.TipoPercorso)
                .HasDefaultValueSql("0")
                .HasColumnName("tipo_percorso");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.Percorsis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("percorsi_id_gara_fkey");
        });

        // Keyless and with no relationships. Every query returns untracked rows, and identical
        // rows come back as distinct objects.
        modelBuilder.Entity<Punteggi>(entity =>
        {
            entity.HasNoKey();

            entity.ToTable("punteggi");

            entity.Property(e => e.Posizione).HasColumnName("posizione");
            entity.Property(e => e.Punti).HasColumnName("punti");
            entity.Property(e => e.TipoPunteggio).HasColumnName("tipo_punteggio");
        });

        // IdGara is a foreign key. IdPercorso is only a column, so EF ties a point to its course
        // only if a query joins on it explicitly.
        modelBuilder.Entity<PuntiRilevazioneIntermedi>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("punti_rilevazione_intermedi_pkey");

            entity.ToTable("punti_rilevazione_intermedi");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Descrizione).HasColumnName("descrizione");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdPercorso).HasColumnName("id_percorso");
            entity.Property(e => e.LunghezzaPercorso).HasColumnName("lunghezza_percorso");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.PuntiRilevazioneIntermedis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("punti_rilevazione_intermedi_id_gara_fkey");
        });

        // IdGara is the only relationship. The IdRace* columns are plain values kept beside it.
        modelBuilder.Entity<QuoteIscrizione>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("quote_iscrizione_pkey");

            entity.ToTable("quote_iscrizione");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdRaceCategory).HasColumnName("id_race_category");
            entity.Property(e => e.IdRaceLive).HasColumnName("id_race_live");
            entity.Property(e => e.IdRaceRoute).HasColumnName("id_race_route");
            entity.Property(e => e.IdRaceSubscriptionTax).HasColumnName("id_race_subscription_tax");
            entity.Property(e => e.RaceSubscriptionTaxDescription).HasColumnName("race_subscription_tax_description");
            entity.Property(e => e.RaceSubscriptionTaxEndDate).HasColumnName("race_subscription_tax_end_date");
            entity.Property(e => e.RaceSubscriptionTaxMaxSubscribers).HasColumnName("race_subscription_tax_max_subscribers");
            entity.Property(e => e.RaceSubscriptionTaxPrice).HasColumnName("race_subscription_tax_price");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.QuoteIscriziones)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("quote_iscrizione_id_gara_fkey");
        });

        // Only IdGara is a relationship. IdAtleta, IdPercorso and IdDispositivo are plain columns,
        // so a reading stays in the table even if no row elsewhere holds that id.
        modelBuilder.Entity<Rilevazioni>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("rilevazioni_pkey");

            entity.ToTable("rilevazioni");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Antenna).HasColumnName("antenna");
            entity.Property(e => e.CodiceChip).HasColumnName("codice_chip");
            entity.Property(e => e.EtichettaDispositivo).HasColumnName("etichetta_dispositivo");
            entity.Property(e => e.IdAtleta).HasColumnName("id_atleta");
            entity.Property(e => e.IdDispositivo).HasColumnName("id_dispositivo");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdPercorso).HasColumnName("id_percorso");
            // Reading times are stored without a time zone, so ordering readings is only
            // consistent if every device writer uses the same clock.
            entity.Property(e => e.OrarioRilevazione)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("orario_rilevazione");
            entity.Property(e => e.Rssi).HasColumnName("rssi");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.Rilevazionis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("rilevazioni_id_gara_fkey");
        });

        // Same layout as rilevazioni, minus Rssi and plus Intermedio. Only IdGara is a
        // relationship.
        modelBuilder.Entity<RilevazioniIntermedi>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("rilevazioni_intermedi_pkey");

            entity.ToTable("rilevazioni_intermedi");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Antenna).HasColumnName("antenna");
            entity.Property(e => e.CodiceChip).HasColumnName("codice_chip");
            entity.Property(e => e.EtichettaDispositivo).HasColumnName("etichetta_dispositivo");
            entity.Property(e => e.IdAtleta).HasColumnName("id_atleta");
            entity.Property(e => e.IdDispositivo).HasColumnName("id_dispositivo");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdPercorso).HasColumnName("id_percorso");
            entity.Property(e => e.Intermedio).HasColumnName("intermedio");
            entity.Property(e => e.OrarioRilevazione)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("orario_rilevazione");

            entity.HasOne(d => d.IdGaraNavigation).WithMany(p => p.RilevazioniIntermedis)
                .HasForeignKey(d => d.IdGara)
                .HasConstraintName("rilevazioni_intermedi_id_gara_fkey");
        });

        modelBuilder.Entity<RilevazioniTest>(entity =>
        {
            // Example: adding two RilevazioniTest with IdDispositivo 5 to one context throws,
            // because both claim the same key.
            entity.HasKey(e => e.IdDispositivo).HasName("rilevazioni_test_pkey");

            entity.ToTable("rilevazioni_test");

            entity.Property(e => e.IdDispositivo).HasColumnName("id_dispositivo");
            entity.Property(e => e.Antenna).HasColumnName("antenna");
            entity.Property(e => e.DataTag).HasColumnName("data_tag");
            entity.Property(e => e.Epc).HasColumnName("epc");
            // Id is not the key but is still database-generated on add. When left at its CLR
            // default, EF omits it from the INSERT and reads the generated value back into the
            // entity.
            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd()
                .HasColumnName("id");
            entity.Property(e => e.Rssi).HasColumnName("rssi");
            entity.Property(e => e.TimeTag).HasColumnName("time_tag");
        });

        modelBuilder.Entity<TabellaLogIscrizioni>(entity =>
        {
            entity.HasNoKey();

            entity.ToTable("tabella_log_iscrizioni");

            entity.Property(e => e.DataOra)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("data_ora");
            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.IdGara).HasColumnName("id_gara");
            entity.Property(e => e.IdIscrizioneLive).HasColumnName("id_iscrizione_live");
            entity.Property(e => e.NomeCampo).HasColumnName("nome_campo");
            entity.Property(e => e.NuovoValore).HasColumnName("nuovo_valore");
            // In generated schema this becomes character varying(50). EF does not truncate, so a
            // longer value reaches the database unchanged.
            entity.Property(e => e.Operazione)
                .HasMaxLength(50)
                .HasColumnName("operazione");
            entity.Property(e => e.VecchioValore).HasColumnName("vecchio_valore");
        });

        // No relationships. Iscrizioni and Tesseramenti store CodiceTeam and NomeTeam as plain
        // copies, not foreign keys.
        modelBuilder.Entity<Team>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("team_pkey");

            entity.ToTable("team");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.CodiceTeam).HasColumnName("codice_team");
            entity.Property(e => e.Ente).HasColumnName("ente");
            entity.Property(e => e.NomeTeam).HasColumnName("nome_team");
            entity.Property(e => e.Varie).HasColumnName("varie");
        });

        // No relationships are configured. IdLive and CodiceTeam are ordinary columns.
        modelBuilder.Entity<Tesseramenti>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("tesseramenti_pkey");

            entity.ToTable("tesseramenti");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Cap).HasColumnName("cap");
            entity.Property(e => e.Categoria).HasColumnName("categoria");
            entity.Property(e => e.Cf).HasColumnName("cf");
            entity.Property(e => e.CodiceTeam).HasColumnName("codice_team");
            entity.Property(e => e.Cognome).HasColumnName("cognome");
            entity.Property(e => e.DataNascita).HasColumnName("data_nascita");
            entity.Property(e => e.DataScadenza).HasColumnName("data_scadenza");
            entity.Property(e => e.DataTesseramento).HasColumnName("data_tesseramento");
            entity.Property(e => e.Email).HasColumnName("email");
            entity.Property(e => e.Ente).HasColumnName("ente");
            entity.Property(e => e.IdLive).HasColumnName("id_live");
            entity.Property(e => e.Indirizzo).HasColumnName("indirizzo");
            entity.Property(e => e.IndirizzoResidenza).HasColumnName("indirizzo_residenza");
            // Both timestamps default to now() on insert, so a new row gets the same value in
            // each. A column default applies only to INSERT, and nothing in this mapping refreshes
            // updated_at on a later UPDATE.
            entity.Property(e => e.InsertedAt)
                .HasDefaultValueSql("now()")
                .HasColumnType("timestamp without time zone")
                .HasColumnName("inserted_at");
            entity.Property(e => e.LuogoNascita).HasColumnName("luogo_nascita");
            entity.Property(e => e.LuogoResidenza).HasColumnName("luogo_residenza");
            entity.Property(e => e.NTessera).HasColumnName("n_tessera");
            entity.Property(e => e.Nazionalita).HasColumnName("nazionalita");
            entity.Property(e => e.Nome).HasColumnName("nome");
            entity.Property(e => e.NomeTeam).HasColumnName("nome_team");
            entity.Property(e => e.Regione).HasColumnName("regione");
            entity.Property(e => e.Sesso).HasColumnName("sesso");
            entity.Property(e => e.SiglaCategoria).HasColumnName("sigla_categoria");
            entity.Property(e => e.Telefono).HasColumnName("telefono");
            entity.Property(e => e.UpdatedAt)
                .HasDefaultValueSql("now()")
                .HasColumnType("timestamp without time zone")
                .HasColumnName("updated_at");
        });

        // Called after every entity above is configured, so a body for this partial method can
        // adjust or override any of these mappings.
        OnModelCreatingPartial(modelBuilder);
    }

    /// <summary>
    /// Without a body anywhere in the class, C# removes this method and its call, so the model is
    /// exactly what the method above builds.
    /// </summary>
    partial void OnModelCreatingPartial(ModelBuilder modelBuilder);
}
