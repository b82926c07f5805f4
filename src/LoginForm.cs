/*
 * Login dialog that checks a member number and password against the member table and keeps the
 * result for the rest of the program to read. One form exists per process through the Instance
 * property. Callers show it, then read GetLogedIn, GetAbbruch, GetPermission and the member fields
 * after it closes. updateMitglied does the lookup and fills the shared fields, and both the login
 * button and the password-change path call it first. Status messages from ConnectionSettings reach
 * the status strip through a listener registered in the constructor.
 */
using com.talvitra.logger;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using de.talvitra.ixsaria.GarroRix.Properties;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Version 1.0.0
    /// </summary>
    public class LoginForm : Form
    {
        /// <summary>
        /// Logger
        /// </summary>
        private Logger logger = Logger.Instance;
		
		/// <summary>
		/// Rechte
		/// </summary>
		public enum PERMISSION
		{
			/// <summary>
			/// Keine
			/// </summary>
			NO,
			/// <summary>
			/// Benutzer
			/// </summary>
			USER,
			/// <summary>
			/// Administrator
			/// </summary>
			ADMIN,
			/// <summary>
			/// General
			/// </summary>
			GENERALE,
		};
		
		/// <summary>
		/// Raw permission text from the member row; GetPermission maps it to the enum, and
		/// GetPermissionAsString returns it unchanged.
		/// </summary>
		private String sPermission = String.Empty;
		
		/// <summary>
		/// Übergibt die Berechtigung
		/// </summary>
		public PERMISSION GetPermission 
		{
				get 
				{
						// The checks run in the order general, administrator, user. Text matching
						// none of the resource strings yields NO, and each comparison is ordinal
						// and case-sensitive.
						if(sPermission.Equals(Resources.Database_Generale))
								return PERMISSION.GENERALE;
						if(sPermission.Equals(Resources.Database_Administrator))
								return PERMISSION.ADMIN;
						if(sPermission.Equals(Resources.Database_Benutzer))
								return PERMISSION.USER;
						return PERMISSION.NO;
				}
		}

		/// <summary>
        /// Übergibt die Berechtigung als String
        /// </summary>
		public String GetPermissionAsString 
		{
				get 
				{
						return sPermission;
				}
		}
		
		/// <summary>
		/// Übergibt des Aktiv-Status
		/// </summary>
		public String GetAktiv
		{
				get 
				{
						return sAktiv;
				}
		}
		
		/// <summary>
		/// Übergibt Abbruch
		/// </summary>
		public bool GetAbbruch 
		{
				get 
				{
						return abort;
				}
		}
		/// <summary>
		/// Übergibt die Sperrdauer
		/// </summary>
		public String GetDelayDays
		{
				get 
				{
						return sDelayDays;
				}
		}

		/// <summary>
		/// Written by updateMitglied only when the password matches, so after a failed attempt they
		/// still hold earlier values or the empty text set by Load.
		/// </summary>
		private String sNachname = String.Empty;
		private String sVorname = String.Empty;
		private String sAktiv = String.Empty;
		private String sDelayDays = String.Empty;
        
		/// <summary>
		/// Nachname
		/// </summary>
        public String GetNachname
        {
            get
            {
                return sNachname;
            }
        }

		/// <summary>
		/// Vorname
		/// </summary>
        public String GetVorname
        {
            get
            {
                return sVorname;
            }
        }

		/// <summary>
		/// Copied from the text box, not from the row, and only by updateMitglied; the
		/// password-change path does not set it.
		/// </summary>
		private String sMitgliedNummer = String.Empty;
		/// <summary>
		/// Mitgliedsnummer
		/// </summary>
        public String GetMitgliedNummer
        {
            get
            {
                return sMitgliedNummer;
            }
        }
		
		/// <summary>
        /// Übergibt den Anmeldestatus
        /// </summary>
		public bool GetLogedIn 
		{
				get 
				{
						return isLogedIn;
				}
		}

		/// <summary>
		/// ConnectionSettings singleton; the form registers as its message listener in the
		/// constructor and removes itself in the finalizer.
		/// </summary>
		private ConnectionSettings ud;
		Database tblDB;
        TbMitglieder tblMitglieder;
        DataSet myDataSet;
		/// <summary>
		/// Set only by the cancel button; it lets the caller tell a cancelled dialog from one
		/// closed after a login attempt.
		/// </summary>
		bool abort = false;
		bool isLogedIn = false;
        /// <summary>
        /// Records whether a key has been pressed in the password box since Load, so the
        /// password-change button is revealed only once.
        /// </summary>
        bool alLoginbedienermal = false;

        /// <summary>
        /// Private so that Instance is the only way to create the form.
        /// </summary>
        private LoginForm()
        {
            InitializeComponent();
            this.Text = Resources.Database_ProgrammName +
                "  " + Resources.Database_Anmelden;

			ud = ConnectionSettings.GetInstance();
			ud.AddMessageListener(new ConnectionSettings.MessageHandler(Logger_OnMessage));
			
			tblDB = new Database();
            tblMitglieder = new TbMitglieder();
        }
		
		/// <summary>
		/// Singleton Logic
		/// </summary>
		private static volatile LoginForm instance = null;
		private static readonly System.Object lockThis = new System.Object();
		/// <summary>
		/// Singleton
		/// </summary>
		public static LoginForm Instance
		{
			get 
			{
				// Double-checked locking. The unlocked null test skips the lock once the form
				// exists, and the second test inside the lock stops two threads that both saw null
				// from creating two forms. The volatile field makes the finished reference visible
				// to other threads.
				if (instance == null) 
				{
						lock(lockThis)
						{
							if (instance == null) 
							{
									instance = new LoginForm();
							}
						}
				}
				return instance;
			}
		}
		
        /// <summary>
        /// Passes a delegate with the same target and method as the one registered in the
        /// constructor; .NET delegates with equal target and method compare equal.
        /// </summary>
        ~LoginForm()
        {
			if(ud != null)
				ud.RemoveMessageListener(new ConnectionSettings.MessageHandler(Logger_OnMessage));
        }
		
		/// <summary>
		/// Opens the new-password dialog modally: ShowDialog blocks until it closes, and the
		/// handler is attached only for that time. newPasswort is cleared first, so a dialog closed
		/// without sending a message leaves it empty.
		/// </summary>
		private void NeuesPasswortAbfragen()
		{
				newPasswort = String.Empty;
				
				PasswortForm nP = new PasswortForm();
				nP.OnMessage += new PasswortForm.TextChangedHandler(LoginForm_OnMessage);
				nP.ShowDialog();
				nP.OnMessage -= new PasswortForm.TextChangedHandler(LoginForm_OnMessage);
				nP.Dispose();
		}
		String newPasswort = String.Empty;
		/// <summary>
		/// Receives the text the PasswortForm sends through its OnMessage event.
		/// </summary>
		private void LoginForm_OnMessage(String message)
		{
			newPasswort = message;
		}

		/// <summary>
		/// Prüft ob eine Zahl übergeben wurde
		/// Versucht in eine Zahl zu konvertieren.
		/// </summary>
		/// <returns></returns>
        private bool ConvertTextToInteger()
        {
            try
            {
                // Convert.ToInt32 throws on non-digit text or on values outside the Int32 range,
                // so "42" gives true while "12a" or "99999999999" give false. The parsed value
                // itself is discarded.
                Convert.ToInt32(tbMitgliedernummer.Text);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// Zeigt die Nachricht in der Statuszeile an
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="message"></param>
        private void Logger_OnMessage(object sender, string message)
        {
            // This two-argument overload is the one wrapped in ConnectionSettings.MessageHandler
            // in the constructor.
            setStatusInfo(message);
        }
		
		/// <summary>
		/// Zeigt die Nachricht in der Statuszeile an
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="message"></param>
		/// <param name="state"></param>
        private void Logger_OnMessage(object sender, string message, Logger.STATE state)
        {
            // The state is ignored; every message goes to the status line the same way.
            setStatusInfo(message);
        }

		/// <summary>
		/// Starte das Formular zur Konfiguration der Datenbank
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void menuItemDatenbankKonfig_Click(object sender, EventArgs e)
        {
            // The dialog is disposed explicitly because a form shown with ShowDialog is only
            // hidden when it closes.
            DatabaseConfigForm dbConfig = new DatabaseConfigForm();
            dbConfig.ShowDialog();
            dbConfig.Dispose();
        }

		/// <summary>
		/// Ändert das Passwort des angemeldeten Mitglieds
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void ButtonPasswortAendern_Click(object sender, EventArgs e)
        {
				// First verifies the typed number and password and loads the member fields; only a
				// successful check lets the user choose a new password.
				updateMitglied(true);
				if(this.isLogedIn == false)
				{
						MessageBox.Show(Resources.Database_Nichtangemeldet,
							Resources.Database_Error,
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
						return;
				}
				else
				{
						NeuesPasswortAbfragen();
						// Ohne neues Passwort geschlossen: das alte bleibt
						if (newPasswort == String.Empty)
								return;
				}
			
            // The member row is read again and the typed password rechecked before the new one is
            // written.
            this.isLogedIn = false;
            myDataSet = new DataSet(tblMitglieder.GetDataSetName);
            if (!tblMitglieder.SelectMitgliederByID(myDataSet, tbMitgliedernummer.Text))
            {
                return;
            }

            
            if (myDataSet.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(Resources.Database_Nichtangemeldet,
                    Resources.Database_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                logger.LogMessage(this, Logger.STATE.INFO, Resources.Database_LogerError, Resources.Database_Nichtangemeldet);
                return;
            }
			DataTable dt = myDataSet.Tables[0];
			
			if (dt.Rows[0][Resources.Database_TabelSpaltePasswort].ToString().Equals(
				tbPasswort.Text))
			{
				sPermission = dt.Rows[0][Resources.Database_TabelSpalteBerechtigung].ToString();
				sAktiv = dt.Rows[0][Resources.Database_TabelSpalteAktiv].ToString();
				sNachname = dt.Rows[0][Resources.Database_SpalteNachnameA].ToString();
				sVorname = dt.Rows[0][Resources.Database_TabelSpalteVorname].ToString();
				isLogedIn = true;
            	// The member number passed on comes from the row's number column, not from the
            	// text box. On success the new password replaces the typed one in the box, so the
            	// box matches what is stored.
            	if (tblMitglieder.ChangePasswort(dt.Rows[0][Resources.Database_TabelSpalteNummer].ToString(),
            	    newPasswort))
            	{
            	    tbPasswort.Text = newPasswort;
                    MessageBox.Show(Resources.Database_ChangePasswortSucess,
                        Resources.Database_Message,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
					logger.LogMessage(this, Logger.STATE.INFO, Resources.Database_LogerOk, Resources.Database_ChangePasswortSucess);
            	    // Closing here leaves isLogedIn true, so the caller sees a logged-in member
            	    // after a password change.
            	    this.Close();
            	    return;
            	}
            	MessageBox.Show(Resources.Database_ChangePasswortFail,
            	          Resources.Database_ChangePasswortFail,
            	          MessageBoxButtons.OK,
            	          MessageBoxIcon.Hand);
            	logger.LogMessage(this, Logger.STATE.ERROR, Resources.Database_ChangePasswortFail, Resources.Database_ChangePasswortFail);
				return;
			}
			
			// Reached when the stored password differs from the typed one.
			MessageBox.Show(Resources.Database_Nichtangemeldet,
				Resources.Database_Notify,
				MessageBoxButtons.OK,
				MessageBoxIcon.Hand);
			
			logger.LogMessage(this, Logger.STATE.ERROR, Resources.Database_PasswordInError, Resources.Database_MembernoNot);
        }

		/// <summary>
		/// Meldet das Mitglied an und schließt das Fenster
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void buttonAnmelden_Click(object sender, EventArgs e)
        {
				// The form closes whether or not the check succeeded; the caller tells the cases
				// apart through GetLogedIn and GetAbbruch.
				updateMitglied(true);
				this.Close();
        }

		/// <summary>
		/// Bricht die Anmeldung ab
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonLoginAbbrechen_Click(object sender, EventArgs e)
		{
				// The caller reads this flag through GetAbbruch.
				this.abort = true;
				this.Close();
		}

		/// <summary>
		/// showMessage controls only the message boxes; the error is logged either way.
		/// </summary>
		private void updateMitglied(bool showMessage)
		{
			// Cleared first so that any early return below leaves the form logged out.
			this.isLogedIn = false;
			myDataSet = new DataSet(tblMitglieder.GetDataSetName);
			// When both boxes still hold the default resource texts, nothing is looked up and no
			// message is shown.
			if(tbMitgliedernummer.Text.Equals(Resources.Database_Textbox) && tbPasswort.Text.Equals(Resources.Database_defaultPassword)) return;
			// A false result from the lookup ends the method without a message, leaving isLogedIn
			// false.
			if (tblMitglieder.SelectMitgliederByID(myDataSet, tbMitgliedernummer.Text))
			{
			    if (myDataSet.Tables[0].Rows.Count == 0)
			    {
			    	if (showMessage)
			    		MessageBox.Show(Resources.Database_Nichtangemeldet,
			    		        Resources.Database_Error,
			    		        MessageBoxButtons.OK);
			        logger.LogMessage(this, Logger.STATE.ERROR, Resources.Database_MembernoNew, Resources.Database_MembernoNot);
			        return;
			    }
			    DataTable dt = myDataSet.Tables[0];
			
			    // Only the first returned row is used, and the comparison is exact and
			    // case-sensitive.
			    if (dt.Rows[0][Resources.Database_TabelSpaltePasswort].ToString().Equals(
			        tbPasswort.Text))
			    {
			        sPermission = dt.Rows[0][Resources.Database_TabelSpalteBerechtigung].ToString();
			        sAktiv = dt.Rows[0][Resources.Database_TabelSpalteAktiv].ToString();
			        sNachname = dt.Rows[0][Resources.Database_SpalteNachnameA].ToString();
			        sVorname = dt.Rows[0][Resources.Database_TabelSpalteVorname].ToString();
					sMitgliedNummer = tbMitgliedernummer.Text;
                    // Kept as text; GetDelayDays returns it without parsing.
                    sDelayDays = dt.Rows[0][Resources.Database_SpalteLoginTages].ToString();
			        isLogedIn = true;
					return;
			    }
				if (showMessage)
					MessageBox.Show(Resources.Database_Nichtangemeldet,
				                Resources.Database_Error,
				                MessageBoxButtons.OK);
			    logger.LogMessage(this, Logger.STATE.ERROR, Resources.Database_PasswordNew, Resources.Database_MembernoNot);
			}
		}
		
		
		/// <summary>
		/// Setze die Beschreibung der Aktionen desBenutzers
		/// </summary>
		/// <param name="msg"></param>
        private void setStatusInfo(string msg)
        {
            // Resuming and re-running layout on the strip and the form makes the new text show at
            // once.
            statusLabelInfo.Text = msg;
            status.ResumeLayout(false);
            status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		/// <summary>
		/// Generiert das Fenster
		/// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
			this.groupBoxBenutzer = new System.Windows.Forms.GroupBox();
			this.passwortChange = new System.Windows.Forms.Button();
			this.buttonLoginAbbrechen = new System.Windows.Forms.Button();
			this.buttonAnmelden = new System.Windows.Forms.Button();
			this.tbPasswort = new System.Windows.Forms.TextBox();
			this.tbMitgliedernummer = new System.Windows.Forms.TextBox();
			this.labelPasswort = new System.Windows.Forms.Label();
			this.labelMitgliedernummer = new System.Windows.Forms.Label();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.menuItemDatenbankKonfig = new System.Windows.Forms.ToolStripMenuItem();
			this.status = new System.Windows.Forms.StatusStrip();
			this.statusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBoxBenutzer.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.status.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxBenutzer
			// 
			this.groupBoxBenutzer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxBenutzer.BackColor = System.Drawing.Color.PowderBlue;
			this.groupBoxBenutzer.Controls.Add(this.passwortChange);
			this.groupBoxBenutzer.Controls.Add(this.buttonLoginAbbrechen);
			this.groupBoxBenutzer.Controls.Add(this.buttonAnmelden);
			this.groupBoxBenutzer.Controls.Add(this.tbPasswort);
			this.groupBoxBenutzer.Controls.Add(this.tbMitgliedernummer);
			this.groupBoxBenutzer.Controls.Add(this.labelPasswort);
			this.groupBoxBenutzer.Controls.Add(this.labelMitgliedernummer);
			this.groupBoxBenutzer.Location = new System.Drawing.Point(0, 27);
			this.groupBoxBenutzer.Name = "groupBoxBenutzer";
			this.groupBoxBenutzer.Size = new System.Drawing.Size(354, 200);
			this.groupBoxBenutzer.TabIndex = 1;
			this.groupBoxBenutzer.TabStop = false;
			// 
			// passwortChange
			// 
			this.passwortChange.BackColor = System.Drawing.Color.Azure;
			this.passwortChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.passwortChange.Location = new System.Drawing.Point(200, 90);
			this.passwortChange.Name = "passwortChange";
			this.passwortChange.Size = new System.Drawing.Size(136, 34);
			this.passwortChange.TabIndex = 4;
			this.passwortChange.Text = "Passwort ändern";
			this.passwortChange.UseVisualStyleBackColor = false;
			this.passwortChange.Visible = false;
			this.passwortChange.Click += new System.EventHandler(this.ButtonPasswortAendern_Click);
			// 
			// buttonLoginAbbrechen
			// 
			this.buttonLoginAbbrechen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.buttonLoginAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonLoginAbbrechen.Image = ((System.Drawing.Image)(ButtonImages.GetCancelImage()));
			this.buttonLoginAbbrechen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLoginAbbrechen.Location = new System.Drawing.Point(16, 149);
			this.buttonLoginAbbrechen.Name = "buttonLoginAbbrechen";
			this.buttonLoginAbbrechen.Size = new System.Drawing.Size(96, 34);
			this.buttonLoginAbbrechen.TabIndex = 3;
			this.buttonLoginAbbrechen.Text = "Abbrechen";
			this.buttonLoginAbbrechen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonLoginAbbrechen.UseVisualStyleBackColor = false;
			this.buttonLoginAbbrechen.Click += new System.EventHandler(this.buttonLoginAbbrechen_Click);
			// 
			// buttonAnmelden
			// 
			this.buttonAnmelden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.buttonAnmelden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonAnmelden.Image = ((System.Drawing.Image)(ButtonImages.GetLoginImage()));
			this.buttonAnmelden.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAnmelden.Location = new System.Drawing.Point(240, 149);
			this.buttonAnmelden.Name = "buttonAnmelden";
			this.buttonAnmelden.Size = new System.Drawing.Size(96, 34);
			this.buttonAnmelden.TabIndex = 2;
			this.buttonAnmelden.Text = "Anmelden";
			this.buttonAnmelden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAnmelden.UseVisualStyleBackColor = false;
			this.buttonAnmelden.Click += new System.EventHandler(this.buttonAnmelden_Click);
			// 
			// tbPasswort
			// 
			this.tbPasswort.Location = new System.Drawing.Point(16, 104);
			this.tbPasswort.MaxLength = 25;
			this.tbPasswort.Name = "tbPasswort";
			this.tbPasswort.PasswordChar = '*';
			this.tbPasswort.Size = new System.Drawing.Size(148, 20);
			this.tbPasswort.TabIndex = 1;
			this.tbPasswort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPasswort_KeyDown);
			// 
			// tbMitgliedernummer
			// 
			this.tbMitgliedernummer.Location = new System.Drawing.Point(16, 48);
			this.tbMitgliedernummer.MaxLength = 25;
			this.tbMitgliedernummer.Name = "tbMitgliedernummer";
			this.tbMitgliedernummer.Size = new System.Drawing.Size(148, 20);
			this.tbMitgliedernummer.TabIndex = 0;
			this.tbMitgliedernummer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMitgliedernummer_KeyDown);
			// 
			// labelPasswort
			// 
			this.labelPasswort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelPasswort.Location = new System.Drawing.Point(16, 80);
			this.labelPasswort.Name = "labelPasswort";
			this.labelPasswort.Size = new System.Drawing.Size(100, 23);
			this.labelPasswort.TabIndex = 7;
			this.labelPasswort.Text = "Passwort:";
			this.labelPasswort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMitgliedernummer
			// 
			this.labelMitgliedernummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelMitgliedernummer.Location = new System.Drawing.Point(16, 23);
			this.labelMitgliedernummer.Name = "labelMitgliedernummer";
			this.labelMitgliedernummer.Size = new System.Drawing.Size(100, 23);
			this.labelMitgliedernummer.TabIndex = 10;
			this.labelMitgliedernummer.Text = "Mitgliedernummer";
			this.labelMitgliedernummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDatenbankKonfig});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(355, 24);
			this.menuStrip.TabIndex = 2;
			this.menuStrip.Text = "menuStrip1";
			// 
			// menuItemDatenbankKonfig
			// 
			this.menuItemDatenbankKonfig.Name = "menuItemDatenbankKonfig";
			this.menuItemDatenbankKonfig.Size = new System.Drawing.Size(76, 20);
			this.menuItemDatenbankKonfig.Text = "Datenbank";
			this.menuItemDatenbankKonfig.Visible = false;
			this.menuItemDatenbankKonfig.Click += new System.EventHandler(this.menuItemDatenbankKonfig_Click);
			// 
			// status
			// 
			this.status.BackColor = System.Drawing.Color.MediumTurquoise;
			this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelInfo});
			this.status.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.status.Location = new System.Drawing.Point(0, 238);
			this.status.MaximumSize = new System.Drawing.Size(355, 22);
			this.status.MinimumSize = new System.Drawing.Size(355, 22);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(355, 22);
			this.status.TabIndex = 0;
			this.status.Text = "Message";
			// 
			// statusLabelInfo
			// 
			this.statusLabelInfo.Name = "statusLabelInfo";
			this.statusLabelInfo.Size = new System.Drawing.Size(0, 17);
			// 
			// LoginForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(227)))), ((int)(((byte)(236)))));
			this.ClientSize = new System.Drawing.Size(355, 260);
			this.Controls.Add(this.status);
			this.Controls.Add(this.groupBoxBenutzer);
			this.Controls.Add(this.menuStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(361, 288);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(361, 288);
			this.Name = "LoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LoginForm";
			this.Load += new System.EventHandler(this.LoginForm_Load);
			this.groupBoxBenutzer.ResumeLayout(false);
			this.groupBoxBenutzer.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.status.ResumeLayout(false);
			this.status.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxBenutzer;
        /// <summary>
        /// Hidden at design time and again on Load; tbPasswort_KeyDown shows it on the first key
        /// pressed in the password box.
        /// </summary>
        private System.Windows.Forms.Button passwortChange;
        private System.Windows.Forms.Button buttonLoginAbbrechen;
        private System.Windows.Forms.Button buttonAnmelden;
        private System.Windows.Forms.TextBox tbPasswort;
        private System.Windows.Forms.TextBox tbMitgliedernummer;
        private System.Windows.Forms.Label labelPasswort;
        private System.Windows.Forms.Label labelMitgliedernummer;
        private System.Windows.Forms.MenuStrip menuStrip;
        /// <summary>
        /// Hidden at design time; when visible, it opens the database configuration dialog.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemDatenbankKonfig;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelInfo;

        /// <summary>
        /// Resets the login state, the text boxes and the member fields so the dialog starts empty.
        /// The status line then shows the ready text followed by the server name from
        /// ConnectionSettings.
        /// </summary>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            passwortChange.Visible = false;
            setStatusInfo(Resources.Database_StatusReady);

            this.isLogedIn = false;
            alLoginbedienermal = false;
            this.tbPasswort.Text = String.Empty;
            this.tbMitgliedernummer.Text = String.Empty;
            sPermission = String.Empty;
			sAktiv = String.Empty;
			sNachname = String.Empty;
			sVorname = String.Empty;
			newPasswort = String.Empty;

            ConnectionSettings ud = ConnectionSettings.GetInstance();

            setStatusInfo(Resources.Database_StatusReady + ud.GetServer());
        }

        private void tbMitgliedernummer_KeyDown(object sender, KeyEventArgs e)
        {
            // Comparing the key names gives the same result as comparing e.KeyCode with
            // Keys.Return.
            if (e.KeyCode.ToString() ==
				Keys.Return.ToString())
            {
                // Enter moves from the member number to the password field and marks the key as
                // handled.
                tbPasswort.Focus();
				e.Handled = true;
            }
        }

        private void tbPasswort_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() ==
				Keys.Return.ToString())
            {
                e.Handled = true;
                // Enter in the password box acts like the login button, which also closes the
                // form.
                buttonAnmelden_Click(sender, new EventArgs());
            }

            // Any key, Enter included, reveals the password-change button the first time.
            if (!alLoginbedienermal)
            {
                this.passwortChange.Visible = true;
                alLoginbedienermal = true;
            }
        }
    }
}
