using System;
using System.Data;
using System.Data.Common;

using MySql.Data.MySqlClient;

using System.Windows.Forms;

namespace de.talvitra.ixsaria.GarroRix
{
    // Klasse für die Tabelle Mitglieder, zum Update und füllen der Datatable
    public class TbMitglieder : IDisposable
    {
        // PRIVATE MEMBER
        // Instanz der Datenbankklasse
        private Database DB;

        // Der CommandBuilder
        private MySqlCommandBuilder MsB;

        // Das Adaptercommand
        private MySqlCommand myC = new MySqlCommand();

        // Der Adapter um den Datensatz abzugreifen
        private MySqlDataAdapter myA = new MySqlDataAdapter();

        // Der Verschlüsseler
        private XMLEncryptor encryptor = new XMLEncryptor(CryptoKeys.EncryptionKey, CryptoKeys.EncryptionIv);

        public TbMitglieder() 
        {
            // Die Datenbankklasse instanzieren
            DB = new Database();
            DB.MySqlDB_Error += MySqlMessage;

            // MySQL Adaptercommand instanzieren
            myC = new MySqlCommand();

            // MySQL Dataadapter instanzieren
            myA = new MySqlDataAdapter();
            myA.RowUpdated += MyA_RowUpdated;

            // Load the Commandbuilder
            MsB = new MySqlCommandBuilder();
            MsB.DataAdapter = myA;
        }

        public void Dispose()
        {
            // Handler entfernen
            if (DB != null)
            {
                DB.MySqlDB_Error -= MySqlMessage;
            }
            if (myA != null)
            {
                myA.RowUpdated -= MyA_RowUpdated;
            }
        }

        // Eventhandler vom Typ string, wird im Muster aufgerufen falls ein
        // Write-Event gewünscht ist
        public delegate void TbMitglieder_Event_NewMessage(object sender, string message);
        public event TbMitglieder_Event_NewMessage TbMitgliederMessage;

        private void MySqlMessage(object sender, MySqlInfoMessageEventArgs e)
        {
            MySqlError err = e.errors[e.errors.Length - 1];
            string s = string.Format("MySQL Event : Code : {0} ; Level : {1} ; Message : {2}", err.Code, err.Level, err.Message);
        }

        private void MyA_RowUpdated(object sender, MySqlRowUpdatedEventArgs e)
        {
            if (TbMitgliederMessage != null) TbMitgliederMessage(sender, "MySQL Adapterupdate :" + e.RecordsAffected.ToString());
        }

        // PUBLIC MEMBER
        // Gibt streng typisiert die Tabelle Mitglieder als String zurück
        public string GetDataSetName
        {
            get
            {
                return SqlMitglieder.TableName;
            }
        }

