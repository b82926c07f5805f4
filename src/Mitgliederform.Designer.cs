namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Mitgliederform.
    /// </summary>
    public partial class MitgliederForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container für controls.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Panel für controls.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Stammdaten Gruppenbox.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxStammdaten;

        /// <summary>
        /// Mitlgiedernummer Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMNR;

        /// <summary>
        /// Tooltip Stammdaten.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipStammdaten;

        /// <summary>
        /// Mitgliedernummer Label.
        /// </summary>
        private System.Windows.Forms.Label labelMNR;

        /// <summary>
        /// Error Provider Mitgliederform.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary>
        /// Nachname Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxNachname;

        /// <summary>
        /// Nachname Label.
        /// </summary>
        private System.Windows.Forms.Label labelNachname;

        /// <summary>
        /// Geburtsdatum Datetimepicker.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerGeburtsdatum;

        /// <summary>
        /// Geburtsdatum Label.
        /// </summary>
        private System.Windows.Forms.Label labelGeburtsdatum;

        /// <summary>
        /// Vorname Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxVorname;

        /// <summary>
        /// Vorname Label.
        /// </summary>
        private System.Windows.Forms.Label labelVorname;

        /// <summary>
        /// Adressen GroupBox.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxAdressen;

        /// <summary>
        /// Eintritt Datetimepicker.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerEintritt;

        /// <summary>
        /// Eintrittsdatum Label.
        /// </summary>
        private System.Windows.Forms.Label labelEintrittsdatum;

        /// <summary>
        /// Straße Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxStrasse;

        /// <summary>
        /// Straße Label.
        /// </summary>
        private System.Windows.Forms.Label labelStrasse;

        /// <summary>
        /// Mitgliederart ComboBox.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxMitgliederart;

        /// <summary>
        /// Mitgliederart Label.
        /// </summary>
        private System.Windows.Forms.Label labelMitgliederart;

        /// <summary>
        /// Passwort Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPW;

        /// <summary>
        /// Passwort Label.
        /// </summary>
        private System.Windows.Forms.Label labelPW;

        /// <summary>
        /// Anrede ComboBox.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAnrede;

        /// <summary>
        /// Anrede Label.
        /// </summary>
        private System.Windows.Forms.Label labelAnrede;

        /// <summary>
        /// Telefon1 Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxTelefon1;

        /// <summary>
        /// Telefon1 Label.
        /// </summary>
        private System.Windows.Forms.Label labelTelefon1;

        /// <summary>
        /// Telefon2 Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxTelefon2;

        /// <summary>
        /// Telefon2 Label.
        /// </summary>
        private System.Windows.Forms.Label labelTelefon2;

        /// <summary>
        /// PLZ Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPLZ;

        /// <summary>
        /// PLZ Label.
        /// </summary>
        private System.Windows.Forms.Label labelPLZ;

        /// <summary>
        /// Stadt Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxStadt;

        /// <summary>
        /// Stadt Label.
        /// </summary>
        private System.Windows.Forms.Label labelStadt;

        /// <summary>
        /// Cancel Button.
        /// </summary>
        private System.Windows.Forms.Button buttonClose;

        /// <summary>
        /// Speichern Button.
        /// </summary>
        private System.Windows.Forms.Button buttonSave;

        /// <summary>
        /// Status Combobox.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxStatus;

        /// <summary>
        /// Status Label.
        /// </summary>
        private System.Windows.Forms.Label labelStatus;

        /// <summary>
        /// Statuswert Textbox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxStatusWert;

        /// <summary>
        /// Statuswert Label.
        /// </summary>
        private System.Windows.Forms.Label labelStatusWert;

        /// <summary>
        /// Datarow.
        /// </summary>
        private System.Data.DataRow r;

        /// <summary>
        /// TbMitglieder.
        /// </summary>
        private TbMitglieder tb;

        /// <summary>
        /// Temporärer Dataset.
        /// </summary>
        private System.Data.DataSet ds;

        /// <summary>
        /// Fehler in der Mitglieform?
        /// </summary>
        private bool error = false;

        /// <summary>
        /// Event neue Nachricht.
        /// </summary>
        private MitgliederForm_Event_NewMessage m_evNewMessage;

        /// <summary>
        /// Update Mitgliederform.
        /// </summary>
        private bool edit = true;

        /// <summary>
        /// Delegate Mitgliederform.
        /// </summary>
        /// <param name="sender">Das Objekt, das das Ereignis ausgelöst hat.</param>
        /// <param name="update">Wird ein update gemacht?</param>
        public delegate void MitgliederForm_Event_NewMessage(object sender, bool update);
    }
}
