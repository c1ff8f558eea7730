/*
 * Reads and writes appSettings entries in the executable's own configuration file. Separately,
 * when no per-user file exists under local application data, it creates that folder, points the
 * app domain's config path at the file and saves the designer settings there.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using CyleRel.Properties;

namespace CyleRel.classes
{
    public static class CustomSettingsManager
    {
        private static string SettingsFilePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            Application.ProductName,
            "user.config");

        public static void SaveSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The indexer yields null for a key not already in appSettings, so only existing keys
            // can be updated. Modified writes just the changed entries.
            config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
        }

        public static string? GetSetting(string key)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            return config.AppSettings.Settings[key].Value;
        }

        public static void InitializeSettings()
        {
            // The redirect and the save run only when the file is missing; on later starts nothing
            // here changes the config path.
            if (!File.Exists(SettingsFilePath))
            {
                // Create the directory if it doesn't exist
                Directory.CreateDirectory(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    Application.ProductName));

                // Set the custom config file path
                AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", SettingsFilePath);

                // Save the current settings to the custom file

                Settings.Default.Save();
            }
        }
    }
}
