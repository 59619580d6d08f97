/*
 * Keeps UserSettings per user as XML in an ObraTo folder under the local application-data folder.
 * The constructor creates the folder and loads the file; a missing or unreadable file gives the
 * default settings, and a folder that cannot be created leaves the configuration invalid, so
 * nothing is saved.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using log4net;

namespace ObraTo.Services
{
    public class UserSettingsServices : IUserSettingsServices
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType?.Name);

        private const string SettingsFileName = "UserSettings.xml";

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(UserSettings));

        public UserSettingsServices()
        {
            UserSettings = new UserSettings();
            ConfigFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ObraTo");

            try
            {
                Directory.CreateDirectory(ConfigFolder);
                ConfigurationIsValid = true;
            }
            catch (Exception e)
            {
                Log.Debug($"Unable to create the settings folder '{ConfigFolder}'", e);
                return;
            }

            if (!File.Exists(SettingsFilePath)) return;

            try
            {
                using (var stream = File.OpenRead(SettingsFilePath))
                {
                    UserSettings = (UserSettings)Serializer.Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                Log.Debug($"Unable to read the settings file '{SettingsFilePath}'", e);
            }
        }

        public UserSettings UserSettings { get; private set; }

        public string ConfigFolder { get; }

        public bool ConfigurationIsValid { get; }

        private string SettingsFilePath => Path.Combine(ConfigFolder, SettingsFileName);

        public void Save()
        {
            if (!ConfigurationIsValid) return;

            try
            {
                using (var stream = File.Create(SettingsFilePath))
                {
                    Serializer.Serialize(stream, UserSettings);
                }
            }
            catch (Exception e)
            {
                Log.Warn($"Unable to save the settings file '{SettingsFilePath}'");
                Log.Debug(e);
            }
        }
    }
}
