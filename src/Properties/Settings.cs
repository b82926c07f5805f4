using System.Configuration;

namespace de.talvitra.ixsaria.GarroRix.Properties
{
    /// <summary>
    /// Programmeinstellungen; die Datenbankverbindung wird je Benutzer gespeichert.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("GarroRix - Datenbankkonfiguration")]
        public string AppInfo
        {
            get { return (string)this["AppInfo"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("localhost")]
        public string Server
        {
            get { return (string)this["Server"]; }
            set { this["Server"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("garrorix")]
        public string Database
        {
            get { return (string)this["Database"]; }
            set { this["Database"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("garrorix")]
        public string UserName
        {
            get { return (string)this["UserName"]; }
            set { this["UserName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("garrorix")]
        public string Password
        {
            get { return (string)this["Password"]; }
            set { this["Password"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("3306")]
        public string Port
        {
            get { return (string)this["Port"]; }
            set { this["Port"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("MYSQL")]
        public string DatabaseType
        {
            get { return (string)this["DatabaseType"]; }
            set { this["DatabaseType"] = value; }
        }
    }
}
