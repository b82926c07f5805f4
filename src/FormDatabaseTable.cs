/*
 * Shows one database table at a time in a grid that the user picks from a combo box, and exports
 * the shown grid when the print button is clicked. When the form loads it selects the first combo
 * entry, which raises SelectedIndexChanged. That handler maps the display text to a lowercase
 * table name and passes it to loadTable. loadTable swaps out the grid inside panelFrame for a new
 * one initialised with that table. The print button works on whichever grid loadTable created
 * last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using com.talvitra.logger;

namespace de.talvitra.ixsaria.GarroRix
{
    public class FormDatabaseTable : Form
    {
        // *****************
        // public enumerationen
        public enum DB_TABLE { Mitglieder, Begehung, Gewässer, Fischart, Schonzeit, Bundesland }

        // *****************
        // private 
        private UCDataGridView adGridViewTabelle = null;
        private readonly Logger logger = Logger.Instance;
        private readonly DataSet ds = new DataSet();
        private Database database;

        // *****************
        // Designer Felder
        private System.ComponentModel.IContainer components;
        private Panel PnlParent;
        private GroupBox grpBoxSelection;
        private ComboBox cbTableSelection;
        private Panel panelFrame;
        private Button btnPrint;
        //*************
        // Konstruktor
        public FormDatabaseTable()
        {
            InitializeComponent();

            this.Text = Application.ProductName;
        }


        //*****************
        // Events
        private void cbTableSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fallback table, kept when the selected text matches no case below.
            string table = "mitglieder";
            // The case labels must match the combo items added in InitializeComponent character
            // for character, including the umlaut, and the "Land" item maps to "bundesland".
            switch (cbTableSelection.SelectedItem.ToString())
            {
                case "Mitglieder":
                    table = "mitglieder";
                    break;
                case "Begehung":
                    table = "begehung";
                    break;
                case "Gewässer":
                    table = "gewaesser";
                    break;
                case "Fischart":
                    table = "fischart";
                    break;
                case "Schonzeit":
                    table = "schonzeit";
                    break;
                case "Land":
                    table = "bundesland";
                    break;
            }
            loadTable(table);
        }

        private void loadTable(string pTable)
        {
            try
            {
                logger.LogMessage(this, Logger.STATE.DEBUG, GetType().Name, "Load" + pTable);
                // The search runs through child controls by Name, so it finds the grid from the
                // previous selection by the name set below; without this removal each selection
                // would stack another docked grid in the panel.
                Control[] matchingControls = panelFrame.Controls.Find("adGridView", true);
                foreach (Control ctrl in matchingControls)
                {
                    panelFrame.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
                adGridViewTabelle = new UCDataGridView();
                // Must stay equal to the key used in the Find call above.
                adGridViewTabelle.Name = "adGridView";
                adGridViewTabelle.Dock = DockStyle.Fill;
                panelFrame.Controls.Add(adGridViewTabelle);
                // Init runs after the grid is docked in the panel; if it throws, the message is
                // shown and logged, and the new grid stays in the panel.
                adGridViewTabelle.Init(pTable);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "loadTable", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                logger.LogMessage(this, Logger.STATE.ERROR, "loadTable", x.Message);
            }
        }

        private void FormDatabaseTable_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, so the "Mitglieder" table is loaded
            // as soon as the form opens.
            cbTableSelection.SelectedIndex = 0;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Acts on the grid from the latest loadTable call, so it exports the table currently
            // shown.
            adGridViewTabelle.ExportToExcel();
        }

        // **************
        // the code below is for designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatabaseTable));
            this.PnlParent = new System.Windows.Forms.Panel();
            this.panelFrame = new System.Windows.Forms.Panel();
            this.grpBoxSelection = new System.Windows.Forms.GroupBox();
            this.cbTableSelection = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.PnlParent.SuspendLayout();
            this.grpBoxSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlParent
            // 
            this.PnlParent.BackColor = System.Drawing.Color.SteelBlue;
            this.PnlParent.Controls.Add(this.panelFrame);
            this.PnlParent.Controls.Add(this.grpBoxSelection);
            this.PnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlParent.Location = new System.Drawing.Point(0, 0);
            this.PnlParent.Name = "PnlParent";
            this.PnlParent.Size = new System.Drawing.Size(791, 456);
            this.PnlParent.TabIndex = 0;
            // 
            // panelFrame
            // 
            this.panelFrame.BackColor = System.Drawing.Color.DodgerBlue;
            this.panelFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFrame.Location = new System.Drawing.Point(0, 68);
            this.panelFrame.Name = "panelFrame";
            this.panelFrame.Size = new System.Drawing.Size(791, 388);
            this.panelFrame.TabIndex = 1;
            // 
            // grpBoxSelection
            // 
            this.grpBoxSelection.BackColor = System.Drawing.Color.LightSkyBlue;
            this.grpBoxSelection.Controls.Add(this.btnPrint);
            this.grpBoxSelection.Controls.Add(this.cbTableSelection);
            this.grpBoxSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoxSelection.Location = new System.Drawing.Point(0, 0);
            this.grpBoxSelection.Name = "grpBoxSelection";
            this.grpBoxSelection.Size = new System.Drawing.Size(791, 68);
            this.grpBoxSelection.TabIndex = 0;
            this.grpBoxSelection.TabStop = false;
            // 
            // cbTableSelection
            // 
            this.cbTableSelection.FormattingEnabled = true;
            this.cbTableSelection.Items.AddRange(new object[] {
            "Mitglieder",
            "Begehung",
            "Gewässer",
            "Fischart",
            "Schonzeit",
            "Land"});
            this.cbTableSelection.Location = new System.Drawing.Point(12, 24);
            this.cbTableSelection.Name = "cbTableSelection";
            this.cbTableSelection.Size = new System.Drawing.Size(275, 21);
            this.cbTableSelection.TabIndex = 0;
            this.cbTableSelection.SelectedIndexChanged += new System.EventHandler(this.cbTableSelection_SelectedIndexChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPrint.Image = ((System.Drawing.Image)(ButtonImages.PrintImage));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(300, 17);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(96, 34);
            this.btnPrint.TabIndex = 39;
            this.btnPrint.Text = "Drucken";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FormDatabaseTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 456);
            this.Controls.Add(this.PnlParent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDatabaseTable";
            this.Text = "FormDatabaseTable";
            this.Load += new System.EventHandler(this.FormDatabaseTable_Load);
            this.PnlParent.ResumeLayout(false);
            this.grpBoxSelection.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
