/*
 * Wraps one MySQL connection whose connection string is taken from a shared settings object on
 * each open, and offers table listing, reading and writing through data adapters. GetTables,
 * SelectTable and UpdateTable open the connection through OpenDB, run their command and close it
 * again in a finally block, reporting errors and returning false or -1 instead of throwing.
 * Messages from the settings object, the encryptor, the connection and the adapter are routed
 * through overloaded handlers into the eventDatabaseMessage event and the shared logger. Rows of
 * the table named mitglieder are decrypted after reading and encrypted before writing.
 */
using System;
using System.Data;

using com.talvitra.logger;
using MySql.Data.MySqlClient;

namespace de.talvitra.ixsaria.GarroRix
{
    public class Database
    {
        // Databse Variables
        private Logger logger = Logger.Instance;
        /// <summary>
        /// Obtained from ConnectionSettings.GetInstance; it supplies the connection string, the
        /// database name and the port value that GetTimeout reads.
        /// </summary>
        private ConnectionSettings sqlProperties;
        /// <summary>
        /// Created once without a connection string; OpenDB and CheckDatabaseConnection assign the
        /// string before each open.
        /// </summary>
        private MySqlConnection connection;
        /// <summary>
        /// Carries the constructor's RowUpdated handler until UpdateTable replaces it with a new
        /// adapter that has no handler attached; SelectTable reuses whichever adapter is current.
        /// </summary>
        private MySqlDataAdapter adapter;
        /// <summary>
        /// Built per instance from CryptoKeys and used only for the mitglieder table in SelectTable
        /// and UpdateTable.
        /// </summary>
        private XMLEncryptor encryptor = new XMLEncryptor(CryptoKeys.EncryptionKey, CryptoKeys.EncryptionIv);
        // DatabaseEventHandler
        public delegate void DatabaseEventMessage(object sender, string message, Logger.STATE mstate);
        public event EventHandler<MySqlInfoMessageEventArgs> MySqlDB_Error;

        // Konstruktor
        public Database()
        {
            sqlProperties = ConnectionSettings.GetInstance();
            // The listener is registered before LoadSettings runs, so messages raised while
            // loading can already be forwarded.
            sqlProperties.AddMessageListener(new ConnectionSettings.MessageHandler(OnDatabaseEventHandler));
            sqlProperties.LoadSettings();

            connection = new MySqlConnection();
            // StateChange fires on each open and close, so every successful table call reports at
            // least two state messages.
            connection.InfoMessage += OnDatabaseEventHandler;
            connection.StateChange += OnDatabaseEventHandler;

            adapter = new MySqlDataAdapter();
            adapter.RowUpdated += OnDatabaseEventHandler;

            encryptor.XMLEncryptorMessage += OnDatabaseEventHandler;
        }

        // Destruktor
        ~Database()
        {
            // The finalizer only detaches handlers and closes the connection; the new delegate
            // passed here targets the same method and instance, so it compares equal to the one
            // added in the constructor.
            if (sqlProperties != null)
                sqlProperties.RemoveMessageListener(new ConnectionSettings.MessageHandler(OnDatabaseEventHandler));

            if (adapter != null)
                adapter.RowUpdated -= OnDatabaseEventHandler;

            if (encryptor != null)
                encryptor.XMLEncryptorMessage -= OnDatabaseEventHandler;

            if (connection != null)
            {
                // Closing before StateChange is detached means the final Closed transition is
                // still reported.
                connection.Close();
                connection.StateChange -= OnDatabaseEventHandler;
                connection.InfoMessage -= OnDatabaseEventHandler;
                connection.Dispose();
            }
        }

        // Methoden

        /* *****************************************************/
        /// <summary>
        /// Gibt die aktuelle Connection zurück
        /// </summary>
        public MySqlConnection GetConnection
        {
            get { return connection; }

        }