        // Selektion von DataSetMitglieder by ID
        public bool SelectMitgliederByID(DataSet ds, string mid)
        {
            if (ds == null && TbMitgliederMessage != null)
            {
                TbMitgliederMessage(this, "DataSet ist null\n\n" + SqlMitglieder.SqlWhereClause);
                return false;
            }
            try
            {
                // Verbindung öffnen
                if (DB.OpenDB())
                {
                    // Das CommandText Attribut setzen
                    myC = SqlMitglieder.BuildSelectByIdStatement(mid);
                    // Die aktuelle DB-Connection verbinden
                    myC.Connection = DB.GetConnection;
                    // Setzen des SQL Commandtimeout
                    myC.CommandTimeout = DB.GetTimeout;
                    // Das aktuelle Command als Text kennzeichnen
                    myC.CommandType = CommandType.Text;
                    // Commmand der Adapter zuweisen
                    myA.SelectCommand = myC;
                    // DataSet löschen
                    ds.Clear();
                    // Abfrage ausführen
                    myA.Fill(ds);
                    // entschlüsselung
                    return encryptor.DecryptDataTableMitglieder(ds.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                if (TbMitgliederMessage != null)
                {
                    TbMitgliederMessage(this, "SelectMitgliederByID:" + ex.Message);
                    return false;
                }
            }
            finally
            {
                DB.CloseDB();
            }
            return false;
        }

        // Selektion von DataSetMitglieder
        public bool SelectMitglieder(DataSet ds)
        {
            if (ds == null && TbMitgliederMessage != null)
            {
                TbMitgliederMessage(this, "DataSet ist null\n\n" + SqlMitglieder.SqlWhereClause);
                return false;
            }
            try
            {
                // Verbindung öffnen
                if (DB.OpenDB())
                {
                    // Das CommandText Attribut setzen
                    myC.CommandText = SqlMitglieder.GetSelectStatement();
                    // Die aktuelle DB-Connection verbinden
                    myC.Connection = DB.GetConnection;
                    // Setzen des SQL Commandtimeout
                    myC.CommandTimeout = DB.GetTimeout;
                    // Das aktuelle Command als Text kennzeichnen
                    myC.CommandType = CommandType.Text;
                    // Commmand der Adapter zuweisen
                    myA.SelectCommand = myC;
                    // DataSet löschen
                    ds.Clear();
                    // Abfrage ausführen
                    myA.Fill(ds);
                    // entschlüsselung
                    return encryptor.DecryptDataTableMitglieder(ds.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                if (TbMitgliederMessage != null)
                {
                    TbMitgliederMessage(this, "SelectMitglieder:" + ex.Message);
                    return false;
                }
            }
            finally
            {
                DB.CloseDB();
            }
            return false;
        }

        // Update Mitglieder
        public bool UpdateMitglieder(
            string mid,
            string nachname,
            string vorname,
            string gebdate,
            string mdate,
            string passwd,
            string permission,
            string mail,
            string telefon,
            string plz,
            string ort,
            string strasse,
            string active,
            string male,
            string delay
            )
        {
            nachname =  encryptor.Encrypt(nachname);
            vorname = encryptor.Encrypt(vorname);
            strasse =  encryptor.Encrypt(strasse);
            passwd = encryptor.Encrypt(passwd);
            try
            {
                // Verbindung öffnen
                if (DB.OpenDB())
                {
                    // Das CommandText Attribut setzen
                    myC = SqlMitglieder.BuildUpdateStatement(
                        mid,
                        nachname,
                        vorname,
                        gebdate,
                        mdate,
                        passwd,
                        permission,
                        mail,
                        telefon,
                        plz,
                        ort,
                        strasse,
                        active,
                        male,
                        delay
                        );
                    // Die aktuelle DB-Connection verbinden
                    myC.Connection = DB.GetConnection;
                    // Setzen des SQL Commandtimeout
                    myC.CommandTimeout = DB.GetTimeout;
                    // Das aktuelle Command als Text kennzeichnen
                    myC.CommandType = CommandType.Text;
                    // Abfrage ausführen
                    myC.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (TbMitgliederMessage != null)
                {
                    TbMitgliederMessage(this, "UpdateMitglieder:" + ex.Message);
                    return false;
                }
            }
            finally
            {
                DB.CloseDB();
            }
            return false;
        }

        // Inserte Mitglieder
        public bool InsertMitglieder(
            string mid,
            string nachname,
            string vorname,
            string gebdate,
            string mdate,
            string passwd,
            string permission,
            string mail,
            string telefon,
            string plz,
            string ort,
            string strasse,
            string active,
            string male,
            string delay
            )
        {
            nachname =  encryptor.Encrypt(nachname);
            vorname =  encryptor.Encrypt(vorname);
            strasse =  encryptor.Encrypt(strasse);
            passwd =  encryptor.Encrypt(passwd);
            try
            {
                // Verbindung öffnen
                if (DB.OpenDB())
                {
                    // Das CommandText Attribut setzen
                    myC = SqlMitglieder.BuildInsertStatement(
                        mid,
                        nachname,
                        vorname,
                        gebdate,
                        mdate,
                        passwd,
                        permission,
                        mail,
                        telefon,
                        plz,
                        ort,
                        strasse,
                        active,
                        male,
                        delay
                        );
                    // Die aktuelle DB-Connection verbinden
                    myC.Connection = DB.GetConnection;
                    // Setzen des SQL Commandtimeout
                    myC.CommandTimeout = DB.GetTimeout;
                    // Das aktuelle Command als Text kennzeichnen
                    myC.CommandType = CommandType.Text;
                    // Abfrage ausführen
                    myC.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (TbMitgliederMessage != null)
                {
                    TbMitgliederMessage(this, "InsertMitglieder:" + ex.Message);
                    return false;
                }
            }
            finally
            {
                DB.CloseDB();
            }
            return false;
        }

        // ChangePasswort Mitglieder
        public bool ChangePasswort(string mid, string newpasswd)
        {
            newpasswd =  encryptor.Encrypt(newpasswd);
            try
            {
                // Verbindung öffnen
                if (DB.OpenDB())
                {
                    // Das CommandText Attribut setzen
                    myC = SqlMitglieder.BuildChangePasswortStatement(
                        newpasswd, mid
                        );
                    // Die aktuelle DB-Connection verbinden
                    myC.Connection = DB.GetConnection;
                    // Setzen des SQL Commandtimeout
                    myC.CommandTimeout = DB.GetTimeout;
                    // Das aktuelle Command als Text kennzeichnen
                    myC.CommandType = CommandType.Text;
                    // Abfrage ausführen
                    if (myC.ExecuteNonQuery() == 1)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (TbMitgliederMessage != null)
                {
                    TbMitgliederMessage(this, "Passwort ändern : " + ex.Message);
                    return false;
                }
            }
            finally
            {
                DB.CloseDB();
            }
            return false;
        }

        private void UpdateMitgliederMVM()
        {
            DbCommand cmd = MsB.GetDeleteCommand(true);
            string s = cmd.CommandText;
        }
    }
}
