/*
 * Manages RFID readers driven through the Impinj Octane SDK, keyed by IP address, and turns their
 * tag reports into records queued on DataQueue. ConnectReader opens a reader, attaches the tag,
 * connection-lost and connect-complete handlers, and records it in two shared maps: readers (IP to
 * reader) and readerInfoMap (reader to its ReaderInfo). Each reported tag passes a format check,
 * an optional second decoding through fic_dec, and a per-code time filter before a rilevazioni
 * record is enqueued. Reading is started and stopped per reader or for all readers, with isReading
 * tracked in ReaderInfo. A WinForms timer and the connection-lost handler reconnect IPs registered
 * for auto-reconnect through ConnectReader once StartConnectionMonitoring has enabled it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Diagnostics;
using Impinj.OctaneSdk;
using CyleRel;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.classes
{
    /// <summary>
    /// The expected order of use is ConnectReader for each IP, then StartReading or
    /// StartReadingAllAsync, and at shutdown StopReading, DisconnectAll and
    /// DisposeConnectionMonitoring.
    /// </summary>
    public class ImpinjReaderManager
    {
        #region Private Variables

        private ImpinjReader reader;
        /// <summary>
        /// Keyed by IP string. An entry exists only after a successful connect, and it is removed
        /// on disconnect, on connection loss or after a failed health check, so ContainsKey serves
        /// as the "known reader" test throughout.
        /// </summary>
        private Dictionary<string, ImpinjReader> readers;
        /// <summary>
        /// Keyed by reader instance and holding its IP, identity fields and isReading. Entries are
        /// added and removed together with readers. StartReading and StopReading index it directly,
        /// so they depend on the two maps staying paired.
        /// </summary>
        private Dictionary<ImpinjReader, ReaderInfo> readerInfoMap;
        /// <summary>
        /// Holds the last accepted time for each validated chip code and is used by the duplicate
        /// filter in Reader_TagsReported. Entries are only added or overwritten here, so the
        /// dictionary grows with the number of distinct codes seen.
        /// </summary>
        private Dictionary<string, DateTime> _lastTagReadTime = new Dictionary<string, DateTime>();
        /// <summary>
        /// This is the duplicate-suppression window. StartReading and StartReadingAllAsync
        /// overwrite it with their seconds argument, so the 2 s default applies only until one of
        /// them runs.
        /// </summary>
        private TimeSpan _filterWindow = TimeSpan.FromSeconds(2);



        /// <summary>
        /// Created lazily by StartConnectionMonitoring. Because it is a WinForms timer, its Tick
        /// runs on the thread that owns the message loop.
        /// </summary>
        private System.Windows.Forms.Timer connectionCheckTimer;
        /// <summary>
        /// IPs eligible for automatic reconnection. They stay listed while a reader is
        /// disconnected, so both the timer and Reader_ConnectionLost know what to bring back.
        /// </summary>
        private List<string> configuredReaders = new List<string>();
        /// <summary>
        /// Set by StartConnectionMonitoring and cleared by StopConnectionMonitoring. It gates both
        /// the timer tick and the reconnect attempt in Reader_ConnectionLost.
        /// </summary>
        private bool autoReconnectEnabled = false;
        #endregion

        #region Events

        /// <summary>
        /// Carries TagReadEventArgs. Reader_TagsReported enqueues records to DataQueue rather than
        /// raising this event.
        /// </summary>
        public event EventHandler<TagReadEventArgs> OnTagRead;

        #endregion

        #region Constructor

        public ImpinjReaderManager()
        {
            readers = new Dictionary<string, ImpinjReader>();
            readerInfoMap = new Dictionary<ImpinjReader, ReaderInfo>();
        }

        #endregion

        #region Connection Management

        /// <summary>
        /// Probes a known reader by running the blocking QueryStatus on a pool thread and racing it
        /// against a 300 ms delay. An unknown IP, an SDK exception or a slow reply all give false.
        /// After a timeout the query keeps running in the background and its result is discarded.
        /// </summary>
        public async Task<bool> IsReaderConnected(string ipAddress)
        {
            try
            {
                if (!readers.ContainsKey(ipAddress)) return false;

                var reader = readers[ipAddress];

                // Pattern async/await con timeout di 300ms
                var checkTask = Task.Run(() =>
                {
                    try
                    {
                        var status = reader.QueryStatus(); // Bloccante, ma in background thread
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                });

                var timeoutTask = Task.Delay(300);
                var completedTask = await Task.WhenAny(checkTask, timeoutTask);

                if (completedTask == checkTask)
                {
                    // The task has already finished, so this await only unwraps its bool.
                    return await checkTask;
                }

                return false; // Timeout
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true at once if the reader already answers a status probe. Otherwise it tears
        /// down any stale entry for the IP, creates a new reader, connects asynchronously with a 5
        /// s limit and registers the reader in both maps. A false result adds no new entry to
        /// readers.
        /// </summary>
        public async Task<bool> ConnectReader(string ipAddress)
        {
            try
            {
                // Controlla se già connesso e funzionante
                if (await IsReaderConnected(ipAddress))
                {
                    Debug.WriteLine($"Reader {ipAddress} già connesso e funzionante");
                    return true;
                }

                // If reader already connected, disconnect it first
                if (readers.ContainsKey(ipAddress))
                {
                    // Reaching here with the key present means the existing reader failed the
                    // status probe. It is stopped (if marked reading) and disconnected before
                    // being replaced.
                    var existingReader = readers[ipAddress];

                    // Pulizia più aggressiva: timeout e forza disconnessione
                    try
                    {
                        // Stop and Disconnect can block, so they run on a pool thread and the
                        // caller waits at most 2 s. An OctaneSdkException yields false instead of
                        // escaping.
                        var disconnectTask = Task.Run(() =>
                        {
                            try
                            {
                                if (readerInfoMap.TryGetValue(existingReader, out ReaderInfo info) && info.isReading)
                                {
                                    existingReader.Stop();
                                }
                                existingReader.Disconnect();
                                return true;
                            }
                            catch (OctaneSdkException)
                            {
                                return false;
                            }
                        });

                        // Attendi massimo 2 secondi per la disconnessione
                        if (!disconnectTask.Wait(TimeSpan.FromSeconds(2)))
                        {
                            // On timeout or failure the stale reader stays in both maps and the
                            // connect is abandoned, so the next call repeats the teardown.
                            Debug.WriteLine($"Timeout durante disconnessione di {ipAddress}");
                            return false;
                        }

                        if (!disconnectTask.Result)
                        {
                            Debug.WriteLine($"Fallimento disconnessione di {ipAddress}");
                            return false;
                        }

                        // Rimuovi gli event handler per evitare perdite di memoria
                        existingReader.TagsReported -= Reader_TagsReported;
                        // Handlers are detached only after a confirmed disconnect, so the old
                        // instance no longer drives the shared handlers.
                        existingReader.ConnectionLost -= Reader_ConnectionLost;
                        existingReader.ConnectAsyncComplete -= Reader_ConnectAsyncComplete;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine($"Errore durante disconnessione di {ipAddress}: {ex.Message}");
                        return false;
                    }

                    // Both maps drop the old instance only when teardown succeeded.
                    readers.Remove(ipAddress);
                    readerInfoMap.Remove(existingReader);
                }

                // A fresh instance is used for each attempt. readerInfoMap is keyed by instance,
                // so an old entry could not be reused anyway.
                var reader = new ImpinjReader();
                // Turns the SDK's callback-based ConnectAsync into an awaitable bool.
                var connectionTcs = new TaskCompletionSource<bool>();

                // The handler is declared before it is assigned so the lambda can refer to itself
                // and detach after its first call, which keeps SetResult from running twice.
                ImpinjReader.ConnectAsyncCompleteHandler connectHandler = null;
                connectHandler = (ImpinjReader r, ConnectAsyncResult c, string msg) =>
                {
                    try
                    {
                        if (c != ConnectAsyncResult.Success)
                            connectionTcs.SetResult(false);
                        else
                            connectionTcs.SetResult(true);
                    }
                    finally
                    {
                        // Rimuovi subito l'handler specifico per evitare memory leak
                        reader.ConnectAsyncComplete -= connectHandler;
                    }
                };

                // Aggiungi subito gli handler necessari (verranno puliti dopo)
                reader.TagsReported += Reader_TagsReported;
                reader.ConnectionLost += Reader_ConnectionLost;
                // Subscription order matters because multicast delegates run in that order.
                // connectHandler releases the awaiting code first, then
                // Reader_ConnectAsyncComplete applies settings. That second handler fills
                // ReaderInfo only if the entry already exists, and the entry is added only after
                // the await resumes.
                reader.ConnectAsyncComplete += connectHandler;
                // Keep the original handler for other logic if needed
                reader.ConnectAsyncComplete += Reader_ConnectAsyncComplete;

                // Usa ConnectAsync con timeout per evitare blocchi infiniti
                reader.ConnectAsync(ipAddress);

                // Timeout di 5 secondi per la connessione
                var timeoutTask = Task.Delay(5000);
                // Races the connect result against a 5 s delay. For example, a reader that never
                // answers gives false after 5 s.
                var completedTask = await Task.WhenAny(connectionTcs.Task, timeoutTask);

                // On timeout every handler attached above is removed, so a late completion from
                // this instance reaches nothing.
                if (completedTask == timeoutTask)
                {
                    Debug.WriteLine($"Timeout connessione lettore {ipAddress}");

                    // Pulizia handler in caso di timeout
                    reader.ConnectAsyncComplete -= connectHandler;
                    reader.ConnectAsyncComplete -= Reader_ConnectAsyncComplete;
                    reader.ConnectionLost -= Reader_ConnectionLost;
                    reader.TagsReported -= Reader_TagsReported;

                    return false;
                }

                // The task has already completed here, so this only reads its result.
                bool success = await connectionTcs.Task;

                if (!success)
                {
                    return false;
                }

                // Registration happens only on success, so readers never holds an instance whose
                // connect reported failure.
                readers[ipAddress] = reader;

                // A newly created instance cannot already be a key, so this branch runs after
                // every successful connect. isReading starts false until StartReading.
                if (!readerInfoMap.ContainsKey(reader))
                {
                    readerInfoMap[reader] = new ReaderInfo
                    {
                        IpAddress = ipAddress,
                        isReading = false
                    };
                }

                Debug.WriteLine($"Successfully connected to reader: {ipAddress}");
                return true;
            }
            catch (OctaneSdkException ex)
            {
                // Only OctaneSdkException is turned into false; other exceptions from this path
                // propagate to the caller.
                Debug.WriteLine($"Error connecting to reader: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// On success, configures the reader from its own default settings. Every antenna is
        /// enabled at maximum transmit power, with dense-reader auto mode, dual-target search in
        /// session 2, and one report per tag that includes antenna, peak RSSI and first/last seen
        /// times. It then copies serial, model and firmware into the reader's ReaderInfo if one is
        /// registered. On failure it removes any entries for the reader and detaches the shared
        /// handlers.
        /// </summary>
        private void Reader_ConnectAsyncComplete(ImpinjReader reader, ConnectAsyncResult result, string errorMessage)
        {
            try
            {
                if (result == ConnectAsyncResult.Success)
                {
                    var defaultSettings = reader.QueryDefaultSettings();
                    foreach (var antenna in defaultSettings.Antennas.AntennaConfigs)
                    {
                        antenna.MaxTxPower = true;
                        antenna.IsEnabled = true;
                    }

                    defaultSettings.ReaderMode = ReaderMode.AutoSetDenseReader;
                    defaultSettings.SearchMode = SearchMode.DualTarget;
                    defaultSettings.Session = 2;
                    defaultSettings.Report.IncludeAntennaPortNumber = true;
                    defaultSettings.Report.IncludePeakRssi = true;
                    defaultSettings.Report.IncludeFirstSeenTime = true;
                    defaultSettings.Report.IncludeLastSeenTime = true;
                    // Individual mode delivers tags as they are read instead of batching them,
                    // which lets Reader_TagsReported filter each code as it arrives.
                    defaultSettings.Report.Mode = ReportMode.Individual;

                    reader.ApplySettings(defaultSettings);

                    // Aggiorna le informazioni del reader
                    var featureSet = reader.QueryFeatureSet();
                    // ShortSerialNumber depends on the SerialNumber set here. Until this runs for
                    // a reader, its records carry an empty id_dispositivo.
                    if (readerInfoMap.TryGetValue(reader, out ReaderInfo info))
                    {
                        info.SerialNumber = featureSet.SerialNumber;
                        info.ModelName = featureSet.ModelName;
                        info.FirmwareVersion = featureSet.FirmwareVersion;
                    }
                }
                else
                {
                    // Find and remove reader from dictionary by searching through readerInfoMap
                    var ipAddress = readerInfoMap.FirstOrDefault(x => x.Key == reader).Value?.IpAddress;
                    // The lookup gives null when the reader was never registered, as during
                    // ConnectReader, which registers only after success. In that case only the
                    // handler detach has any effect.
                    if (ipAddress != null)
                    {
                        readers.Remove(ipAddress);
                    }
                    readerInfoMap.Remove(reader);

                    // Rimuovi gli event handler per evitare perdite di memoria
                    reader.TagsReported -= Reader_TagsReported;
                    reader.ConnectionLost -= Reader_ConnectionLost;
                    reader.ConnectAsyncComplete -= Reader_ConnectAsyncComplete;

                    Debug.WriteLine($"Connection failed: {errorMessage}");
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error in Reader_ConnectAsyncComplete: {ex.Message}");
            }
        }

        /// <summary>
        /// Connection Lost event handler
        /// </summary>
        /// <param name="reader">ImpinjReader object</param>
        private async void Reader_ConnectionLost(ImpinjReader reader)
        {
            try
            {
                // Maps the reader back to its IP through ReaderInfo. A reader with no entry,
                // because another path already removed it, is ignored.
                var ipAddress = readerInfoMap.FirstOrDefault(x => x.Key == reader).Value?.IpAddress;
                if (ipAddress != null)
                {
                    // Rimuovi dalla connessione ma mantieni in configuredReaders per ri-registrazione
                    readers.Remove(ipAddress);
                    readerInfoMap.Remove(reader);

                    // Clean up event handlers per performance
                    reader.TagsReported -= Reader_TagsReported;
                    reader.ConnectionLost -= Reader_ConnectionLost;
                    reader.ConnectAsyncComplete -= Reader_ConnectAsyncComplete;

                    // Prova una riconnessione rapida solo se auto-reconnect è abilitato
                    if (autoReconnectEnabled && configuredReaders.Contains(ipAddress))
                    {
                        try
                        {
                            // This is an async void handler, so the 2 s delay releases the SDK's
                            // thread. Because the IP was just removed, ConnectReader's probe fails
                            // immediately and it builds a fresh reader.
                            await Task.Delay(2000); // Breve attesa prima di riconnessione
                            bool reconnected = await ConnectReader(ipAddress);
                            if (reconnected)
                            {
                                Debug.WriteLine($"Riconnesso automaticamente a {ipAddress}");
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine($"Riconnessione automatica fallita per {ipAddress}: {ex.Message}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error in reader connection lost: {ex.Message}");
            }
        }
        #endregion

        #region Tag Reading

        /// <summary>
        /// Tag read event handler
        /// </summary>
        /// <param name="reader">ImpinjReader object</param>
        /// <param name="report">TagReport object</param>
        private void Reader_TagsReported(ImpinjReader reader, TagReport report)
        {
            foreach (Tag tag in report)
            {
                // ToHexString gives the EPC as hex text, which the checks below compare character
                // by character.
                string decodedEpc = tag.Epc.ToHexString();

                // A code is accepted when it has 24 characters, starts with the fixed 18-character
                // prefix and its last five characters (from index 19) are digits. Index 18 is not
                // examined. The parsed number therefore always lies in 0–99999.
                string validCodeResult = null;

                // Check 1: Original EPC
                if (decodedEpc.Length == 24 && decodedEpc.StartsWith("49440000000000000A") && decodedEpc.Substring(19).All(char.IsDigit) && int.TryParse(decodedEpc.Substring(19), out int numOriginal) && numOriginal >= 0 && numOriginal <= 999999)
                {
                    validCodeResult = decodedEpc;
                }
                else
                {
                    // Check 2: Fic_dec logic
                    try
                    {
                        // Only when the raw hex fails is it passed through fic_dec.Ficde, and the
                        // result is tested with the same rule. An exception from that call just
                        // leaves the tag rejected.
                        string ficResult = fic_dec.Ficde(fic_dec.c, decodedEpc);
                        if (ficResult.Length == 24 && ficResult.StartsWith("49440000000000000A") && ficResult.Substring(19).All(char.IsDigit) && int.TryParse(ficResult.Substring(19), out int numFic) && numFic >= 0 && numFic <= 999999)
                        {
                            validCodeResult = ficResult;
                        }
                    }
                    catch (Exception)
                    {
                        // Decryption failed
                    }
                }

                // Rejected tags produce no record and do not touch the filter timestamps.
                if (validCodeResult == null)
                {
                    // Neither condition was met, skip this tag
                    continue;
                }

                // Taken once per tag so the filter and the record's orario_rilevazione use the
                // same local-clock instant.
                DateTime now = DateTime.Now;

                // --- LOGICA FILTRO ---
                lock (_lastTagReadTime)
                {
                // The lock guards the dictionary shared by every reader's reports. A code seen
                // again within _filterWindow is dropped without refreshing its timestamp. With a 2
                // s window, a code read at 10.0 s, 11.5 s and 12.1 s is recorded at 10.0 and 12.1
                // only. The filter is per code across all readers and antennas.
                if (_lastTagReadTime.ContainsKey(validCodeResult))
                {
                    if ((now - _lastTagReadTime[validCodeResult]) < _filterWindow)
                    {
                        continue;
                    }
                }
                // Aggiorna il timestamp
                _lastTagReadTime[validCodeResult] = now;
                }

                // Get reader info
                if (readerInfoMap.TryGetValue(reader, out ReaderInfo info))
                {
                    // A record is built only if the reader is still in readerInfoMap; otherwise
                    // the tag has already updated the filter but yields nothing. id_dispositivo
                    // comes from ShortSerialNumber, such as "4-2345". RSSI is formatted to one
                    // decimal in the current culture, such as -61.5.
                    db_ralmetec.rilevazioni rilev = new db_ralmetec.rilevazioni
                    {
                        codice_chip = validCodeResult,
                        antenna = Convert.ToString(tag.AntennaPortNumber),
                        id_dispositivo = info.ShortSerialNumber,
                        orario_rilevazione = now,
                        rssi = Convert.ToString(tag.PeakRssiInDbm.ToString("F1")),
                    };

                    // The record is handed off to DataQueue; this handler stores nothing itself.
                    CyleRel.classes.DataQueue.Enqueue(rilev);
                }
            }
        }

        /// <summary>
        /// Aggiunge 0 al numero EPC fino ad arrivare ad una lunghezza di 20 cifre,
        /// aggiunge il prefisso 4944 e il codice EPC terminale A al 18 elemento.
        /// </summary>
        /// <param name="numberEpc">Numero epc</param>
        /// <returns>Epc formattato correttamente con i 20 numeri</returns>
        private string AddEPCtoNumber(string numberEpc)
        {
            string resultEpc = "";
            // Pads the number to 20 digits after the 4-character prefix, giving 24 characters. An
            // input longer than 20 makes the count negative, and the string constructor throws
            // ArgumentOutOfRangeException.
            string zeroString = new string('0', 20 - numberEpc.Length);
            resultEpc = "4944" + zeroString + numberEpc;

            // Converte in StringBuilder per sostituire a metà codice EPC lettera A
            StringBuilder sb = new StringBuilder(resultEpc);
            // For "123" the string is "4944", 17 zeros and "123". Setting index 17 to 'A' gives
            // "4944", 13 zeros, "A", "000123". With 7 to 20 input digits, the 'A' replaces one of
            // the input's digits.
            sb[17] = 'A';

            resultEpc = sb.ToString();

            return resultEpc;
        }

        /// <summary>
        /// Takes effect for the next tag checked, and timestamps already stored are compared
        /// against the new window.
        /// </summary>
        public void SetFilterWindow(TimeSpan window)
        {
            _filterWindow = window;
        }



        /// <summary>
        /// Returns a snapshot of connected IPs; later connects or removals do not change the
        /// returned list.
        /// </summary>
        public List<string> GetRegisteredReaders()
        {
            return readers.Keys.ToList();
        }

        #endregion

        #region Reader Control

        /// <summary>
        /// Sets the duplicate window to filtro_lettura seconds first, even when it then returns
        /// false. For example, 3 gives 3 s, and 0 suppresses nothing because no elapsed time is
        /// below zero. With an IP it starts just that reader and returns false if the IP is unknown
        /// or the reader is already reading. Without an IP it starts every idle reader and returns
        /// true even if all were already reading.
        /// </summary>
        public bool StartReading(int filtro_lettura, string ipAddress = null)
        {
            try
            {
                SetFilterWindow(TimeSpan.FromSeconds(filtro_lettura));

                if (readers.Count == 0)
                {
                    Debug.WriteLine("No readers connected");
                    return false;
                }

                if (ipAddress != null)
                {
                    if (!readers.ContainsKey(ipAddress))
                    {
                        Debug.WriteLine($"Reader {ipAddress} not found");
                        return false;
                    }

                    var reader = readers[ipAddress];
                    // Indexed directly, so a reader in readers without an entry here throws
                    // KeyNotFoundException. The OctaneSdkException catch does not handle that
                    // exception.
                    var info = readerInfoMap[reader];

                    if (info.isReading)
                    {
                        Debug.WriteLine($"Reader {ipAddress} is already reading");
                        return false;
                    }

                    // Start runs before isReading is set, so if Start throws the flag stays false
                    // and a later call retries.
                    reader.Start();
                    info.isReading = true;
                    Debug.WriteLine($"Started reading for reader: {ipAddress}");
                }
                else
                {
                    // The first Start that throws ends the loop, and readers after it stay
                    // unstarted.
                    foreach (var kvp in readers)
                    {
                        var info = readerInfoMap[kvp.Value];
                        if (!info.isReading)
                        {
                            kvp.Value.Start();
                            info.isReading = true;
                            Debug.WriteLine($"Started reading for reader: {kvp.Key}");
                        }
                    }
                }

                return true;
            }
            catch (OctaneSdkException ex)
            {
                Debug.WriteLine($"Error starting reader(s): {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Mirrors StartReading for stopping. No readers, an unknown IP, or a reader that is not
        /// reading gives false. Without an IP it stops every active reader and returns true even if
        /// none were reading. The filter window is left unchanged.
        /// </summary>
        public bool StopReading(string ipAddress = null)
        {
            try
            {
                if (readers.Count == 0)
                {
                    Debug.WriteLine("No readers connected");
                    return false;
                }

                if (ipAddress != null)
                {
                    if (!readers.ContainsKey(ipAddress))
                    {
                        Debug.WriteLine($"Reader {ipAddress} not found");
                        return false;
                    }

                    var reader = readers[ipAddress];
                    var info = readerInfoMap[reader];

                    if (!info.isReading)
                    {
                        Debug.WriteLine($"Reader {ipAddress} is not reading");
                        return false;
                    }

                    reader.Stop();
                    info.isReading = false;
                    Debug.WriteLine($"Stopped reading for reader: {ipAddress}");
                }
                else
                {
                    foreach (var kvp in readers)
                    {
                        var info = readerInfoMap[kvp.Value];
                        if (info.isReading)
                        {
                            kvp.Value.Stop();
                            info.isReading = false;
                            Debug.WriteLine($"Stopped reading for reader: {kvp.Key}");
                        }
                    }
                }

                return true;
            }
            catch (OctaneSdkException ex)
            {
                Debug.WriteLine($"Error stopping reader(s): {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Avvia lettura su tutti i lettori in parallelo per massima velocità
        /// </summary>
        /// <param name="filtro_lettura">Secondi per il filtro anti-doppia lettura</param>
        /// <returns>True se almeno un lettore ha iniziato la lettura</returns>
        public async Task<bool> StartReadingAllAsync(int filtro_lettura)
        {
            try
            {
                SetFilterWindow(TimeSpan.FromSeconds(filtro_lettura));

                if (readers.Count == 0)
                    return false;

                // The workers set this under lock(this), and it is read only after WhenAll.
                // Readers that were already reading do not count, so the result is false if all
                // were already active.
                bool atLeastOneStarted = false;
                var failedReaders = new List<string>();

                // Avvia lettura su tutti i lettori in parallelo
                var startTasks = new List<Task>();

                foreach (var kvp in readers)
                {
                    var ipAddress = kvp.Key;
                    var reader = kvp.Value;

                    // Each reader gets its own pool task, so a slow Start on one does not delay
                    // the others. ipAddress and reader are per-iteration locals captured by each
                    // task.
                    startTasks.Add(Task.Run(() =>
                    {
                        try
                        {
                            if (readerInfoMap.TryGetValue(reader, out ReaderInfo info) && !info.isReading)
                            {
                                reader.Start();
                                info.isReading = true;
                                lock (this)
                                {
                                    atLeastOneStarted = true;
                                }
                            }
                        }
                        catch (OctaneSdkException)
                        {
                            // An SDK failure only logs the IP. Any other exception faults the task
                            // and surfaces at WhenAll, where the outer catch returns false.
                            lock (failedReaders)
                            {
                                failedReaders.Add(ipAddress);
                            }
                        }
                    }));
                }

                // Attendi tutti i lettori in parallelo
                await Task.WhenAll(startTasks);

                if (failedReaders.Count > 0)
                {
                    Debug.WriteLine($"Lettori con errori durante avvio: {string.Join(", ", failedReaders)}");
                }

                return atLeastOneStarted;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error starting readers in parallel: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Ferma lettura su tutti i lettori in parallelo per massima velocità
        /// </summary>
        /// <returns>True se almeno un lettore ha fermato la lettura</returns>
        public async Task<bool> StopReadingAllAsync()
        {
            // Uses the same parallel pattern as StartReadingAllAsync, for readers marked as
            // reading. It returns true only if at least one was actually stopped.
            try
            {
                if (readers.Count == 0)
                    return false;

                bool atLeastOneStopped = false;
                var failedReaders = new List<string>();

                // Stop lettura su tutti i lettori in parallelo
                var stopTasks = new List<Task>();

                foreach (var kvp in readers)
                {
                    var ipAddress = kvp.Key;
                    var reader = kvp.Value;

                    stopTasks.Add(Task.Run(() =>
                    {
                        try
                        {
                            if (readerInfoMap.TryGetValue(reader, out ReaderInfo info) && info.isReading)
                            {
                                reader.Stop();
                                info.isReading = false;
                                lock (this)
                                {
                                    atLeastOneStopped = true;
                                }
                            }
                        }
                        catch (OctaneSdkException)
                        {
                            lock (failedReaders)
                            {
                                failedReaders.Add(ipAddress);
                            }
                        }
                    }));
                }

                // Attendi tutti i lettori in parallelo
                await Task.WhenAll(stopTasks);

                if (failedReaders.Count > 0)
                {
                    Debug.WriteLine($"Lettori con errori durante stop: {string.Join(", ", failedReaders)}");
                }

                return atLeastOneStopped;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error stopping readers in parallel: {ex.Message}");
                return false;
            }
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// With an IP only that reader is disconnected, with none every reader.
        /// </summary>
        public void DisconnectAll(string onlyIpAddress = null)
        {
            // Where plus ToList takes a snapshot, so removing from readers inside the loop does
            // not disturb the enumeration. An unknown onlyIpAddress matches nothing.
            foreach (var kvp in readers.Where(r => onlyIpAddress == null || r.Key == onlyIpAddress).ToList())
            {
                string ipAddress = kvp.Key;
                var reader = kvp.Value;

                try
                {
                    // Ferma lettura se attiva
                    if (readerInfoMap.TryGetValue(reader, out ReaderInfo info) && info.isReading)
                    {
                        try
                        {
                            reader.Stop();
                            info.isReading = false;
                        }
                        catch (OctaneSdkException stopEx)
                        {
                            Debug.WriteLine($"Error stopping reading for reader {ipAddress}: {stopEx.Message}");
                        }
                    }

                    // Rimuovi event handler
                    reader.TagsReported -= Reader_TagsReported;

                    // Disconnetti con gestione errori
                    try
                    {
                        // Only TagsReported is detached before disconnecting. A failed Disconnect
                        // is logged, and the reader is still removed from both maps.
                        reader.Disconnect();
                    }
                    catch (OctaneSdkException disconnectEx)
                    {
                        Debug.WriteLine($"Error disconnecting reader {ipAddress}: {disconnectEx.Message}");
                    }

                    // Rimuovi dalle collezioni
                    readers.Remove(ipAddress);
                    readerInfoMap.Remove(reader);

                    Debug.WriteLine($"Disconnected from reader: {ipAddress}");
                }
                catch (Exception ex)
                {
                    Debug.WriteLine($"Unexpected error disconnecting reader {ipAddress}: {ex.Message}");
                }
            }

            // Pulizia
            if (onlyIpAddress == null) readers.Clear();
            // With no IP, readers and readerInfoMap are both emptied at the end, including entries
            // whose removal above threw.
            if (onlyIpAddress == null) readerInfoMap.Clear();

            // Forza garbage collection per liberare risorse
            GC.Collect();
            // Blocks the calling thread until pending finalizers have run.
            GC.WaitForPendingFinalizers();
        }
        #endregion

        #region Additional Features

        /// <summary>
        /// A plain snapshot of one antenna's port, enabled flag and configured power, as read by
        /// GetAntennaStatus.
        /// </summary>
        public class AntennaStatus
        {
            public ushort PortNumber { get; set; }
            public bool IsEnabled { get; set; }
            public double TxPowerInDbm { get; set; }
        }

        /// <summary>
        /// Reads current settings from the reader itself rather than from cached state. Null means
        /// an unknown IP or an SDK failure.
        /// </summary>
        public List<AntennaStatus> GetAntennaStatus(string ipAddress)
        {
            try
            {
                if (!readers.ContainsKey(ipAddress))
                    return null;

                var reader = readers[ipAddress];
                var settings = reader.QuerySettings();
                var statusList = new List<AntennaStatus>();

                foreach (var antenna in settings.Antennas.AntennaConfigs)
                {
                    statusList.Add(new AntennaStatus
                    {
                        PortNumber = antenna.PortNumber,
                        IsEnabled = antenna.IsEnabled,
                        TxPowerInDbm = antenna.TxPowerInDbm
                    });
                }

                return statusList;
            }
            catch (OctaneSdkException ex)
            {
                Debug.WriteLine($"Error getting antenna status: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Performs a read-modify-write of the reader's full settings: it queries them, changes one
        /// antenna and applies everything back, so other settings keep their current values. It
        /// returns false for an unknown IP, a null antenna for that port, or an SDK error.
        /// </summary>
        public bool SetAntennaState(string ipAddress, ushort antennaPort, bool enabled)
        {
            try
            {
                if (!readers.ContainsKey(ipAddress))
                    return false;

                var reader = readers[ipAddress];
                var settings = reader.QuerySettings();

                var antenna = settings.Antennas.GetAntenna(antennaPort);
                if (antenna != null)
                {
                    antenna.IsEnabled = enabled;
                    reader.ApplySettings(settings);
                    return true;
                }

                return false;
            }
            catch (OctaneSdkException ex)
            {
                Debug.WriteLine($"Error setting antenna state: {ex.Message}");
                return false;
            }
        }

        public bool SetAntennaPower(string ipAddress, ushort antennaPort, double powerDbm)
        {
            try
            {
                if (!readers.ContainsKey(ipAddress))
                    return false;

                var reader = readers[ipAddress];
                var settings = reader.QuerySettings();

                var antenna = settings.Antennas.GetAntenna(antennaPort);
                if (antenna != null)
                {
                    // Reader_ConnectAsyncComplete enables MaxTxPower on every antenna, so it is
                    // switched off here alongside the explicit dBm value. powerDbm is passed
                    // through without a range check.
                    antenna.MaxTxPower = false;
                    antenna.TxPowerInDbm = powerDbm;
                    reader.ApplySettings(settings);
                    return true;
                }

                return false;
            }
            catch (OctaneSdkException ex)
            {
                Debug.WriteLine($"Error setting antenna power: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Applies the same enabled flag to every antenna config in one ApplySettings call.
        /// </summary>
        public bool SetAllAntennas(string ipAddress, bool enabled)
        {
            try
            {
                if (!readers.ContainsKey(ipAddress))
                    return false;

                var reader = readers[ipAddress];
                var settings = reader.QuerySettings();

                foreach (var antenna in settings.Antennas.AntennaConfigs)
                {
                    antenna.IsEnabled = enabled;
                }

                reader.ApplySettings(settings);
                return true;
            }
            catch (OctaneSdkException ex)
            {
                Debug.WriteLine($"Error setting all antennas: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Returns fixed limits of 10.0 to 31.5 dBm for any known IP without querying the reader,
        /// and (0, 0) for an unknown one.
        /// </summary>
        public (double minPower, double maxPower) GetPowerLimits(string ipAddress)
        {
            try
            {
                if (!readers.ContainsKey(ipAddress))
                    return (0, 0);

                return (10.0, 31.5);  // Tipici valori per Speedway R220
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error getting power limits: {ex.Message}");
                return (0, 0);
            }
        }

        /// <summary>
        /// Mutable per-reader state held in readerInfoMap. The identity fields are filled by
        /// Reader_ConnectAsyncComplete, while IpAddress and isReading are set by the connect and
        /// start/stop methods.
        /// </summary>
        public class ReaderInfo
        {
            public string SerialNumber { get; set; }
            /// <summary>
            /// A derived device id: the last four characters of SerialNumber (all of it if
            /// shorter), behind "2-" when ModelName contains the tested model substring and "4-"
            /// otherwise. For example, serial "AB12345" with another model gives "4-2345". An empty
            /// serial gives "" whatever the model.
            /// </summary>
            public string ShortSerialNumber
            {
                get
                {
                    if (string.IsNullOrEmpty(SerialNumber))
                        return string.Empty;

                    // Ultimi 4 caratteri del serial
                    string lastFour = SerialNumber.Length >= 4
                        ? SerialNumber.Substring(SerialNumber.Length - 4)
                        : SerialNumber;

                    // Determina la lettera in base al modello
                    string prefix = (!string.IsNullOrEmpty(ModelName) && ModelName.Contains("R220"))
                        ? "2-"
                        : "4-";

                    return prefix + lastFour;
                }
            }
            public string ModelName { get; set; }
            public string FirmwareVersion { get; set; }
            public string IpAddress { get; set; }
            public bool isReading { get; set; }
        }

        /// <summary>
        /// Builds a new ReaderInfo from a live feature-set query instead of returning the tracked
        /// entry. isReading is always false in it, and changing it affects nothing in
        /// readerInfoMap.
        /// </summary>
        public ReaderInfo GetReaderInfo(string ipAddress)
        {
            try
            {
                if (!readers.ContainsKey(ipAddress))
                    return null;

                var reader = readers[ipAddress];
                var featureSet = reader.QueryFeatureSet();

                return new ReaderInfo
                {
                    SerialNumber = featureSet.SerialNumber,
                    ModelName = featureSet.ModelName,
                    FirmwareVersion = featureSet.FirmwareVersion,
                    IpAddress = ipAddress
                };
            }
            catch (OctaneSdkException ex)
            {
                Debug.WriteLine($"Error getting reader info: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Searches connected readers one by one for a ShortSerialNumber equal to deviceId, the
        /// value stored as id_dispositivo. The first match wins.
        /// </summary>
        public ReaderInfo GetReaderInfoFromDeviceId(string deviceId)
        {
            try
            {
                foreach (var reader in readers.Values)
                {
                    if (readerInfoMap.TryGetValue(reader, out ReaderInfo info))
                    {
                        if (info.ShortSerialNumber == deviceId)
                        {
                            return info;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Error finding reader by device ID {deviceId}: {ex.Message}");
                return null;
            }
        }
        #endregion

        #region Health Check Methods

        /// <summary>
        /// Check connection health for a single reader
        /// </summary>
        public async Task<bool> CheckReaderStatus(string ipAddress)
        {
            try
            {
                // A thin async wrapper over IsReaderConnected.
                return await IsReaderConnected(ipAddress);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Check if a specific reader is currently reading
        /// </summary>
        public bool IsReading(string ipAddress)
        {
            try
            {
                // Reports the cached isReading flag without asking the reader, so it reflects only
                // what this class last started or stopped.
                if (!readers.ContainsKey(ipAddress))
                    return false;

                var reader = readers[ipAddress];
                if (readerInfoMap.TryGetValue(reader, out ReaderInfo info))
                {
                    return info.isReading;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Check status of all connected readers
        /// </summary>
        public Dictionary<string, bool> CheckAllReadersStatus()
        {
            // Runs synchronously: the caller blocks while Parallel.ForEach probes each connected
            // reader with a 200 ms limit. A timeout or exception leaves false, and a timed-out
            // probe keeps running in the background.
            var results = new Dictionary<string, bool>();

            // Parallelo per massima velocità
            Parallel.ForEach(readers.Keys, ipAddress =>
            {
                bool isConnected = false;
                try
                {
                    // Timeout ultra-aggressivo: 200ms
                    var checkTask = Task.Run(() =>
                    {
                        try
                        {
                            // The reader is looked up inside the task, so an IP removed meanwhile
                            // throws there and counts as disconnected.
                            var reader = readers[ipAddress];
                            var status = reader.QueryStatus();
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    });

                    // Attendi massimo 200ms per scansione velocissima
                    if (checkTask.Wait(TimeSpan.FromMilliseconds(200)))
                    {
                        isConnected = checkTask.Result;
                    }
                }
                catch
                {
                    isConnected = false;
                }

                // Dictionary writes from the parallel bodies are serialized by this lock.
                lock (results)
                {
                    results[ipAddress] = isConnected;
                }
            });

            return results;
        }
        #endregion

        #region Auto-Reconnect Methods

        /// <summary>
        /// Register a reader IP for automatic reconnection monitoring
        /// </summary>
        public void RegisterReaderForAutoReconnect(string ipAddress)
        {
            // Keeps the list free of duplicates. Registering does not connect the reader; once
            // monitoring runs, the next tick does if the reader is not connected.
            if (!configuredReaders.Contains(ipAddress))
            {
                configuredReaders.Add(ipAddress);
            }
        }

        /// <summary>
        /// Unregister a reader from automatic reconnection monitoring
        /// </summary>
        public void UnregisterReaderFromAutoReconnect(string ipAddress)
        {
            // Stops future reconnect attempts only; a reader that is connected stays connected.
            if (configuredReaders.Contains(ipAddress))
            {
                configuredReaders.Remove(ipAddress);
            }
        }

        /// <summary>
        /// Start monitoring for automatic reconnection
        /// </summary>
        public void StartConnectionMonitoring(int intervalMs = 10000)
        {
            // Inizializza timer se non esiste
            if (connectionCheckTimer == null)
            {
                // The interval is set only here, so a later call with a different intervalMs keeps
                // the first value until DisposeConnectionMonitoring clears the timer.
                connectionCheckTimer = new System.Windows.Forms.Timer();
                connectionCheckTimer.Interval = intervalMs;
                connectionCheckTimer.Tick += ConnectionCheckTimer_Tick;
            }

            // Abilita sempre il monitoraggio
            autoReconnectEnabled = true;

            // Avvia il timer
            connectionCheckTimer.Start();
            Debug.WriteLine("Connection monitoring started");
        }

        /// <summary>
        /// Timer tick event handler for connection monitoring
        /// </summary>
        private async void ConnectionCheckTimer_Tick(object sender, EventArgs e)
        {
            // Each tick walks a copy of configuredReaders, awaiting each probe and reconnect in
            // turn, so Register or Unregister calls during the awaits do not disturb the loop.
            if (!autoReconnectEnabled || configuredReaders.Count == 0) return;

            // Check a snapshot of configured readers
            foreach (var ipAddress in configuredReaders.ToList())
            {
                // A reader absent from readers skips the probe and goes straight to reconnecting.
                // A present one gets the same 300 ms race as IsReaderConnected and is skipped if
                // it answers.
                if (readers.ContainsKey(ipAddress))
                {
                    // Check with timeout protection
                    bool stillConnected = false;
                    try
                    {
                        var reader = readers[ipAddress];
                        var checkTask = Task.Run(() =>
                        {
                            try
                            {
                                var status = reader.QueryStatus(); // Bloccante
                                return true;
                            }
                            catch
                            {
                                return false;
                            }
                        });

                        // Pattern async/await con timeout 300ms per monitoring
                        var timeoutTask = Task.Delay(300);
                        var completedTask = await Task.WhenAny(checkTask, timeoutTask);

                        if (completedTask == checkTask)
                        {
                            stillConnected = await checkTask;
                        }
                        // Se timeout, stillConnected rimane false
                    }
                    catch
                    {
                        stillConnected = false;
                    }

                    if (stillConnected)
                    {
                        continue;
                    }
                }

                try
                {
                    // A reader that failed the probe is stopped, detached and disconnected with
                    // errors ignored, so ConnectReader starts from an empty slot instead of
                    // running its own 2 s teardown.
                    if (readers.ContainsKey(ipAddress))
                    {
                        var reader = readers[ipAddress];

                        // Stop reading if active
                        if (readerInfoMap.TryGetValue(reader, out ReaderInfo info) && info.isReading)
                        {
                            try
                            {
                                reader.Stop();
                            }
                            catch { }
                            info.isReading = false;
                        }

                        // Remove event handlers
                        reader.TagsReported -= Reader_TagsReported;
                        reader.ConnectionLost -= Reader_ConnectionLost;
                        reader.ConnectAsyncComplete -= Reader_ConnectAsyncComplete;

                        // Disconnect
                        try
                        {
                            reader.Disconnect();
                        }
                        catch { }

                        // Remove from collections
                        readers.Remove(ipAddress);
                        readerInfoMap.Remove(reader);
                        info = null; // Release reference
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine($"Error forcing disconnect for {ipAddress}: {ex.Message}");
                }

                // Try reconnect passando per il meccanismo standard
                try
                {
                    // ConnectReader probes again first; with the entry already removed, it goes
                    // straight to creating a new reader.
                    var reconnected = await ConnectReader(ipAddress);

                    if (reconnected)
                    {
                        Debug.WriteLine($"Reader {ipAddress} successfully reconnected");
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine($"Reader {ipAddress} reconnection error: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Stop connection monitoring
        /// </summary>
        public void StopConnectionMonitoring()
        {
            // Clearing the flag also stops Reader_ConnectionLost from reconnecting, and a tick
            // already queued returns early.
            autoReconnectEnabled = false;
            connectionCheckTimer?.Stop();
            Debug.WriteLine("Connection monitoring stopped");
        }

        /// <summary>
        /// Dispose connection monitoring resources
        /// </summary>
        public void DisposeConnectionMonitoring()
        {
            StopConnectionMonitoring();

            // Pulizia timer e risorse
            if (connectionCheckTimer != null)
            {
                connectionCheckTimer.Tick -= ConnectionCheckTimer_Tick;
                // Setting the field to null lets StartConnectionMonitoring create a new timer with
                // a new interval.
                connectionCheckTimer.Dispose();
                connectionCheckTimer = null;
            }
        }
        #endregion
    }

    // Classe per gli argomenti dell'evento
    public class TagReadEventArgs : EventArgs
    {
        /// <summary>
        /// The payload type of OnTagRead. Its fields match what the report settings in
        /// Reader_ConnectAsyncComplete request: EPC, antenna port, peak RSSI and first/last seen
        /// times.
        /// </summary>
        public string EPC { get; set; }
        public ushort Antenna { get; set; }
        public double RSSI { get; set; }
        public ImpinjTimestamp FirstSeen { get; set; }
        public ImpinjTimestamp LastSeen { get; set; }
        public ImpinjReaderManager.ReaderInfo ReaderInfo { get; set; }
    }
}
