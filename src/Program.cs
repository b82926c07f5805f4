using System;
using System.Windows.Forms;

namespace de.talvitra.ixsaria.GarroRix
{
    static class Program
    {
        /// <summary>
        /// Anmeldung; nur nach erfolgreicher Anmeldung öffnet das Hauptfenster.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LoginForm login = LoginForm.Instance;
            login.ShowDialog();
            if (login.GetAbbruch || !login.GetLogedIn)
                return;

            Application.Run(new HauptFenster());
        }
    }
}
