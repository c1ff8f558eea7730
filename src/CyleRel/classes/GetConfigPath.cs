using System;
using System.Configuration;
using System.IO;

namespace CyleRel.classes
{
    public class GetConfigPath
    {
        /// <summary>
        /// Returns the per-user config file path, or null when it cannot be opened or does not
        /// exist yet.
        /// </summary>
        public static string GetActualConfigPath()
        {
            try
            {
                // Apri la configurazione per il livello utente
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

                // Controlla se il file esiste
                if (!File.Exists(config.FilePath))
                {
                    // Thrown only to be caught below, so a missing file ends as a null return.
                    throw new FileNotFoundException("Il file di configurazione non esiste.");
                }

                return config.FilePath;
            }
            catch (ConfigurationErrorsException ex)
            {
                Console.WriteLine("Errore durante l'apertura del file di configurazione: " + ex.Message);
                return null;
            }
            catch (FileNotFoundException fnfEx)
            {
                Console.WriteLine(fnfEx.Message);
                return null;
            }
        }

        /// <summary>
        /// Finds the user.config whose parent folder name is the highest version strictly below the
        /// running assembly's version; returns null if none qualifies.
        /// </summary>
        public static string? GetLatestPreviousVersionConfigPath()
        {
            // Recupera la versione corrente dell'applicazione
            Version currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            // Percorso corretto per il file user.config generato da ApplicationSettingsBase
            string basePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "NomeApplicazione"
            );

            if (!Directory.Exists(basePath))
            {
                return null;
            }

            // Recupera tutti i file user.config nelle sottodirectory che potrebbero rappresentare versioni precedenti
            var directories = Directory.GetFiles(basePath, "user.config", SearchOption.AllDirectories);

            string? latestVersionPath = null;
            Version? latestVersion = null;

            foreach (var directory in directories)
            {
                // Estrai il nome della directory superiore, che include la versione
                var versionString = Directory.GetParent(directory).Name;

                if (Version.TryParse(versionString, out var version) && version < currentVersion)
                {
                    // Trova la versione più recente tra quelle precedenti a quella attuale
                    if (latestVersion == null || version > latestVersion)
                    {
                        latestVersion = version;
                        latestVersionPath = directory;
                    }
                }
            }

            return latestVersionPath;
        }
    }
}