        /* *****************************************************/
        /// <summary>
        /// Öffne die Datenbank Verbindung.
        /// </summary>
        public bool OpenDB()
        {
            // A connecting or open connection is closed first, so each call reopens with the
            // current settings' connection string; a connection in any other state, such as
            // Broken, skips the open and yields false.
            try
            {
                if (connection.State == ConnectionState.Connecting)
                {
                    connection.Close();
                }
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
                if (connection.State == ConnectionState.Closed)
                {
                    connection.ConnectionString = sqlProperties.GetConnectionString();
                    connection.Open();
                    if (connection.State == ConnectionState.Open)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only raised as an event, not logged, so with no subscriber the
                // false return is the only trace.
                if (eventDatabaseMessage != null)
                    eventDatabaseMessage(this, "Error by open Database (" + ex.Message, Logger.STATE.ERROR);
            }
            return false;
        }

        /* *****************************************************/

        /// <summary>
        /// Die Datenbank schließen
        /// </summary>
        public void CloseDB()
        {
            // Close on an already closed connection does nothing, so the finally blocks can call
            // this after any outcome.
            connection.Close();
        }

        /* *****************************************************/

        /// <summary>
        /// Erstellt eine Verbindung zur Datenbank und überprüft diese, ohne die Datenbank zu öffnen
        /// </summary>
        public bool CheckDatabaseConnection()
        {
            try
            {
                // A failed settings load returns false without a message from this method.
                if (!sqlProperties.LoadSettings())
                {
                    return false;
                }

                // The connection from the constructor is reused with the loaded settings, so its
                // InfoMessage and StateChange handlers stay attached.
                connection.ConnectionString = sqlProperties.GetConnectionString();
                // Unlike OpenDB, the state is not checked first, and only MySqlException is caught
                // below; other exceptions reach the caller.
                connection.Open();

                if (eventDatabaseMessage != null)
                    eventDatabaseMessage(this, "Connection to " + sqlProperties.GetDatabase() + " successful", Logger.STATE.INFO);
            }
            catch (MySqlException ex)
            {
                // Number 0 is the connector's code for an unreachable server.
                if (ex.Number == 0)
                {
                    if (eventDatabaseMessage != null)
                        eventDatabaseMessage(this, "Cannot connect to server. " + ex.Message, Logger.STATE.ERROR);
                } else if (ex.Number == (int)MySqlErrorCode.AccessDenied)
                {
                    if (eventDatabaseMessage != null)
                        eventDatabaseMessage(this, "Invalid username/password " + ex.Message, Logger.STATE.ERROR);
                }
                else
                {
                    if (eventDatabaseMessage != null)
                        eventDatabaseMessage(this, "MySqlError: " + ex.Number.ToString() + "(" + ex.Message, Logger.STATE.ERROR);
                }
                return false;
            }
            // ServerVersion is read while the connection is still open, before the close below.
            if (eventDatabaseMessage != null)
                eventDatabaseMessage(this, "Status: " + connection.State + ", Server Version: " + connection.ServerVersion + ".", Logger.STATE.INFO);

            connection.Close();
            return true;
        }

        /* *****************************************************/

        /// <summary>
        /// Gibt den aktuellen Verbindungsstatus zurück
        /// </summary>
        public ConnectionState GetConnectionState
        {
            get { return connection.State; }

        }

        /* *****************************************************/

        /// <summary>
        /// Gibt den aktuell eingestellten Verbindungsstatus als String zurück
        /// </summary>
        public String GetConnectionStateString
        {
            get { return connection.State.ToString(); }

        }

        /* *****************************************************/

        /// <summary>
        /// Ermittelt den Connection TimeOut Wert aus den Datenbankeinstellungen (Port-Eintrag).<br />
        /// Kann der Wert nicht ermittelt werden, dann wird der Wert 30 zurück gegeben.
        /// </summary>
        public int GetTimeout
        {
            get
            {
                try
                {
                    // Example: a port setting of "3306" yields 3306, which GetTables and
                    // SelectTable assign as CommandTimeout in seconds; a value Convert.ToInt32
                    // rejects, such as "abc", falls through to 30.
                    return Convert.ToInt32(sqlProperties.GetPort());
                }
                catch (Exception ex)
                {
                    if (eventDatabaseMessage != null)
                        eventDatabaseMessage(this, "Connection not initialized. (" + ex.Message, Logger.STATE.ERROR);
                }
                return 30;
            }
        }

        /* *****************************************************/

        /// <summary>
        /// Datatable mit allen Tabellen in der Datenbank holen
        /// </summary>
        public bool GetTables(ref DataTable dt)
        {
            // A local adapter is used here, so the RowUpdated handler on the field adapter is not
            // involved.
            MySqlCommand command = new MySqlCommand();
            MySqlDataAdapter dA = new MySqlDataAdapter();

            // The early return needs a listener; with none, a null table reaches dt.Clear, whose
            // NullReferenceException is caught below and returns false.
            if (dt == null && eventDatabaseMessage != null)
            {
                eventDatabaseMessage(this, "Empty DataTable object (please create before)", Logger.STATE.WARNING);
                return false;
            }

            try
            {
                if (OpenDB())
                {
                    // SHOW FULL TABLES returns one row per table or view with its name and a
                    // Table_type column.
                    command.CommandText = "SHOW FULL TABLES";
                    command.Connection = GetConnection;
                    command.CommandTimeout = GetTimeout;
                    command.CommandType = CommandType.Text;

                    dA.SelectCommand = command;

                    // Clearing first keeps the result from being appended to rows of an earlier
                    // call.
                    dt.Clear();
                    dA.Fill(dt);

                    return true;
                }
            }
            catch (Exception ex)
            {
                if (eventDatabaseMessage != null)
                    eventDatabaseMessage(this, "Error: (" + ex.Message, Logger.STATE.ERROR);
                return false;
            }
            finally
            {
                // Runs after the returns inside the try as well, so the connection is closed even
                // when true is returned.
                CloseDB();
            }
            // Reached when OpenDB fails; its error has already been reported there.
            return false;
        }

        /* *****************************************************/

        /// <summary>
        /// DataTable, SELECT in der Datenbank
        /// </summary>
        public bool SelectTable(string tableName, DataSet ds)
        {
            MySqlCommand cmd = new MySqlCommand();

            // As in GetTables, a missing listener lets a null DataSet through to ds.Clear, where
            // the exception is caught.
            if (ds == null && eventDatabaseMessage != null)
            {
                eventDatabaseMessage(this, "Empty DataSet object (please create before)", Logger.STATE.WARNING);
                return false;
            }

            try
            {
                if (OpenDB())
                {
                    // Two statements in one command: Fill stores each result set in its own table,
                    // the column description from DESCRIBE in Tables[0] and the rows in Tables[1].
                    cmd.CommandText = "DESCRIBE " + QuoteIdentifier(tableName) + ";SELECT * FROM " + QuoteIdentifier(tableName);
                    cmd.Connection = GetConnection;
                    cmd.CommandTimeout = GetTimeout;
                    cmd.CommandType = CommandType.Text;

                    adapter.SelectCommand = cmd;

                    // Clear removes rows but keeps the tables, so a refill of the same DataSet
                    // lands in the same two tables.
                    ds.Clear();
                    adapter.Fill(ds);

                    // Only the exact, case-sensitive name "mitglieder" is decrypted, and
                    // decryption is applied to table 1, the rows.
                    if (tableName.Equals("mitglieder"))
                        return encryptor.DecryptDataTableMitglieder(ds.Tables[1]);

                    return true;
                }
            }
            catch (Exception ex)
            {
                if (eventDatabaseMessage != null)
                    eventDatabaseMessage(this, "Error: (" + ex.Message, Logger.STATE.ERROR);
                return false;
            }
            finally
            {
                CloseDB();
            }
            return false;
        }

        /* *****************************************************/

        /// <summary>
        /// Datatable, UPDATE eine Table in der Datenbank
        /// </summary>
        public int UpdateTable(string tableName, DataTable dt)
        {
            // -1 marks any failure; on success the return is the number of rows the adapter wrote.
            int nReturn = -1;

            if (dt == null)
            {
                if (eventDatabaseMessage != null)
                    eventDatabaseMessage(this, "Empty DataTable object (please create before)", Logger.STATE.WARNING);
                return nReturn;
            }

            try
            {
                // Any failure from this first open is ignored here; a failed Fill below is caught and
                // returns -1, and the connection is closed in finally.
                OpenDB();
                // Replaces the field adapter; the command builder derives INSERT, UPDATE and
                // DELETE statements from this SELECT, and updates and deletes need a primary or
                // unique key on the table.
                adapter = new MySqlDataAdapter("SELECT * FROM " + QuoteIdentifier(tableName), connection);
                MySqlCommandBuilder mySqlCommandBuilder = new MySqlCommandBuilder(adapter);

                if (tableName.Equals("mitglieder"))
                {
                    // Encryption runs before Fill, so rows Fill loads afterwards are not passed to
                    // it; a false result returns -1 without a message from here.
                    if (!encryptor.EncryptDataTableMitglieder(dt))
                        return nReturn;
                }

                // Fill loads the table's current rows into dt; the connection opened above stays
                // open, since Fill only closes connections it opened itself.
                adapter.Fill(dt);
                // The insert text is discarded; requesting it makes the builder generate its
                // commands from the SELECT now, before the reopen below.
                _ = mySqlCommandBuilder.GetInsertCommand().CommandText;

                // OpenDB closes and reopens the connection, so Update runs on a fresh open; if
                // that fails, the method falls through and returns -1.
                if (OpenDB())
                {
                    // Update sends statements for the added, modified and deleted rows of dt and
                    // raises RowUpdated on this new adapter, which has no handler attached.
                    nReturn = adapter.Update(dt);
                    return nReturn;
                }
            }
            catch (Exception ex)
            {
                if (eventDatabaseMessage != null)
                    eventDatabaseMessage(this, "Error: (" + ex.Message, Logger.STATE.ERROR);
                return nReturn;
            }
            finally
            {
                CloseDB();
            }
            return nReturn;
        }

        // Tabellennamen als MySQL-Bezeichner maskieren
        private static string QuoteIdentifier(string name)
        {
            // Example: a`b becomes `a``b`, so the name cannot end the quote early. A null name
            // passes through as null, and the callers' statements then fail inside their try
            // blocks.
            if (name == null)
                return null;
            return "`" + name.Replace("`", "``") + "`";
        }

        /* *****************************************************/
        //
        // EventHandler
        //

        public event DatabaseEventMessage eventDatabaseMessage;

        // Handler für MySQL Adapter events
        private void OnDatabaseEventHandler(object sender, MySqlRowUpdatedEventArgs e)
        {
            // Errors in der DB
            if (e.Errors != null)
            {
                // These go straight to the shared logger at INFO level, not through
                // eventDatabaseMessage.
                logger.LogMessage(this, Logger.STATE.INFO, "Fehlermeldung von MYSQL", e.Errors.Message);
            }
            // Updated Command Text, wenn vorliegend
            if (e.Command != null)
            {
                logger.LogMessage(this, Logger.STATE.INFO, "MYSQL Command", e.Command.CommandText);
            }
        }

        // Handler für Meldungen ohne Status
        private void OnDatabaseEventHandler(object sender, String e)
        {
            // Messages arriving without a severity are forwarded as DEBUG.
            if (eventDatabaseMessage != null)
                eventDatabaseMessage(this, "Event by Database: " + e, Logger.STATE.DEBUG);
        }
        // Handler für Meldungen mit Status
        private void OnDatabaseEventHandler(object sender, String e, Logger.STATE state)
        {
            // Keeps the sender's severity and tags the text with (DB).
            if (eventDatabaseMessage != null)
                eventDatabaseMessage(this, "(DB) " + e, state);
        }

        // Handler für DatabaseEvent mit Rückgabe - MySqlInfoMessageEventArgs
        private void OnDatabaseEventHandler(object sender, MySqlInfoMessageEventArgs e)
        {
            // Only the last entry of the errors array is reported.
            MySqlError lastError = e.errors[e.errors.Length - 1];
            string message = $"MySqlInfoMessageEventArgs => code: {lastError.Code}, Level: {lastError.Level}, Message: {lastError.Message}.";

            // The event and the logger call both sit inside this check, so nothing is logged when
            // no one listens to eventDatabaseMessage.
            if (eventDatabaseMessage != null)
            {
                eventDatabaseMessage(this, "MySqlError: " + message, Logger.STATE.INFO);
                logger.LogMessage(this, Logger.STATE.INFO, "OnDatabaseEventHandler", message);
            }
        }

        // Handler für StateChange der Datenbankverbindung
        private void OnDatabaseEventHandler(object sender, System.Data.StateChangeEventArgs e)
        {
            // As with info messages, without a listener the state change is neither raised nor
            // logged.
            if (eventDatabaseMessage != null)
            {
                eventDatabaseMessage(this, "Current state of DB connection: " + e.CurrentState.ToString(), Logger.STATE.INFO);
                logger.LogMessage(this, Logger.STATE.INFO, "OnDatabaseEventHandler", "Current state of DB connection: " + e.CurrentState.ToString());
            }
        }


    }   // Class END
}   // Namespace END
