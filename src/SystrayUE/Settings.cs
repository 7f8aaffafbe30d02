/*
 * Loads the appSettings section of SysTrayUE.config once, in the constructor of the single static
 * instance, and serves its values as strings by key. Every lookup goes through the indexer, which
 * yields null for an absent key; Value turns that null into a caller-given default.
 */
namespace SystrayUE
{
    class Settings
    {
        /// <summary>
        /// Created by the static initializer, so the config file is opened once per application
        /// domain and all callers share one settings collection.
        /// </summary>
        protected static Settings c_Instance = new Settings();

        public static Settings Instance
        {
            get
            {
                return c_Instance;
            }
        }

        protected System.Configuration.KeyValueConfigurationCollection m_Settings;

        protected Settings()
        {
            System.Configuration.ExeConfigurationFileMap configFile = new System.Configuration.ExeConfigurationFileMap();
            configFile.ExeConfigFilename = "SysTrayUE.config";

            var config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configFile, System.Configuration.ConfigurationUserLevel.None);
            m_Settings = config.AppSettings.Settings;
        }

        public string this[string key]
        {
            get
            {
                System.Configuration.KeyValueConfigurationElement item = m_Settings[key];
                if (item != null)
                {
                    return item.Value;
                }
                return null;
            }
        }

        /// <summary>
        /// Only a missing key falls back to defaultValue; any stored value is returned as it is.
        /// </summary>
        public string Value(string key, string defaultValue)
        {
            string result = this[key];
            if (result != null)
            {
                return result;
            }

            return defaultValue;
        }

        public string Value(string key)
        {
            return Value(key, null);
        }
    }
}
