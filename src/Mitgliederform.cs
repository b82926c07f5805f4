/*
 * Shows one member record for editing, or an empty form for entering a new member, and writes the
 * result to the database through a TbMitglieder instance. Load copies the DataRow columns into the
 * controls in edit mode; in create mode it proposes the next member number from the last stored
 * row. Each Validating handler checks or normalizes one field, shows its message through the
 * ErrorProvider and sets the shared error flag. ButtonSaveClick clears that flag, runs the
 * validators in a fixed order, and only when none of them set it calls UpdateMitglieder or
 * InsertMitglieder, then raises MitgliederFormUpdateEvent. Database messages from TbMitglieder are
 * shown in a message box and logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using com.talvitra.logger;
using de.talvitra.ixsaria.GarroRix.Properties;

#region [Lesezeichen]
/// <summary>
/// Mitgliederformularklasse.
/// </summary>
#endregion
namespace de.talvitra.ixsaria.GarroRix
{
    #region [Lesezeichen]
    /// <summary>
    /// Klasse fuer das Mitgliederformular.
    /// </summary>
    #endregion
    public partial class MitgliederForm : System.Windows.Forms.Form
    {
        #region [Felder]
        /// <summary>
        /// Instance of Logger.
        /// </summary>
        private Logger logger = Logger.Instance;
        #endregion

        #region [Eigenschaften]
        #endregion

        #region [Konstruktoren]
        #region [Lesezeichen]
        /// <summary>
        /// Konstruktor fuer die Mitgliederformklasse mit DataRow als Eingabeparameter.
        /// </summary>
        #endregion
        /// <param name="dr">Die anzuzeigende Datenreihe.</param>
        /// <param name="edit">Mitgliedsformular im Update-Modus?</param>
        public MitgliederForm(DataRow dr, bool edit)
        {
            // InitializeComponent creates all controls and wires their handlers, including Load;
            // the row and edit flag set afterwards are first read in MitgliederForm_Load, which
            // runs only when the form is shown.
            this.InitializeComponent();
            this.InitializeForm();
            // The row is read only in MitgliederForm_Load and only when edit is true; with edit
            // false it is ignored.
            this.r = dr;
            this.edit = edit;

            // Each form owns its own TbMitglieder; subscribing routes its error messages to
            // TbMitgliederMessage, which shows and logs them.
            this.tb = new TbMitglieder();
            this.tb.TbMitgliederMessage += this.TbMitgliederMessage;
        }

        #region [Lesezeichen]
        /// <summary>
        /// Konstruktor fuer die MItgliederformkasse.
        /// </summary>
        #endregion
        /// <param name="edit">Mitgliederformular im Update-modus?</param>
        public MitgliederForm(bool edit)
        {
            // Here r stays null, and Load indexes r whenever edit is true, so this constructor
            // must be used with edit set to false, i.e. for entering a new member.
            this.InitializeComponent();
            this.InitializeForm();
            this.edit = edit;

            this.tb = new TbMitglieder();
            this.tb.TbMitgliederMessage += this.TbMitgliederMessage;
        }
        #endregion

        #region [Dispose]

        #region [Lesezeichen]
        /// <summary>
        /// Formular ressourcen freigeben.
        /// </summary>
        #endregion
        /// <param name="disposing">Alle benutzten Ressourcen freigeben?</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip and ErrorProvider created with it in
            // InitializeComponent, so disposing it releases both; this happens only on an explicit
            // Dispose, not from the finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region [Windows Form Designer generated code]

        #region [Lesezeichen]
        /// <summary>
        /// Initialisierung Mitgliederformular Controls.
        /// </summary>
        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MitgliederForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxAdressen = new System.Windows.Forms.GroupBox();
            this.textBoxStatusWert = new System.Windows.Forms.TextBox();
            this.labelStatusWert = new System.Windows.Forms.Label();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.comboBoxMitgliederart = new System.Windows.Forms.ComboBox();
            this.labelMitgliederart = new System.Windows.Forms.Label();
            this.textBoxPW = new System.Windows.Forms.TextBox();
            this.labelPW = new System.Windows.Forms.Label();
            this.dateTimePickerEintritt = new System.Windows.Forms.DateTimePicker();
            this.labelEintrittsdatum = new System.Windows.Forms.Label();
            this.labelMNR = new System.Windows.Forms.Label();
            this.textBoxMNR = new System.Windows.Forms.TextBox();
            this.groupBoxStammdaten = new System.Windows.Forms.GroupBox();
            this.comboBoxAnrede = new System.Windows.Forms.ComboBox();
            this.labelAnrede = new System.Windows.Forms.Label();
            this.textBoxTelefon1 = new System.Windows.Forms.TextBox();
            this.labelTelefon1 = new System.Windows.Forms.Label();
            this.textBoxTelefon2 = new System.Windows.Forms.TextBox();
            this.labelTelefon2 = new System.Windows.Forms.Label();
            this.textBoxPLZ = new System.Windows.Forms.TextBox();
            this.labelPLZ = new System.Windows.Forms.Label();
            this.textBoxStadt = new System.Windows.Forms.TextBox();
            this.labelStadt = new System.Windows.Forms.Label();
            this.textBoxStrasse = new System.Windows.Forms.TextBox();
            this.labelStrasse = new System.Windows.Forms.Label();
            this.dateTimePickerGeburtsdatum = new System.Windows.Forms.DateTimePicker();
            this.labelGeburtsdatum = new System.Windows.Forms.Label();
            this.textBoxVorname = new System.Windows.Forms.TextBox();
            this.labelVorname = new System.Windows.Forms.Label();
            this.textBoxNachname = new System.Windows.Forms.TextBox();
            this.labelNachname = new System.Windows.Forms.Label();
            this.toolTipStammdaten = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1.SuspendLayout();
            this.groupBoxAdressen.SuspendLayout();
            this.groupBoxStammdaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.buttonSave);
            this.panel1.Controls.Add(this.groupBoxAdressen);
            this.panel1.Controls.Add(this.groupBoxStammdaten);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(527, 365);
            this.panel1.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonClose.Image = ((System.Drawing.Image)(ButtonImages.CloseImage()));
            this.buttonClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClose.Location = new System.Drawing.Point(424, 315);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(96, 34);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Abbrechen";
            this.buttonClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonSave.Image = ((System.Drawing.Image)(ButtonImages.SaveImage()));
            this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSave.Location = new System.Drawing.Point(319, 315);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(96, 34);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "Speichern";
            this.buttonSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
            // 
            // groupBoxAdressen
            // 
            this.groupBoxAdressen.Controls.Add(this.textBoxStatusWert);
            this.groupBoxAdressen.Controls.Add(this.labelStatusWert);
            this.groupBoxAdressen.Controls.Add(this.comboBoxStatus);
            this.groupBoxAdressen.Controls.Add(this.labelStatus);
            this.groupBoxAdressen.Controls.Add(this.comboBoxMitgliederart);
            this.groupBoxAdressen.Controls.Add(this.labelMitgliederart);
            this.groupBoxAdressen.Controls.Add(this.textBoxPW);
            this.groupBoxAdressen.Controls.Add(this.labelPW);
            this.groupBoxAdressen.Controls.Add(this.dateTimePickerEintritt);
            this.groupBoxAdressen.Controls.Add(this.labelEintrittsdatum);
            this.groupBoxAdressen.Controls.Add(this.labelMNR);
            this.groupBoxAdressen.Controls.Add(this.textBoxMNR);
            this.groupBoxAdressen.Location = new System.Drawing.Point(9, 193);
            this.groupBoxAdressen.Name = "groupBoxAdressen";
            this.groupBoxAdressen.Size = new System.Drawing.Size(507, 116);
            this.groupBoxAdressen.TabIndex = 3;
            this.groupBoxAdressen.TabStop = false;
            // 
            // textBoxStatusWert
            // 
            this.textBoxStatusWert.Location = new System.Drawing.Point(452, 82);
            this.textBoxStatusWert.MaxLength = 6;
            this.textBoxStatusWert.Name = "textBoxStatusWert";
            this.textBoxStatusWert.Size = new System.Drawing.Size(38, 20);
            this.textBoxStatusWert.TabIndex = 23;
            this.textBoxStatusWert.Text = Resources.CONST_DEFAULT;
            this.textBoxStatusWert.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipStammdaten.SetToolTip(this.textBoxStatusWert, "Die Mitgliedsnummer wird automatisch generiert.");
            this.textBoxStatusWert.Validating += new System.ComponentModel.CancelEventHandler(this.StatusWertValidation);
            // 
            // labelStatusWert
            // 
            this.labelStatusWert.AutoSize = true;
            this.labelStatusWert.Location = new System.Drawing.Point(300, 86);
            this.labelStatusWert.Name = "labelStatusWert";
            this.labelStatusWert.Size = new System.Drawing.Size(143, 13);
            this.labelStatusWert.TabIndex = 24;
            this.labelStatusWert.Text = Resources.LABEL_STATUS_WERT;
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Items.AddRange(new object[] {
            Resources.STATUS_ITEM_0,
            Resources.STATUS_ITEM_1,
            Resources.STATUS_ITEM_2});
            this.comboBoxStatus.Location = new System.Drawing.Point(11, 82);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(79, 21);
            this.comboBoxStatus.TabIndex = 22;
            this.comboBoxStatus.Tag = "";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(11, 66);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(37, 13);
            this.labelStatus.TabIndex = 21;
            this.labelStatus.Text = "Status";
            // 
            // comboBoxMitgliederart
            // 
            this.comboBoxMitgliederart.FormattingEnabled = true;
            this.comboBoxMitgliederart.Items.AddRange(new object[] {
            "Tischtennis",
            "Hobby",
            "Rentner",
            "Student"});
            this.comboBoxMitgliederart.Location = new System.Drawing.Point(234, 32);
            this.comboBoxMitgliederart.Name = "comboBoxMitgliederart";
            this.comboBoxMitgliederart.Size = new System.Drawing.Size(86, 21);
            this.comboBoxMitgliederart.TabIndex = 2;
            this.comboBoxMitgliederart.Tag = "";
            // 
            // labelMitgliederart
            // 
            this.labelMitgliederart.AutoSize = true;
            this.labelMitgliederart.Location = new System.Drawing.Point(231, 15);
            this.labelMitgliederart.Name = "labelMitgliederart";
            this.labelMitgliederart.Size = new System.Drawing.Size(70, 13);
            this.labelMitgliederart.TabIndex = 20;
            this.labelMitgliederart.Text = "Mitgliederart:";
            // 
            // textBoxPW
            // 
            this.textBoxPW.Location = new System.Drawing.Point(335, 32);
            this.textBoxPW.MaxLength = 15;
            this.textBoxPW.Name = "textBoxPW";
            this.textBoxPW.Size = new System.Drawing.Size(155, 20);
            this.textBoxPW.TabIndex = 3;
            this.textBoxPW.Validating += new System.ComponentModel.CancelEventHandler(this.PinValidation);
            // 
            // labelPW
            // 
            this.labelPW.AutoSize = true;
            this.labelPW.Location = new System.Drawing.Point(335, 16);
            this.labelPW.Name = "labelPW";
            this.labelPW.Size = new System.Drawing.Size(50, 13);
            this.labelPW.TabIndex = 17;
            this.labelPW.Text = "Passwort IXSARIA";
            // 
            // dateTimePickerEintritt
            // 
            this.dateTimePickerEintritt.CustomFormat = "dd.MM.yyyy";
            this.dateTimePickerEintritt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEintritt.Location = new System.Drawing.Point(110, 32);
            this.dateTimePickerEintritt.MaxDate = System.Windows.Forms.DateTimePicker.MaximumDateTime;
            this.dateTimePickerEintritt.MinDate = new System.DateTime(1910, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerEintritt.Name = "dateTimePickerEintritt";
            this.dateTimePickerEintritt.Size = new System.Drawing.Size(112, 20);
            this.dateTimePickerEintritt.TabIndex = 1;
            this.toolTipStammdaten.SetToolTip(this.dateTimePickerEintritt, "Eingabe der normalen Kopfdaten.");
            this.dateTimePickerEintritt.Value = new System.DateTime(2010, 11, 22, 0, 0, 0, 0);
            this.dateTimePickerEintritt.Validating += new System.ComponentModel.CancelEventHandler(this.EintrittValidation);
            // 
            // labelEintrittsdatum
            // 
            this.labelEintrittsdatum.AutoSize = true;
            this.labelEintrittsdatum.Location = new System.Drawing.Point(110, 16);
            this.labelEintrittsdatum.Name = "labelEintrittsdatum";
            this.labelEintrittsdatum.Size = new System.Drawing.Size(62, 13);
            this.labelEintrittsdatum.TabIndex = 9;
            this.labelEintrittsdatum.Text = "Eintrittsdatum";
            // 
            // labelMNR
            // 
            this.labelMNR.AutoSize = true;
            this.labelMNR.Location = new System.Drawing.Point(11, 16);
            this.labelMNR.Name = "labelMNR";
            this.labelMNR.Size = new System.Drawing.Size(85, 13);
            this.labelMNR.TabIndex = 0;
            this.labelMNR.Text = Resources.LABEL_MNR;
            // 
            // textBoxMNR
            // 
            this.textBoxMNR.Location = new System.Drawing.Point(11, 32);
            this.textBoxMNR.MaxLength = 11;
            this.textBoxMNR.Name = "textBoxMNR";
            this.textBoxMNR.ReadOnly = true;
            this.textBoxMNR.Size = new System.Drawing.Size(85, 20);
            this.textBoxMNR.TabIndex = 0;
            this.textBoxMNR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipStammdaten.SetToolTip(this.textBoxMNR, "Die Mitgliedsnummer wird automatisch generiert.");
            this.textBoxMNR.Validating += new System.ComponentModel.CancelEventHandler(this.MnrValidation);
            // 
            // groupBoxStammdaten
            // 
            this.groupBoxStammdaten.Controls.Add(this.comboBoxAnrede);
            this.groupBoxStammdaten.Controls.Add(this.labelAnrede);
            this.groupBoxStammdaten.Controls.Add(this.textBoxTelefon1);
            this.groupBoxStammdaten.Controls.Add(this.labelTelefon1);
            this.groupBoxStammdaten.Controls.Add(this.textBoxTelefon2);
            this.groupBoxStammdaten.Controls.Add(this.labelTelefon2);
            this.groupBoxStammdaten.Controls.Add(this.textBoxPLZ);
            this.groupBoxStammdaten.Controls.Add(this.labelPLZ);
            this.groupBoxStammdaten.Controls.Add(this.textBoxStadt);
            this.groupBoxStammdaten.Controls.Add(this.labelStadt);
            this.groupBoxStammdaten.Controls.Add(this.textBoxStrasse);
            this.groupBoxStammdaten.Controls.Add(this.labelStrasse);
            this.groupBoxStammdaten.Controls.Add(this.dateTimePickerGeburtsdatum);
            this.groupBoxStammdaten.Controls.Add(this.labelGeburtsdatum);
            this.groupBoxStammdaten.Controls.Add(this.textBoxVorname);
            this.groupBoxStammdaten.Controls.Add(this.labelVorname);
            this.groupBoxStammdaten.Controls.Add(this.textBoxNachname);
            this.groupBoxStammdaten.Controls.Add(this.labelNachname);
            this.groupBoxStammdaten.Location = new System.Drawing.Point(9, 12);
            this.groupBoxStammdaten.Name = "groupBoxStammdaten";
            this.groupBoxStammdaten.Size = new System.Drawing.Size(507, 175);
            this.groupBoxStammdaten.TabIndex = 2;
            this.groupBoxStammdaten.TabStop = false;
            // 
            // comboBoxAnrede
            // 
            this.comboBoxAnrede.FormattingEnabled = true;
            this.comboBoxAnrede.Items.AddRange(new object[] {
            "Frau",
            "Herr"});
            this.comboBoxAnrede.Location = new System.Drawing.Point(17, 38);
            this.comboBoxAnrede.Name = "comboBoxAnrede";
            this.comboBoxAnrede.Size = new System.Drawing.Size(79, 21);
            this.comboBoxAnrede.TabIndex = 0;
            this.comboBoxAnrede.Tag = "";
            // 
            // labelAnrede
            // 
            this.labelAnrede.AutoSize = true;
            this.labelAnrede.Location = new System.Drawing.Point(14, 21);
            this.labelAnrede.Name = "labelAnrede";
            this.labelAnrede.Size = new System.Drawing.Size(41, 13);
            this.labelAnrede.TabIndex = 14;
            this.labelAnrede.Text = "Anrede";
            // 
            // textBoxTelefon1
            // 
            this.textBoxTelefon1.Location = new System.Drawing.Point(301, 135);
            this.textBoxTelefon1.MaxLength = 30;
            this.textBoxTelefon1.Name = "textBoxTelefon1";
            this.textBoxTelefon1.Size = new System.Drawing.Size(189, 20);
            this.textBoxTelefon1.TabIndex = 8;
            this.textBoxTelefon1.Validating += new System.ComponentModel.CancelEventHandler(this.Telefon1Validation);
            // 
            // labelTelefon1
            // 
            this.labelTelefon1.AutoSize = true;
            this.labelTelefon1.Location = new System.Drawing.Point(302, 117);
            this.labelTelefon1.Name = "labelTelefon1";
            this.labelTelefon1.Size = new System.Drawing.Size(43, 13);
            this.labelTelefon1.TabIndex = 17;
            this.labelTelefon1.Text = "Tel1 ";
            // 
            // textBoxTelefon2
            // 
            this.textBoxTelefon2.Location = new System.Drawing.Point(14, 135);
            this.textBoxTelefon2.MaxLength = 30;
            this.textBoxTelefon2.Name = "textBoxTelefon2";
            this.textBoxTelefon2.Size = new System.Drawing.Size(189, 20);
            this.textBoxTelefon2.TabIndex = 7;
            this.textBoxTelefon2.Validating += new System.ComponentModel.CancelEventHandler(this.Telefon2Validation);
            // 
            // labelTelefon2
            // 
            this.labelTelefon2.AutoSize = true;
            this.labelTelefon2.Location = new System.Drawing.Point(14, 117);
            this.labelTelefon2.Name = "labelTelefon2";
            this.labelTelefon2.Size = new System.Drawing.Size(32, 13);
            this.labelTelefon2.TabIndex = 15;
            this.labelTelefon2.Text = "Tel2 ";
            // 
            // textBoxPLZ
            // 
            this.textBoxPLZ.Location = new System.Drawing.Point(228, 86);
            this.textBoxPLZ.MaxLength = 6;
            this.textBoxPLZ.Name = "textBoxPLZ";
            this.textBoxPLZ.Size = new System.Drawing.Size(59, 20);
            this.textBoxPLZ.TabIndex = 5;
            this.textBoxPLZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipStammdaten.SetToolTip(this.textBoxPLZ, "Die Mitgliedsnummer wird automatisch generiert.");
            this.textBoxPLZ.Validating += new System.ComponentModel.CancelEventHandler(this.PlzValidation);
            // 
            // labelPLZ
            // 
            this.labelPLZ.AutoSize = true;
            this.labelPLZ.Location = new System.Drawing.Point(228, 68);
            this.labelPLZ.Name = "labelPLZ";
            this.labelPLZ.Size = new System.Drawing.Size(21, 13);
            this.labelPLZ.TabIndex = 13;
            this.labelPLZ.Text = "PLZ";
            // 
            // textBoxStadt
            // 
            this.textBoxStadt.Location = new System.Drawing.Point(301, 86);
            this.textBoxStadt.MaxLength = 30;
            this.textBoxStadt.Name = "textBoxStadt";
            this.textBoxStadt.Size = new System.Drawing.Size(189, 20);
            this.textBoxStadt.TabIndex = 6;
            this.textBoxStadt.Validating += new System.ComponentModel.CancelEventHandler(this.StadtValidation);
            // 
            // labelStadt
            // 
            this.labelStadt.AutoSize = true;
            this.labelStadt.Location = new System.Drawing.Point(300, 68);
            this.labelStadt.Name = "labelStadt";
            this.labelStadt.Size = new System.Drawing.Size(21, 13);
            this.labelStadt.TabIndex = 11;
            this.labelStadt.Text = "Stadt";
            // 
            // textBoxStrasse
            // 
            this.textBoxStrasse.Location = new System.Drawing.Point(14, 86);
            this.textBoxStrasse.MaxLength = 30;
            this.textBoxStrasse.Name = "textBoxStrasse";
            this.textBoxStrasse.Size = new System.Drawing.Size(189, 20);
            this.textBoxStrasse.TabIndex = 4;
            this.textBoxStrasse.Validating += new System.ComponentModel.CancelEventHandler(this.StrasseValidation);
            // 
            // labelStrasse
            // 
            this.labelStrasse.AutoSize = true;
            this.labelStrasse.Location = new System.Drawing.Point(14, 68);
            this.labelStrasse.Name = "labelStrasse";
            this.labelStrasse.Size = new System.Drawing.Size(42, 13);
            this.labelStrasse.TabIndex = 9;
            this.labelStrasse.Text = "Straße";
            // 
            // dateTimePickerGeburtsdatum
            // 
            this.dateTimePickerGeburtsdatum.CustomFormat = "dd.MM.yyyy";
            this.dateTimePickerGeburtsdatum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerGeburtsdatum.Location = new System.Drawing.Point(378, 39);
            this.dateTimePickerGeburtsdatum.MaxDate = new System.DateTime(2021, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerGeburtsdatum.MinDate = new System.DateTime(1910, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerGeburtsdatum.Name = "dateTimePickerGeburtsdatum";
            this.dateTimePickerGeburtsdatum.Size = new System.Drawing.Size(112, 20);
            this.dateTimePickerGeburtsdatum.TabIndex = 3;
            this.toolTipStammdaten.SetToolTip(this.dateTimePickerGeburtsdatum, "Eingabe der normalen Kopfdaten.");
            this.dateTimePickerGeburtsdatum.Value = new System.DateTime(2010, 11, 22, 0, 0, 0, 0);
            this.dateTimePickerGeburtsdatum.Validating += new System.ComponentModel.CancelEventHandler(this.GeburtsValidation);
            // 
            // labelGeburtsdatum
            // 
            this.labelGeburtsdatum.AutoSize = true;
            this.labelGeburtsdatum.Location = new System.Drawing.Point(375, 23);
            this.labelGeburtsdatum.Name = "labelGeburtsdatum";
            this.labelGeburtsdatum.Size = new System.Drawing.Size(73, 13);
            this.labelGeburtsdatum.TabIndex = 6;
            this.labelGeburtsdatum.Text = Resources.LABEL_GEBURTSDATUM;
            // 
            // textBoxVorname
            // 
            this.textBoxVorname.Location = new System.Drawing.Point(245, 39);
            this.textBoxVorname.MaxLength = 20;
            this.textBoxVorname.Name = "textBoxVorname";
            this.textBoxVorname.Size = new System.Drawing.Size(119, 20);
            this.textBoxVorname.TabIndex = 2;
            this.toolTipStammdaten.SetToolTip(this.textBoxVorname, Resources.TOOLTIP_VORNAME);
            this.textBoxVorname.Validating += new System.ComponentModel.CancelEventHandler(this.VornameValidation);
            // 
            // labelVorname
            // 
            this.labelVorname.AutoSize = true;
            this.labelVorname.Location = new System.Drawing.Point(242, 21);
            this.labelVorname.Name = "labelVorname";
            this.labelVorname.Size = new System.Drawing.Size(59, 13);
            this.labelVorname.TabIndex = 4;
            this.labelVorname.Text = Resources.LABEL_VORNAME;
            // 
            // textBoxNachname
            // 
            this.textBoxNachname.Location = new System.Drawing.Point(113, 39);
            this.textBoxNachname.MaxLength = 20;
            this.textBoxNachname.Name = "textBoxNachname";
            this.textBoxNachname.Size = new System.Drawing.Size(119, 20);
            this.textBoxNachname.TabIndex = 1;
            this.toolTipStammdaten.SetToolTip(this.textBoxNachname, Resources.TOOLTIP_NACHNAME);
            this.textBoxNachname.Validating += new System.ComponentModel.CancelEventHandler(this.NachnameValidation);
            // 
            // labelNachname
            // 
            this.labelNachname.AutoSize = true;
            this.labelNachname.Location = new System.Drawing.Point(110, 21);
            this.labelNachname.Name = "labelNachname";
            this.labelNachname.Size = new System.Drawing.Size(49, 13);
            this.labelNachname.TabIndex = 2;
            this.labelNachname.Text = Resources.LABEL_NACHNAME;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // MitgliederForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CornflowerBlue;
            this.ClientSize = new System.Drawing.Size(527, 365);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(543, 403);
            this.MinimumSize = new System.Drawing.Size(543, 403);
            this.Name = "MitgliederForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MitgliederForm";
            this.Load += new System.EventHandler(this.MitgliederForm_Load);
            this.panel1.ResumeLayout(false);
            this.groupBoxAdressen.ResumeLayout(false);
            this.groupBoxAdressen.PerformLayout();
            this.groupBoxStammdaten.ResumeLayout(false);
            this.groupBoxStammdaten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region [Ereignisse]
        #region [Lesezeichen]
        /// <summary>
        /// Event für das Ereignis Erstellung einer neuen Nachricht.
        /// </summary>
        #endregion
        public event MitgliederForm_Event_NewMessage MitgliederFormUpdateEvent
        {
            // Lock-free add: take a snapshot of the handler list, build a combined list, and store
            // it with CompareExchange only if the field still equals the snapshot. If another
            // thread changed the field in between, CompareExchange returns that newer value, temp
            // differs from the snapshot, and the loop retries with it, so no concurrent
            // subscription is lost.
            add
            {
                MitgliederForm_Event_NewMessage newMessageHandler;
                MitgliederForm_Event_NewMessage temp = this.m_evNewMessage;
                do
                {
                    newMessageHandler = temp;
                    MitgliederForm_Event_NewMessage newMessageHandlerNew = (MitgliederForm_Event_NewMessage)Delegate.Combine(newMessageHandler, value);
                    temp = System.Threading.Interlocked.CompareExchange<MitgliederForm_Event_NewMessage>(ref this.m_evNewMessage, newMessageHandlerNew, newMessageHandler);
                } while (temp != newMessageHandler);
            }

            // Same retry loop as add, using Delegate.Remove; removing a handler that is not
            // subscribed leaves the list unchanged, and removing the last one leaves the field
            // null.
            remove
            {
                MitgliederForm_Event_NewMessage newMessageHandler;
                MitgliederForm_Event_NewMessage temp = this.m_evNewMessage;
                do
                {
                    newMessageHandler = temp;
                    MitgliederForm_Event_NewMessage newMessageHandlerNew = (MitgliederForm_Event_NewMessage)Delegate.Remove(newMessageHandler, value);
                    temp = System.Threading.Interlocked.CompareExchange<MitgliederForm_Event_NewMessage>(ref this.m_evNewMessage, newMessageHandlerNew, newMessageHandler);
                } while (temp != newMessageHandler);
            }
        }
        #endregion

        #region [Destruktoren]
        #region [Lesezeichen]
        /// <summary>
        /// Entfernt den Eventhandler automatisch wenn das Mitgliederformular freigegeben wird.
        /// </summary>
        #endregion
        ~MitgliederForm()
        {
            // tb is assigned in both constructors, so it can only be null here if construction
            // stopped before that assignment, for example when InitializeComponent threw.
            if (this.tb != null)
            {
                this.tb.TbMitgliederMessage -= this.TbMitgliederMessage;
            }
        }
        #endregion

        #region [Methoden]

        #region [Private Methoden]
        #region [Lesezeichen]
        /// <summary>
        /// Ereignismethode für einen Logger-Eintrag.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="m">Die anzuzeigende Nachricht.</param>
        private void TbMitgliederMessage(object sender, string m)
        {
            // MessageBox.Show is modal, so the log entry is written only after the user dismisses
            // the message.
            MessageBox.Show(m, "DBError-MitgliederForm", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.logger.LogMessage(this, Logger.STATE.ERROR, "DBError-MitgliederForm", m);
        }

        #region [Lesezeichen]
        /// <summary>
        /// Initialisiert das Formular.
        /// </summary>
        #endregion
        private void InitializeForm()
        {
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der Nachnameingabe.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void NachnameValidation(object sender, CancelEventArgs e)
        {
            // The builder is a working copy used to capitalize the first letter and then scan
            // every character.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(this.textBoxNachname.Text);

            // Clearing first makes a corrected entry remove the old error icon; the error flag
            // itself is never cleared here, only reset in ButtonSaveClick.
            this.errorProvider.SetError(this.textBoxNachname, string.Empty);
            // An empty name is rejected and the else branch is skipped, so sb[0] is never read on
            // an empty string.
            if (this.textBoxNachname.Text.Length < 1)
            {
                this.errorProvider.SetError(this.textBoxNachname, Resources.ERROR_ENTRY_INVALID);
                this.error = true;
            }
            else
            {
                char tmp = sb[0];
                // Replace is limited to index 0 and length 1, so only the first character changes:
                // "anna" becomes "Anna", and the last "a" stays lowercase.
                sb.Replace(tmp, char.ToUpper(tmp), 0, 1);
                // The capitalized text is written back before the character check, so it stays in
                // the box even when the check below fails.
                this.textBoxNachname.Text = sb.ToString();
                // Only codes 65–90 (A–Z) and 97–122 (a–z) pass; 91–96 fall into the inner branch
                // and everything else into the else branch. "Anna-Lena" is flagged because '-' is
                // 45, and so is any space, digit or character outside this ASCII range.
                for (int i = 0; i < sb.Length; i++)
                {
                    int tmp2 = sb[i];
                    if (tmp2 > 64 && tmp2 < 123)
                    {
                        //just check for Aa-Zz in the ascii code
                        if (tmp2 > 90 && tmp2 < 97)
                        {
                            this.errorProvider.SetError(this.textBoxNachname, Resources.ERROR_NACHNAME_INVALID);
                            this.error = true;
                        }
                    }
                    else
                    {
                        this.errorProvider.SetError(this.textBoxNachname, Resources.ERROR_NACHNAME_INVALID);
                        this.error = true;
                    }
                }
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der Vornameeingabe.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void VornameValidation(object sender, CancelEventArgs e)
        {
            // Same rules as NachnameValidation: required, first letter capitalized, only ASCII
            // letters A–Z and a–z, each failure with the first-name error text.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(this.textBoxVorname.Text);

            this.errorProvider.SetError(this.textBoxVorname, string.Empty);
            if (this.textBoxVorname.Text.Length < 1)
            {
                this.errorProvider.SetError(this.textBoxVorname, Resources.ERROR_ENTRY_INVALID);
                this.error = true;
            }
            else
            {
                char tmp = sb[0];
                sb.Replace(tmp, char.ToUpper(tmp), 0, 1);
                this.textBoxVorname.Text = sb.ToString();
                for (int i = 0; i < sb.Length; i++)
                {
                    int tmp2 = sb[i];
                    if (tmp2 > 64 && tmp2 < 123)
                    {
                        //just check for Aa-Zz in the ascii code
                        if (tmp2 > 90 && tmp2 < 97)
                        {
                            this.errorProvider.SetError(this.textBoxVorname, Resources.ERROR_VORNAME_INVALID);
                            this.error = true;
                        }
                    }
                    else
                    {
                        this.errorProvider.SetError(this.textBoxVorname, Resources.ERROR_VORNAME_INVALID);
                        this.error = true;
                    }
                }
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der Geburtsdatum.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void GeburtsValidation(object sender, CancelEventArgs e)
        {
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der Strasseneingabe.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void StrasseValidation(object sender, CancelEventArgs e)
        {
            // The street is only required to have three characters and gets its first letter
            // capitalized; no character check is made.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(this.textBoxStrasse.Text);

            this.errorProvider.SetError(this.textBoxStrasse, string.Empty);
            // The minimum of three also guarantees that sb[0] below exists.
            if (this.textBoxStrasse.Text.Length < 3)
            {
                this.errorProvider.SetError(this.textBoxStrasse, Resources.ERROR_STRASSE_INVALID);
                this.error = true;
            }
            else
            {
                char tmp = sb[0];
                sb.Replace(tmp, char.ToUpper(tmp), 0, 1);
                this.textBoxStrasse.Text = sb.ToString();
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der PLZ.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void PlzValidation(object sender, CancelEventArgs e)
        {
            // A postal code needs at least five characters (the box allows six) and must parse as
            // Int32: "1234" fails on length, "12a45" fails on parsing. The parsed number is
            // discarded, so "01067" is kept as typed with its leading zero.
            this.errorProvider.SetError(this.textBoxPLZ, string.Empty);
            if (this.textBoxPLZ.Text.Length < 5)
            {
                this.errorProvider.SetError(this.textBoxPLZ, Resources.ERROR_PLZ_INVALID);
                this.error = true;
            }
            else
            {
                try
                {
                    Convert.ToInt32(this.textBoxPLZ.Text);
                }
                catch (Exception)
                {
                    this.errorProvider.SetError(this.textBoxPLZ, Resources.ERROR_PLZ_INVALID);
                    this.error = true;
                }
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der Stadt.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void StadtValidation(object sender, CancelEventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(this.textBoxStadt.Text);

            this.errorProvider.SetError(this.textBoxStadt, string.Empty);
            // Same rule as StrasseValidation: at least three characters, first letter capitalized,
            // no character check.
            if (this.textBoxStadt.Text.Length < 3)
            {
                this.errorProvider.SetError(this.textBoxStadt, Resources.ERROR_STADT_INVALID);
                this.error = true;
            }
            else
            {
                char tmp = sb[0];
                sb.Replace(tmp, char.ToUpper(tmp), 0, 1);
                this.textBoxStadt.Text = sb.ToString();
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der zweite Telefonnummer.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void Telefon2Validation(object sender, CancelEventArgs e)
        {
            this.errorProvider.SetError(this.textBoxTelefon2, string.Empty);
            // Entries longer than three characters must contain both '+' and '/': "+49 30/1234"
            // passes, "030/1234" is flagged for the missing '+'. Both checks set the same message,
            // so a value missing both shows a single error.
            if (this.textBoxTelefon2.Text.Length > 3)
            {
                if (!this.textBoxTelefon2.Text.Contains("+"))
                {
                    this.errorProvider.SetError(this.textBoxTelefon2, Resources.INFO_TELEPHONE_PATTERN);
                    this.error = true;
                }

                if (!this.textBoxTelefon2.Text.Contains("/"))
                {
                    this.errorProvider.SetError(this.textBoxTelefon2, Resources.INFO_TELEPHONE_PATTERN);
                    this.error = true;
                }
            }
            else
            {
                // Three characters or fewer, including empty, are replaced by the CONST_DASH
                // placeholder without an error, and that placeholder is what gets saved.
                this.textBoxTelefon2.Text = Resources.CONST_DASH;
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der erste Telefonnummer.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void Telefon1Validation(object sender, CancelEventArgs e)
        {
            // This validator never sets the error flag: an empty box gets CONST_DEFAULT, otherwise
            // every occurrence of the CONST_DASH text is removed.
            if (this.textBoxTelefon1.Text.Length < 1)
            {
                this.textBoxTelefon1.Text = Resources.CONST_DEFAULT;
            }
            else
            {
                this.textBoxTelefon1.Text = this.textBoxTelefon1.Text.Replace(Resources.CONST_DASH, string.Empty);
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der Mitgliedsnummer.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void MnrValidation(object sender, CancelEventArgs e)
        {
            // The member number is required and must parse as Int32. MaxLength 11 allows
            // "99999999999", whose OverflowException is caught here and reported like a format
            // error.
            this.errorProvider.SetError(this.textBoxMNR, string.Empty);
            if (this.textBoxMNR.Text.Length < 1)
            {
                this.errorProvider.SetError(this.textBoxMNR, Resources.ERROR_MITGLIEDSNUMMER_INVALID);
                this.error = true;
            }
            else
            {
                try
                {
                    Convert.ToInt32(this.textBoxMNR.Text);
                }
                catch (Exception)
                {
                    this.errorProvider.SetError(this.textBoxMNR, Resources.ERROR_MITGLIEDSNUMMER_INVALID);
                    this.error = true;
                }
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der Eintrittsdatum.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void EintrittValidation(object sender, CancelEventArgs e)
        {
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe der Mitglieder-Pin.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void PinValidation(object sender, CancelEventArgs e)
        {
            // An empty password is replaced by DEFAULT_PIN rather than flagged, so this check
            // never blocks saving.
            if (this.textBoxPW.Text.Length < 1)
            {
                this.textBoxPW.Text = Resources.DEFAULT_PIN;
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Überprüft die Eingabe des Statuswerts.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void StatusWertValidation(object sender, CancelEventArgs e)
        {
            // Accepts integers from 0 to 90 inclusive: "90" passes, "91" and "-1" are flagged, and
            // "abc" or an empty box throw FormatException, which is caught and flagged the same
            // way.
            this.errorProvider.SetError(this.textBoxStatusWert, string.Empty);
            try
            {
                int x = Convert.ToInt32(this.textBoxStatusWert.Text);
                if (x > 90 || x < 0)
                {
                    this.errorProvider.SetError(this.textBoxStatusWert, "Status zwischen 0 und 90 angeben");
                    this.error = true;
                }
            }
            catch (Exception)
            {
                this.errorProvider.SetError(this.textBoxStatusWert, "Status zwischen 0 und 90 angeben");
                this.error = true;
            }
        }
        #endregion

        #region [Öffentliche Methoden]
        #region [Lesezeichen]
        /// <summary>
        /// Ereignismethode für einen ButtonClick. Wird aufgerufen wenn der ButtonSave gedrückt wird.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void ButtonSaveClick(object sender, EventArgs e)
        {
            // Validators only ever set error to true, so without this reset one earlier mistake
            // would block every later save even after it was corrected.
            this.error = false;
            // Both dates come straight from the pickers and are formatted with FORMAT_TS_DE for
            // the database call.
            DateTime dt = this.dateTimePickerGeburtsdatum.Value;
            DateTime dt2 = this.dateTimePickerEintritt.Value;
            string s = dt.ToString(Resources.FORMAT_TS_DE);
            string s2 = dt2.ToString(Resources.FORMAT_TS_DE);

            // The validators run directly, not through focus changes, so every field is checked
            // even if the user never entered it. They also rewrite text (capitalization,
            // placeholders), so the values passed to the database below are the normalized ones.
            // The CancelEventArgs exist only to match the handler signature; Cancel is never read.
            this.PinValidation(this.textBoxPW, new CancelEventArgs());
            this.VornameValidation(this.textBoxVorname, new CancelEventArgs());
            this.NachnameValidation(this.textBoxNachname, new CancelEventArgs());
            this.PinValidation(this.textBoxPW, new CancelEventArgs());
            this.Telefon2Validation(this.textBoxTelefon2, new CancelEventArgs());
            this.Telefon1Validation(this.textBoxTelefon1, new CancelEventArgs());
            this.PlzValidation(this.textBoxPLZ, new CancelEventArgs());
            this.StadtValidation(this.textBoxStadt, new CancelEventArgs());
            this.StrasseValidation(this.textBoxStrasse, new CancelEventArgs());
            this.MnrValidation(this.textBoxMNR, new CancelEventArgs());
            this.StatusWertValidation(this.textBoxStatusWert, new CancelEventArgs());
            if (!this.error)
            {
                // In edit mode the number is read-only (set in Load), so the update targets the
                // record that was loaded.
                if (this.edit)
                {
                    // Mitgliederart is passed as its displayed text, while Status and Anrede are
                    // passed as their SelectedIndex turned into a string, for example "2" for the
                    // third status item.
                    if (this.tb.UpdateMitglieder(this.textBoxMNR.Text, this.textBoxNachname.Text, this.textBoxVorname.Text,
                        s, s2, this.textBoxPW.Text, this.comboBoxMitgliederart.Text, this.textBoxTelefon2.Text, this.textBoxTelefon1.Text, this.textBoxPLZ.Text, this.textBoxStadt.Text, this.textBoxStrasse.Text,
                        this.comboBoxStatus.SelectedIndex.ToString(), this.comboBoxAnrede.SelectedIndex.ToString(), this.textBoxStatusWert.Text))
                    {
                        MessageBox.Show(Resources.CONFIRM_UPDATE, Resources.UPDATE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Listeners are notified with update = true only after a successful write;
                        // the form stays open in every case.
                        if (this.m_evNewMessage != null)
                        {
                            this.m_evNewMessage(this, true);
                        }
                    }
                }
                else
                {
                    this.ds = new System.Data.DataSet();
                    // The query uses the number typed or proposed in Load; ds.Tables[0] requires
                    // SelectMitgliederByID to add at least one table to ds.
                    this.tb.SelectMitgliederByID(this.ds, this.textBoxMNR.Text);
                    // Any returned row means the number is already taken, and the insert is
                    // skipped.
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show(Resources.ERROR_MITGLIED_ALREADY_EXISTS, Resources.ERROR_GENERAL_HEADER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Databank inserit
                        if (this.tb.InsertMitglieder(this.textBoxMNR.Text, this.textBoxNachname.Text, this.textBoxVorname.Text,
                        s, s2, this.textBoxPW.Text, this.comboBoxMitgliederart.Text, this.textBoxTelefon2.Text, this.textBoxTelefon1.Text, this.textBoxPLZ.Text, this.textBoxStadt.Text, this.textBoxStrasse.Text,
                        this.comboBoxStatus.SelectedIndex.ToString(), this.comboBoxAnrede.SelectedIndex.ToString(), this.textBoxStatusWert.Text))
                        {
                            MessageBox.Show(Resources.CONFIRM_UPDATE, Resources.INSERT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (this.m_evNewMessage != null)
                            {
                                this.m_evNewMessage(this, true);
                            }
                        }
                    }
                }
            }
        }

        #region [Lesezeichen]
        /// <summary>
        /// Ereignismethode für einen ButtonClick. Wird aufgerufen wenn der ButtonClose gedrückt wird.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing is the only way out of the form; a successful save does not close it.
            this.Close();
        }

        #region [Lesezeichen]
        /// <summary>
        /// Ereignismethode für Load.
        /// </summary>
        #endregion
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        private void MitgliederForm_Load(object sender, EventArgs e)
        {
            // Edit mode copies each column of the row into its control; every column read here
            // must exist in the row, or the indexer throws.
            if (this.edit)
            {
                this.textBoxMNR.Text = Convert.ToString(this.r[Resources.COL_MITGLIEDSNUMMER]);
                this.textBoxVorname.Text = Convert.ToString(this.r[Resources.COL_VORNAME]);
                this.textBoxNachname.Text = Convert.ToString(this.r[Resources.COL_NACHNAME]);
                // The dates are set through Text, so the picker parses the column value's string
                // form.
                this.dateTimePickerGeburtsdatum.Text = Convert.ToString(this.r[Resources.COL_GEBURTSDATUM]);
                this.dateTimePickerEintritt.Text = Convert.ToString(this.r[Resources.COL_EINTRITTSDATUM]);
                this.textBoxPW.Text = Convert.ToString(this.r[Resources.COL_KLM]);
                this.textBoxStatusWert.Text = Convert.ToString(this.r[Resources.COL_STATUS_WERT]);

                // Maps the COL_VORSTAND value to the Mitgliederart items in the order set in
                // InitializeComponent: STATUS_STUD to 3 (Student), STATUS_HOBBY to 1 (Hobby),
                // STATUS_RENTNER to 2 (Rentner), anything else to 0 (Tischtennis).
                if (Convert.ToString(this.r[Resources.COL_VORSTAND]).Equals(Resources.STATUS_STUD))
                {
                    this.comboBoxMitgliederart.SelectedIndex = 3;
                }
                else if (Convert.ToString(this.r[Resources.COL_VORSTAND]).Equals(Resources.STATUS_HOBBY))
                {
                    this.comboBoxMitgliederart.SelectedIndex = 1;
                }
                else if (Convert.ToString(this.r[Resources.COL_VORSTAND]).Equals(Resources.STATUS_RENTNER))
                {
                    this.comboBoxMitgliederart.SelectedIndex = 2;
                }
                else
                {
                    this.comboBoxMitgliederart.SelectedIndex = 0;
                }

                this.textBoxTelefon2.Text = Convert.ToString(this.r[Resources.COL_HANDY]);
                this.textBoxTelefon1.Text = Convert.ToString(this.r[Resources.COL_TELEFON]);
                this.textBoxPLZ.Text = Convert.ToString(this.r[Resources.COL_PLZ]);
                this.textBoxStadt.Text = Convert.ToString(this.r[Resources.COL_ORT]);
                this.textBoxStrasse.Text = Convert.ToString(this.r[Resources.COL_STRASSE]);

                // CONST_WEIBLICH selects item 2 and CONST_MAENNLICH item 1, anything else item 0.
                // Saving writes back SelectedIndex as a string, so after an update the column
                // holds "0", "1" or "2" rather than the constants compared here.
                if (Convert.ToString(this.r[Resources.COL_STATUS]).Equals(Resources.CONST_WEIBLICH))
                {
                    this.comboBoxStatus.SelectedIndex = 2;
                }
                else if (Convert.ToString(this.r[Resources.COL_STATUS]).Equals(Resources.CONST_MAENNLICH))
                {
                    this.comboBoxStatus.SelectedIndex = 1;
                }
                else
                {
                    this.comboBoxStatus.SelectedIndex = 0;
                }

                // CONST_DEFAULT selects "Frau" (index 0); any other value, including an empty one,
                // selects "Herr" (index 1).
                if (Convert.ToString(this.r[Resources.COL_ANREDE]).Equals(Resources.CONST_DEFAULT))
                {
                    this.comboBoxAnrede.SelectedIndex = 0;
                }
                else
                {
                    this.comboBoxAnrede.SelectedIndex = 1;
                }
            }
            else
            {
                // A new record starts with the first item of each combo box, and the member number
                // becomes editable.
                this.comboBoxMitgliederart.SelectedIndex = 0;
                this.comboBoxStatus.SelectedIndex = 0;
                this.comboBoxAnrede.SelectedIndex = 0;
                this.textBoxMNR.ReadOnly = false;
                //get current DS
                this.ds = new System.Data.DataSet();
                // The next number is the first column of the last row plus one: if that row holds
                // 1042, the box shows 1043. This follows the row order the query returns; a
                // proposed number that already exists is caught by the duplicate check in
                // ButtonSaveClick.
                tb.SelectMitglieder(this.ds);
                int index = this.ds.Tables[0].Rows.Count;

                // With no stored members the number box stays empty, and MnrValidation rejects
                // saving until a number is typed.
                if (index > 0)
                {
                    try
                    {
                        int x = Convert.ToInt32(this.ds.Tables[0].Rows[index - 1][0].ToString());
                        x++;
                        this.textBoxMNR.Text = x.ToString();
                    }
                    catch (Exception e1)
                    {
                        // A value in the first column that is not an integer is logged as a
                        // warning, and the MITGLIEDER_NUMMER_NEW text is proposed instead.
                        this.logger.LogMessage(this, Logger.STATE.WARNUNG, Resources.WARNING_DB_INDEX, e1.Message);
                        this.textBoxMNR.Text = Resources.MITGLIEDER_NUMMER_NEW;
                    }
                }
            }

            // Both modes end with the cursor in the last-name box.
            this.textBoxNachname.Focus();
        }
        #endregion
        #endregion
    }
}
