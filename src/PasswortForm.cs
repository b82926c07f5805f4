using System;
using System.Windows.Forms;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Dialog zur Eingabe eines neuen Passworts (aus dem Anmeldefenster).
    /// </summary>
    public class PasswortForm : Form
    {
        public delegate void TextChangedHandler(string message);
        public event TextChangedHandler OnMessage;

        private Label labelPasswort;
        private TextBox tbNeuesPasswort;
        private Button buttonOk;

        public PasswortForm()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (OnMessage != null)
                OnMessage(tbNeuesPasswort.Text);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelPasswort = new Label();
            this.tbNeuesPasswort = new TextBox();
            this.buttonOk = new Button();
            this.SuspendLayout();
            this.labelPasswort.Location = new System.Drawing.Point(16, 16);
            this.labelPasswort.Size = new System.Drawing.Size(200, 20);
            this.labelPasswort.Text = "Neues Passwort:";
            this.tbNeuesPasswort.Location = new System.Drawing.Point(16, 40);
            this.tbNeuesPasswort.MaxLength = 25;
            this.tbNeuesPasswort.Name = "tbNeuesPasswort";
            this.tbNeuesPasswort.PasswordChar = '*';
            this.tbNeuesPasswort.Size = new System.Drawing.Size(200, 20);
            this.buttonOk.Location = new System.Drawing.Point(140, 72);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(76, 28);
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.AcceptButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(236, 112);
            this.Controls.Add(this.labelPasswort);
            this.Controls.Add(this.tbNeuesPasswort);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Passwort ändern";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
