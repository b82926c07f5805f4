using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using com.talvitra.logger;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Verschlüsselt die persönlichen Spalten der Mitgliedertabelle (AES, Base64-Text).
    /// </summary>
    public class XMLEncryptor
    {
        // Die verschlüsselten Spalten der Tabelle mitglieder
        private static readonly string[] columns = { "M_NACHNAME", "M_VORNAME", "M_STRASSE", "M_PASSWORT" };

        private readonly byte[] key;
        private readonly byte[] iv;

        public delegate void XMLEncryptorEventHandler(object sender, string message, Logger.STATE state);
        public event XMLEncryptorEventHandler XMLEncryptorMessage;

        public XMLEncryptor(string key, string iv)
        {
            this.key = Encoding.UTF8.GetBytes(key);
            this.iv = Encoding.UTF8.GetBytes(iv);
        }

        public string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public string Decrypt(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        public bool DecryptDataTableMitglieder(DataTable dt)
        {
            return Transform(dt, Decrypt);
        }

        public bool EncryptDataTableMitglieder(DataTable dt)
        {
            return Transform(dt, Encrypt);
        }

        // Wendet die Umwandlung auf jede vorhandene Zelle der verschlüsselten Spalten an
        private bool Transform(DataTable dt, Func<string, string> transform)
        {
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    foreach (string column in columns)
                    {
                        if (dt.Columns.Contains(column) && row[column] != DBNull.Value)
                            row[column] = transform(row[column].ToString());
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                if (XMLEncryptorMessage != null)
                    XMLEncryptorMessage(this, "Verschlüsselung: " + ex.Message, Logger.STATE.ERROR);
                return false;
            }
        }
    }
}
