using System;
using MySql.Data.MySqlClient;
using de.talvitra.ixsaria.GarroRix.Properties;
using en = global::de.talvitra.ixsaria.enums;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Einstellungen der Datenbankverbindung (Singleton), gespeichert in den Benutzereinstellungen.
    /// </summary>
    public class ConnectionSettings
    {
        public delegate void MessageHandler(object sender, string message);
        public delegate void ConfigValueChangeHandler(string text, int messageStyle);

        private event MessageHandler messageListeners;
        private event ConfigValueChangeHandler configValueListeners;

        private string server = string.Empty;
        private string database = string.Empty;
        private string userName = string.Empty;
        private string password = string.Empty;
        private string port = string.Empty;
        private string databaseType = string.Empty;

        private static volatile ConnectionSettings instance = null;
        private static readonly object lockThis = new object();

        private ConnectionSettings()
        {
        }

        public static ConnectionSettings GetInstance()
        {
            if (instance == null)
            {
                lock (lockThis)
                {
                    if (instance == null)
                        instance = new ConnectionSettings();
                }
            }
            return instance;
        }

        public void AddMessageListener(MessageHandler listener) { messageListeners += listener; }
        public void RemoveMessageListener(MessageHandler listener) { messageListeners -= listener; }
        public void AddMessageListener(ConfigValueChangeHandler listener) { configValueListeners += listener; }
        public void RemoveMessageListener(ConfigValueChangeHandler listener) { configValueListeners -= listener; }

        private void Notify(string message, en.MessageStyle style)
        {
            messageListeners?.Invoke(this, message);
            configValueListeners?.Invoke(message, (int)style);
        }

        public bool LoadSettings()
        {
            Settings settings = Settings.Default;
            server = settings.Server;
            database = settings.Database;
            userName = settings.UserName;
            password = settings.Password;
            port = settings.Port;
            databaseType = settings.DatabaseType;
            messageListeners?.Invoke(this, "Einstellungen geladen: " + server);
            return true;
        }

        public void SaveSettings()
        {
            Settings settings = Settings.Default;
            settings.Server = server;
            settings.Database = database;
            settings.UserName = userName;
            settings.Password = password;
            settings.Port = port;
            settings.DatabaseType = databaseType;
            settings.Save();
            Notify("Einstellungen gespeichert.", en.MessageStyle.ForeGroundMode_NewSyntaxColor);
        }

        public bool ValidateSettings()
        {
            string error = null;
            if (string.IsNullOrWhiteSpace(server))
                error = "Kein Server angegeben.";
            else if (string.IsNullOrWhiteSpace(database))
                error = "Kein Datenbankname angegeben.";
            else if (string.IsNullOrWhiteSpace(userName))
                error = "Kein Benutzername angegeben.";
            else if (!uint.TryParse(port, out _))
                error = "Der Port ist keine Zahl: " + port;
            if (error != null)
                Notify(error, en.MessageStyle.ForeGroundMode_DarkRed);
            return error == null;
        }

        public string GetConnectionString()
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = server;
            builder.Database = database;
            builder.UserID = userName;
            builder.Password = password;
            builder.Port = Convert.ToUInt32(port);
            builder.CharacterSet = "utf8mb4";
            return builder.ConnectionString;
        }

        public string GetServer() { return server; }
        public void SetServer(string value) { server = value; }
        public string GetDatabase() { return database; }
        public void SetDatabase(string value) { database = value; }
        public string GetUserName() { return userName; }
        public void SetUserName(string value) { userName = value; }
        public string GetPassword() { return password; }
        public void SetPassword(string value) { password = value; }
        public string GetPort() { return port; }
        public string GetDatabaseType() { return databaseType; }
        public void SetDatabaseType(string value) { databaseType = value; }
    }
}
