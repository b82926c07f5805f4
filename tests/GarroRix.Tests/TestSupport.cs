using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using de.talvitra.ixsaria.GarroRix;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarroRix.Tests
{
    /// <summary>
    /// The test database: every test starts from the seeded member 1 ("admin"), two waters, two
    /// species and a few catches, entered with the program's own encryption.
    /// </summary>
    public static class Db
    {
        private static readonly XMLEncryptor Crypt = new XMLEncryptor(CryptoKeys.EncryptionKey, CryptoKeys.EncryptionIv);

        public static void Reset()
        {
            Exec("DELETE FROM begehung; DELETE FROM gewaesser; DELETE FROM fischart; DELETE FROM schonzeit; DELETE FROM bundesland;" +
                 " DELETE FROM mitglieder WHERE M_ID <> 1; UPDATE mitglieder SET M_PASSWORT = @pw, M_PERMISSION = 'ADMIN' WHERE M_ID = 1;" +
                 " INSERT INTO bundesland VALUES (1, 'Niedersachsen');" +
                 " INSERT INTO gewaesser VALUES (1, 1, 'LEI', 'Leine'), (2, 1, 'IHM', 'Ihme');" +
                 " INSERT INTO fischart VALUES (1, 'HE', 'Hecht', NULL), (2, 'ZA', 'Zander', NULL);",
                 "@pw", Crypt.Encrypt("admin"));
            AddMember(2, "Berg", "Bert", "bert", "USER", 10);
            AddCatch(1, 1, 1, "2020-05-10", 2);
            AddCatch(1, 1, 2, "2020-06-01", 1);
            AddCatch(1, 2, 1, "2021-07-01", 4);
            AddCatch(2, 1, 1, "2020-05-11", 3);
        }

        public static void AddMember(int id, string nachname, string vorname, string password, string permission, int delay)
        {
            Exec("INSERT INTO mitglieder VALUES (@id, @n, @v, '03.02.1980', '05.04.2005', @p, @perm, '-', 0, 30159, 'Hannover', @s, 1, 1, @d)",
                "@id", id, "@n", Crypt.Encrypt(nachname), "@v", Crypt.Encrypt(vorname), "@p", Crypt.Encrypt(password),
                "@perm", permission, "@s", Crypt.Encrypt("Weg 1"), "@d", delay);
        }

        public static void AddCatch(int member, int water, int species, string date, int count)
        {
            Exec("INSERT INTO begehung (M_ID, G_ID, F_ID, BG_JAHR, BG_DATUM, BG_ANZAHL) VALUES (@m, @g, @f, YEAR(@d), @d, @c)",
                "@m", member, "@g", water, "@f", species, "@d", date, "@c", count);
        }

        public static MySqlConnection Open()
        {
            ConnectionSettings settings = ConnectionSettings.GetInstance();
            settings.LoadSettings();
            MySqlConnection connection = new MySqlConnection(settings.GetConnectionString());
            connection.Open();
            return connection;
        }

        public static void Exec(string sql, params object[] namesAndValues)
        {
            Scalar(sql, namesAndValues);
        }

        public static object Scalar(string sql, params object[] namesAndValues)
        {
            using (MySqlConnection connection = Open())
            using (MySqlCommand cmd = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1]);
                return cmd.ExecuteScalar();
            }
        }

        public static string Decrypt(object value)
        {
            return Crypt.Decrypt((string)value);
        }
    }

    /// <summary>
    /// Drives the forms as a user would: private controls and handlers are reached by name, message
    /// boxes are read and closed, and a modal form can be filled in while it is open.
    /// </summary>
    public static class Ui
    {
        public static T Get<T>(object target, string name)
        {
            return (T)Member(target.GetType(), name).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        private static FieldInfo Member(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Runs the action; every message box that opens meanwhile is closed and its text returned.
        /// A modal form of another kind is handed to onModal once.
        /// </summary>
        public static List<string> Dialogs(Action action, Action<Form> onModal = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            Exception failure = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(MessageText(form));
                            form.Close();
                        }
                        else if (form.Modal && onModal != null && handled.Add(form))
                        {
                            // Outside the tick, so that message boxes the form opens are closed too
                            form.BeginInvoke(new Action(() =>
                            {
                                try { onModal(form); }
                                catch (Exception ex) { failure = ex; form.Close(); }
                            }));
                        }
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null)
                throw failure;
            return texts;
        }

        /// <summary>
        /// Logs in through the login window as a user would; returns the message boxes shown.
        /// </summary>
        public static List<string> Login(string number, string password)
        {
            LoginForm login = LoginForm.Instance;
            Call(login, "LoginForm_Load", login, EventArgs.Empty);
            Get<TextBox>(login, "tbMitgliedernummer").Text = number;
            Get<TextBox>(login, "tbPasswort").Text = password;
            return Dialogs(() => Click(login, "buttonAnmelden_Click"));
        }

        /// <summary>
        /// Types the path into an open or save file dialog and presses its Open or Save button.
        /// </summary>
        public static void AcceptFile(Form dialog, string path)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        private static string MessageText(Form box)
        {
            return string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).Where(t => !string.IsNullOrEmpty(t)));
        }
    }
}
