using System;
using System.Windows.Forms;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Hauptfenster: Menü zu Tabellen, Berichten und Datenbankkonfiguration; zeigt den Import.
    /// </summary>
    public class HauptFenster : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuItemTabellen;
        private ToolStripMenuItem menuItemBerichte;
        private ToolStripMenuItem menuItemDatenbank;
        private UCIxsariaImport ucImport;

        public HauptFenster()
        {
            InitializeComponent();
            LoginForm login = LoginForm.Instance;
            this.Text = Application.ProductName + " - " + login.GetVorname + " " + login.GetNachname;
        }

        private void menuItemTabellen_Click(object sender, EventArgs e)
        {
            new FormDatabaseTable().Show();
        }

        private void menuItemBerichte_Click(object sender, EventArgs e)
        {
            new FormReport().Show();
        }

        private void menuItemDatenbank_Click(object sender, EventArgs e)
        {
            using (DatabaseConfigForm dbConfig = new DatabaseConfigForm())
                dbConfig.ShowDialog();
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.menuItemTabellen = new ToolStripMenuItem();
            this.menuItemBerichte = new ToolStripMenuItem();
            this.menuItemDatenbank = new ToolStripMenuItem();
            this.ucImport = new UCIxsariaImport();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuItemTabellen, this.menuItemBerichte, this.menuItemDatenbank });
            this.menuStrip.Name = "menuStrip";
            this.menuItemTabellen.Name = "menuItemTabellen";
            this.menuItemTabellen.Text = "Tabellen";
            this.menuItemTabellen.Click += new EventHandler(this.menuItemTabellen_Click);
            this.menuItemBerichte.Name = "menuItemBerichte";
            this.menuItemBerichte.Text = "Berichte";
            this.menuItemBerichte.Click += new EventHandler(this.menuItemBerichte_Click);
            this.menuItemDatenbank.Name = "menuItemDatenbank";
            this.menuItemDatenbank.Text = "Datenbank";
            this.menuItemDatenbank.Click += new EventHandler(this.menuItemDatenbank_Click);
            this.ucImport.Dock = DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(842, 489);
            this.Controls.Add(this.ucImport);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "HauptFenster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
