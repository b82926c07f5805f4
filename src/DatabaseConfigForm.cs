/*
 * A Windows Forms dialog for editing database connection settings held by the ConnectionSettings
 * singleton. The form registers itself with that singleton as a message listener, so the
 * singleton's messages appear as colored lines in a read-only rich text box. Dispose and the
 * finalizer remove that listener again. On load it selects the first database type and fills the
 * fields from LoadSettings. OK copies the fields back, validates and saves them, and Test creates
 * a Database and reports whether it can connect. Messages raised on other threads are passed to
 * the UI thread through BeginInvoke before they touch the text box.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using en = global::de.talvitra.ixsaria.enums;
using Logger = com.talvitra.logger.Logger;

namespace de.talvitra.ixsaria.GarroRix
{
    public class DatabaseConfigForm : Form
	{
		#region Constructor and Destructor
		public DatabaseConfigForm()
		{
			// The listener is added before InitializeComponent creates the controls, so a message
			// that arrives this early finds rtbMessageField null and is dropped by the handler's
			// null check.
			m_AppConfig = ConnectionSettings.GetInstance();
			m_AppConfig.AddMessageListener(AppConfig_ConfigValueChange);
			InitializeComponent();
			// This must come after InitializeComponent, which sets Text to the designer name and
			// would otherwise overwrite the caption.
			Text		= Properties.Settings.Default.AppInfo;
		}

		/// <summary>
		/// Disposes the designer-created components and detaches the message listener, so the
		/// settings singleton no longer holds this form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing && m_AppConfig != null)
			{
				m_AppConfig.RemoveMessageListener(AppConfig_ConfigValueChange);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Also removes the listener if the form is finalized without Dispose(true) having run.
		/// </summary>
		~DatabaseConfigForm()
		{
			if (m_AppConfig != null)
			{
				m_AppConfig.RemoveMessageListener(AppConfig_ConfigValueChange);
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseConfigForm));
            this.grp_Login = new System.Windows.Forms.GroupBox();
            this.picProductLogo = new System.Windows.Forms.PictureBox();
            this.cbDatabaseTyp = new System.Windows.Forms.ComboBox();
            this.cbbSetToDefault = new System.Windows.Forms.Button();
            this.txt_Server = new System.Windows.Forms.TextBox();
            this.lbl_Server = new System.Windows.Forms.Label();
            this.txt_DB = new System.Windows.Forms.TextBox();
            this.lbl_DB = new System.Windows.Forms.Label();
            this.cbbLoginOk = new System.Windows.Forms.Button();
            this.grp_Message = new System.Windows.Forms.GroupBox();
            this.rtbMessageField = new System.Windows.Forms.RichTextBox();
            this.lbl_DatabaseType = new System.Windows.Forms.Label();
            this.cbbCancel = new System.Windows.Forms.Button();
            this.cbbDatabaseConnectionTest = new System.Windows.Forms.Button();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.txt_Login = new System.Windows.Forms.TextBox();
            this.lbl_Login = new System.Windows.Forms.Label();
            this.grp_Login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProductLogo)).BeginInit();
            this.grp_Message.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_Login
            // 
            this.grp_Login.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(227)))), ((int)(((byte)(236)))));
            this.grp_Login.Controls.Add(this.picProductLogo);
            this.grp_Login.Controls.Add(this.cbDatabaseTyp);
            this.grp_Login.Controls.Add(this.cbbSetToDefault);
            this.grp_Login.Controls.Add(this.txt_Server);
            this.grp_Login.Controls.Add(this.lbl_Server);
            this.grp_Login.Controls.Add(this.txt_DB);
            this.grp_Login.Controls.Add(this.lbl_DB);
            this.grp_Login.Controls.Add(this.cbbLoginOk);
            this.grp_Login.Controls.Add(this.grp_Message);
            this.grp_Login.Controls.Add(this.lbl_DatabaseType);
            this.grp_Login.Controls.Add(this.cbbCancel);
            this.grp_Login.Controls.Add(this.cbbDatabaseConnectionTest);
            this.grp_Login.Controls.Add(this.txt_Password);
            this.grp_Login.Controls.Add(this.lbl_Password);
            this.grp_Login.Controls.Add(this.txt_Login);
            this.grp_Login.Controls.Add(this.lbl_Login);
            this.grp_Login.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_Login.Location = new System.Drawing.Point(0, 0);
            this.grp_Login.Name = "grp_Login";
            this.grp_Login.Size = new System.Drawing.Size(765, 334);
            this.grp_Login.TabIndex = 1;
            this.grp_Login.TabStop = false;
            // 
            // picProductLogo
            // 
            this.picProductLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picProductLogo.BackgroundImage")));
            this.picProductLogo.Location = new System.Drawing.Point(135, 12);
            this.picProductLogo.Name = "picProductLogo";
            this.picProductLogo.Size = new System.Drawing.Size(127, 72);
            this.picProductLogo.TabIndex = 44;
            this.picProductLogo.TabStop = false;
            // 
            // cbDatabaseTyp
            // 
            this.cbDatabaseTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatabaseTyp.FormattingEnabled = true;
            this.cbDatabaseTyp.Items.AddRange(new object[] {
            "FIREBIRD",
            "MYSQL",
            "MSSQL",
            "ORACLE"});
            this.cbDatabaseTyp.Location = new System.Drawing.Point(135, 222);
            this.cbDatabaseTyp.MaxDropDownItems = 4;
            this.cbDatabaseTyp.Name = "cbDatabaseTyp";
            this.cbDatabaseTyp.Size = new System.Drawing.Size(85, 21);
            this.cbDatabaseTyp.TabIndex = 4;
            this.cbDatabaseTyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDatabaseTyp_KeyDown);
            // 
            // cbbSetToDefault
            // 
            this.cbbSetToDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cbbSetToDefault.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbSetToDefault.Image = global::de.talvitra.ixsaria.GarroRix.Properties.Resources.Set2DefImage16;
            this.cbbSetToDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbbSetToDefault.Location = new System.Drawing.Point(18, 274);
            this.cbbSetToDefault.Name = "cbbSetToDefault";
            this.cbbSetToDefault.Size = new System.Drawing.Size(108, 43);
            this.cbbSetToDefault.TabIndex = 7;
            this.cbbSetToDefault.Text = "Auf Defaults setzen";
            this.cbbSetToDefault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbbSetToDefault.UseVisualStyleBackColor = false;
            this.cbbSetToDefault.Click += new System.EventHandler(this.cbbSetDefaults_Click);
            // 
            // txt_Server
            // 
            this.txt_Server.Location = new System.Drawing.Point(136, 132);
            this.txt_Server.MaxLength = 40;
            this.txt_Server.Name = "txt_Server";
            this.txt_Server.Size = new System.Drawing.Size(126, 20);
            this.txt_Server.TabIndex = 1;
            this.txt_Server.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txServer_KeyDown);
            // 
            // lbl_Server
            // 
            this.lbl_Server.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server.Location = new System.Drawing.Point(16, 134);
            this.lbl_Server.Name = "lbl_Server";
            this.lbl_Server.Size = new System.Drawing.Size(112, 16);
            this.lbl_Server.TabIndex = 43;
            this.lbl_Server.Text = "Server";
            this.lbl_Server.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_DB
            // 
            this.txt_DB.Location = new System.Drawing.Point(136, 100);
            this.txt_DB.MaxLength = 40;
            this.txt_DB.Name = "txt_DB";
            this.txt_DB.Size = new System.Drawing.Size(126, 20);
            this.txt_DB.TabIndex = 0;
            this.txt_DB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDatabasePath_KeyDown);
            // 
            // lbl_DB
            // 
            this.lbl_DB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DB.Location = new System.Drawing.Point(16, 102);
            this.lbl_DB.Name = "lbl_DB";
            this.lbl_DB.Size = new System.Drawing.Size(112, 16);
            this.lbl_DB.TabIndex = 41;
            this.lbl_DB.Text = "Datenbankname";
            this.lbl_DB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbbLoginOk
            // 
            this.cbbLoginOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbbLoginOk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbLoginOk.Image = global::de.talvitra.ixsaria.GarroRix.Properties.Resources.FileClose24;
            this.cbbLoginOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbbLoginOk.Location = new System.Drawing.Point(645, 274);
            this.cbbLoginOk.Name = "cbbLoginOk";
            this.cbbLoginOk.Size = new System.Drawing.Size(108, 43);
            this.cbbLoginOk.TabIndex = 5;
            this.cbbLoginOk.Text = "OK";
            this.cbbLoginOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbbLoginOk.UseVisualStyleBackColor = false;
            this.cbbLoginOk.Click += new System.EventHandler(this.cbbLoginOk_Click);
            // 
            // grp_Message
            // 
            this.grp_Message.Controls.Add(this.rtbMessageField);
            this.grp_Message.Location = new System.Drawing.Point(280, 14);
            this.grp_Message.Name = "grp_Message";
            this.grp_Message.Size = new System.Drawing.Size(473, 235);
            this.grp_Message.TabIndex = 34;
            this.grp_Message.TabStop = false;
            // 
            // rtbMessageField
            // 
            this.rtbMessageField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbMessageField.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rtbMessageField.Location = new System.Drawing.Point(8, 16);
            this.rtbMessageField.MaxLength = 500;
            this.rtbMessageField.Name = "rtbMessageField";
            this.rtbMessageField.ReadOnly = true;
            this.rtbMessageField.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtbMessageField.Size = new System.Drawing.Size(457, 213);
            this.rtbMessageField.TabIndex = 0;
            this.rtbMessageField.TabStop = false;
            this.rtbMessageField.Text = "";
            this.rtbMessageField.DoubleClick += new System.EventHandler(this.rtbMessageField_DoubleClick);
            // 
            // lbl_DatabaseType
            // 
            this.lbl_DatabaseType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DatabaseType.Location = new System.Drawing.Point(16, 227);
            this.lbl_DatabaseType.Name = "lbl_DatabaseType";
            this.lbl_DatabaseType.Size = new System.Drawing.Size(112, 16);
            this.lbl_DatabaseType.TabIndex = 33;
            this.lbl_DatabaseType.Text = "Datenbanktyp";
            this.lbl_DatabaseType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbbCancel
            // 
            this.cbbCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.cbbCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbCancel.Image = global::de.talvitra.ixsaria.GarroRix.Properties.Resources.FileNoImage24;
            this.cbbCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbbCancel.Location = new System.Drawing.Point(280, 274);
            this.cbbCancel.Name = "cbbCancel";
            this.cbbCancel.Size = new System.Drawing.Size(108, 43);
            this.cbbCancel.TabIndex = 8;
            this.cbbCancel.Text = "Abbruch";
            this.cbbCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbbCancel.UseVisualStyleBackColor = false;
            this.cbbCancel.Click += new System.EventHandler(this.cbbCancel_Click);
            // 
            // cbbDatabaseConnectionTest
            // 
            this.cbbDatabaseConnectionTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cbbDatabaseConnectionTest.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbDatabaseConnectionTest.Image = global::de.talvitra.ixsaria.GarroRix.Properties.Resources.UpDateImage24;
            this.cbbDatabaseConnectionTest.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbbDatabaseConnectionTest.Location = new System.Drawing.Point(154, 274);
            this.cbbDatabaseConnectionTest.Name = "cbbDatabaseConnectionTest";
            this.cbbDatabaseConnectionTest.Size = new System.Drawing.Size(108, 43);
            this.cbbDatabaseConnectionTest.TabIndex = 6;
            this.cbbDatabaseConnectionTest.Text = "Test";
            this.cbbDatabaseConnectionTest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbbDatabaseConnectionTest.UseVisualStyleBackColor = false;
            this.cbbDatabaseConnectionTest.Click += new System.EventHandler(this.cbbDatabaseConnectionTest_Click);
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(136, 195);
            this.txt_Password.MaxLength = 20;
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(126, 20);
            this.txt_Password.TabIndex = 3;
            this.txt_Password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassWord_KeyDown);
            // 
            // lbl_Password
            // 
            this.lbl_Password.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Password.Location = new System.Drawing.Point(16, 197);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(112, 16);
            this.lbl_Password.TabIndex = 31;
            this.lbl_Password.Text = "Passwort";
            this.lbl_Password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Login
            // 
            this.txt_Login.Location = new System.Drawing.Point(136, 161);
            this.txt_Login.MaxLength = 20;
            this.txt_Login.Name = "txt_Login";
            this.txt_Login.Size = new System.Drawing.Size(126, 20);
            this.txt_Login.TabIndex = 2;
            this.txt_Login.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserID_KeyDown);
            // 
            // lbl_Login
            // 
            this.lbl_Login.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Login.Location = new System.Drawing.Point(16, 163);
            this.lbl_Login.Name = "lbl_Login";
            this.lbl_Login.Size = new System.Drawing.Size(112, 16);
            this.lbl_Login.TabIndex = 30;
            this.lbl_Login.Text = "Benutzername";
            this.lbl_Login.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DatabaseConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CornflowerBlue;
            this.ClientSize = new System.Drawing.Size(765, 335);
            this.Controls.Add(this.grp_Login);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatabaseConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DatabaseConfigForm";
            this.Load += new System.EventHandler(this.DatabaseConfigForm_Load);
            this.grp_Login.ResumeLayout(false);
            this.grp_Login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProductLogo)).EndInit();
            this.grp_Message.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Windows Form controls
        private IContainer components = null;
		/// <summary>
		/// message groupbox.
		/// </summary>
        private GroupBox grp_Message;
		/// <summary>
		/// "all Login" groupbox.
		/// </summary>
        private GroupBox grp_Login;
		/// <summary>
		/// label "database type".
		/// </summary>
        private Label lbl_DatabaseType;
		/// <summary>
		/// OK button.
		/// </summary>
        private Button cbbLoginOk;
		/// <summary>
		/// Cancel button.
		/// </summary>
        private Button cbbCancel;
        private Button cbbDatabaseConnectionTest;
		/// <summary>
		/// showing messages richtextbox.
		/// </summary>
        private RichTextBox rtbMessageField;
		/// <summary>
		/// label "password".
		/// </summary>
        private Label lbl_Password;
        private Label lbl_DB;
        private TextBox txt_DB;

        /// <summary>
        /// label "login".
        /// </summary>
        private Label lbl_Login;
        /// <summary>
        /// password editbox.
        /// </summary>
        private TextBox txt_Password;
        /// <summary>
        /// login editbox.
        /// </summary>
        private TextBox txt_Login;
        /// <summary>
        /// set to defaults button.
        /// </summary>
        private Button cbbSetToDefault;
        /// <summary>
        /// server editbox.
        /// </summary>
        private TextBox txt_Server;
        /// <summary>
        /// server label.
        /// </summary>
        private Label lbl_Server;
        private ComboBox cbDatabaseTyp;
        private PictureBox picProductLogo;
		private ConnectionSettings		m_AppConfig = null;
		private Database		m_SourceDatabase = null;
		/// <summary>
		/// Logger singleton instance kept by the form.
		/// </summary>
		private Logger			m_Logger = Logger.Instance;


		#region private delegate for cross-thread message output
		/// <summary>
		/// Matches the signature of AppConfig_ConfigValueChange, so BeginInvoke can call it with a
		/// two-element object array holding the string and the style as an int.
		/// </summary>
		private delegate void LogDelegate(string s, int nMessageStyle);
		#endregion
		#endregion

		#region private methods
		/// <summary>
		/// Appends one message in the style chosen by nMessageStyle. A style with no case below
		/// adds nothing, but the form is still refreshed. Any exception is shown in a message box,
		/// not thrown to the caller.
		/// </summary>
		private void AppConfig_ConfigValueChange(string newValue, int nMessageStyle)
		{
			try
			{
				if( rtbMessageField!=null )
				{
					System.Drawing.Color selectionColor;
                    // Focusing and scrolling to the caret before appending keeps the newest text
                    // in view.
                    rtbMessageField.Focus();
                    rtbMessageField.ScrollToCaret();
					switch( (en.MessageStyle)nMessageStyle )
					{
						#region en.MessageStyle.ForeGroundMode_DarkRed
						case en.MessageStyle.ForeGroundMode_DarkRed:
							// The previous selection color is saved and restored so that text
							// appended later does not keep this color.
							selectionColor = rtbMessageField.SelectionColor;
							rtbMessageField.SelectionColor = System.Drawing.Color.DarkRed;
							rtbMessageField.AppendText( newValue );
							// In this style the line break comes after the text. The timestamp
							// style below puts it before the text instead.
							rtbMessageField.AppendText( "\r" );
							rtbMessageField.SelectionColor = selectionColor;
							break;
						#endregion
						#region en.MessageStyle.ForeGroundMode_StandardColor
						case en.MessageStyle.ForeGroundMode_StandardColor:
							// Appended as it is, with no line break and no color change.
							rtbMessageField.AppendText( newValue );
							break;
						#endregion
						#region en.MessageStyle.ForeGroundMode_NewSyntaxColor
						case en.MessageStyle.ForeGroundMode_NewSyntaxColor:
							selectionColor = rtbMessageField.SelectionColor;
							DateTime date = System.DateTime.Now;
							// Milliseconds are not zero-padded, so a message logged at
							// 10:04:05.007 gets the prefix "<short date>-10:04:05 7-".
							string timestamp = ""+
								date.ToShortDateString() +"-"+
								date.ToLongTimeString() + " "+
								date.Millisecond+
								"-";

							rtbMessageField.SelectionColor = System.Drawing.Color.Red;
							rtbMessageField.AppendText("\r"+ timestamp + newValue);
							rtbMessageField.SelectionColor = selectionColor;
							break;
						#endregion
					}
					this.Refresh();
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message );
			}
		}

        /// <summary>
        /// Zeigt Nachricht auf der Form an
        /// </summary>
        public void ShowMessage( String s, bool is_exception ) {
            // true maps to the dark red style, and false maps to the red timestamped style.
            object[] o = new object[2] { s, is_exception == true ? (int)en.MessageStyle.ForeGroundMode_DarkRed : (int)en.MessageStyle.ForeGroundMode_NewSyntaxColor };
            // BeginInvoke returns at once, so on a worker thread the message appears later, once
            // the UI thread runs it.
            if( rtbMessageField.InvokeRequired ) {
                rtbMessageField.BeginInvoke( new LogDelegate( AppConfig_ConfigValueChange ), o );
            } else {
                AppConfig_ConfigValueChange( s, (int)o[1] );
            }
        }


        #region private EventHandler methods
        /// <summary>
        /// Zeigt Nachricht auf der Form an
        /// </summary>
        private void OnMessageReceived( object sender, String s, Logger.STATE state ) {
            // The state argument is ignored, and every message gets the timestamp style.
            if( this.InvokeRequired ) {
                object[] o = new object[2] { s, (int)en.MessageStyle.ForeGroundMode_NewSyntaxColor };
                this.BeginInvoke( new LogDelegate( AppConfig_ConfigValueChange ), o );
                return;
            }
            AppConfig_ConfigValueChange( s, (int)en.MessageStyle.ForeGroundMode_NewSyntaxColor );
        }

        /// <summary>
        /// Zeigt Nachricht auf der Form an
        /// </summary>
        private void OnError( object sender, String s ) {
            // Same marshalling as OnMessageReceived, also in the timestamp style.
            if( this.InvokeRequired ) {
                object[] o = new object[2] { s, (int)en.MessageStyle.ForeGroundMode_NewSyntaxColor };
                this.BeginInvoke( new LogDelegate( AppConfig_ConfigValueChange ), o );
                return;
            }
            AppConfig_ConfigValueChange( s, (int)en.MessageStyle.ForeGroundMode_NewSyntaxColor );
        }

        /// <summary>
        /// Speichert Datenbankconfiguration
        /// </summary>
        private void cbbLoginOk_Click( object sender, System.EventArgs e ) {
            // All five values are written into the shared settings before validation. They stay
            // changed even if ValidateSettings fails, and only SaveSettings is skipped.
            // SelectedItem is expected to be set here, because the Load handler selects index 0.
            // The dialog stays open afterwards.
            m_AppConfig.SetServer( txt_Server.Text );
            m_AppConfig.SetDatabase( txt_DB.Text );
            m_AppConfig.SetUserName(txt_Login.Text);
            m_AppConfig.SetPassword(txt_Password.Text);
            m_AppConfig.SetDatabaseType(cbDatabaseTyp.SelectedItem.ToString());

            if( m_AppConfig.ValidateSettings() )
            {
                m_AppConfig.SaveSettings();
            }
        }

        private void cbbDatabaseConnectionTest_Click( object sender, EventArgs e )
        {
            // A new Database is created on every click. Both outcomes are passed with false, so
            // success and failure both appear in the red timestamp style.
            m_SourceDatabase = new Database();
            if( m_SourceDatabase.CheckDatabaseConnection() == false) {
				ShowMessage("Die Verbindung konnte nicht hergestellt wreden.", false);
				return;
			}
			ShowMessage("Die Verbindung konnte erfolgreich hergestellt wreden.", false);
        }

        /// <summary>
        /// Close Datbaseconfig-Window
        /// </summary>
        private void cbbCancel_Click( object sender, System.EventArgs e ) {
            this.Close();
        }
        /// <summary>
        /// Aktualisiert Datenbankconfiguration mit Datenbank_Defaultsettings
        /// </summary>
        private void cbbSetDefaults_Click( object sender, System.EventArgs e ) {
            // The fields are only refilled when LoadSettings returns true. Otherwise they keep
            // their current text.
            if( m_AppConfig.LoadSettings() ) {
                txt_Server.Text = m_AppConfig.GetServer();
                txt_Login.Text = m_AppConfig.GetUserName();
                txt_Password.Text = m_AppConfig.GetPassword();
                txt_DB.Text = m_AppConfig.GetDatabase();
                try {
                    // Any exception from reading the stored type or assigning it to the combo box
                    // is shown in dark red. The text fields filled above keep their new values.
                    cbDatabaseTyp.SelectedItem = m_AppConfig.GetDatabaseType();
                } catch( Exception excp ) {
                    ShowMessage( excp.Message, true );
                }
            }
        }

        /// <summary>
        /// Löscht MessageField
        /// </summary>
        private void rtbMessageField_DoubleClick( object sender, System.EventArgs e ) {
            // A double-click empties the whole message log.
            rtbMessageField.Clear();
        }
        #endregion

        #region private KeyDown methods
        /// <summary>
        /// The Enter key handlers move focus in the chain database name, server, login, password,
        /// database type, OK, which is the same order as TabIndex 0 to 5.
        /// </summary>
        private void txServer_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if( e.KeyCode.Equals( Keys.Return ) ) {
                txt_Login.Focus();
            }
        }

        private void txtUserID_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if( e.KeyCode.Equals( Keys.Return ) ) {
                txt_Password.Focus();
            }
        }

        private void txtPassWord_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if( e.KeyCode.Equals( Keys.Return ) ) {
                cbDatabaseTyp.Focus();
            }
        }

        private void cbDatabaseTyp_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if( e.KeyCode.Equals( Keys.Return ) ) {
                cbbLoginOk.Focus();
            }
        }
        /// <summary>
        /// Start of the Enter chain: the database name field has TabIndex 0.
        /// </summary>
        private void txtDatabasePath_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
            if( e.KeyCode.Equals( Keys.Return ) ) {
                txt_Server.Focus();
            }
        }
        #endregion
        #region FormLoadEvent
        /// <summary>
        /// Setzt Combobox auf defaultwert
        /// </summary>
        private void DatabaseConfigForm_Load( object sender, System.EventArgs e ) {
            // Index 0 (FIREBIRD) is selected first, so the combo box has a value for the OK
            // handler even when LoadSettings returns false. The defaults handler is then reused to
            // fill the fields.
            cbDatabaseTyp.SelectedIndex = 0;
            cbbSetDefaults_Click( this, e );
        }
        #endregion
        #endregion
    }

}
