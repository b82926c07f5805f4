/*
 * Hosts a UCFangReport control that fills the window, and closes the form when that control raises
 * its event_CloseForm event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace de.talvitra.ixsaria.GarroRix
{
    public class FormReport : Form
    {
        // ***************
        // designer code
        private System.ComponentModel.IContainer components;
        private UCFangReport UcTbReport;

        //*************
        // Konstruktor
        public FormReport()
        {
            InitializeComponent();
        }


        //*****************
        // Events
        private void FormReport_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to event_CloseForm in InitializeComponent, so the embedded control can close the
        /// window that hosts it.
        /// </summary>
        private void UcTbReport_event_CloseForm(object sender)
        {
            this.Close();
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
            this.UcTbReport = new UCFangReport();
            this.SuspendLayout();
            // 
            // UcTbReport
            // 
            this.UcTbReport.BackColor = System.Drawing.Color.CornflowerBlue;
            this.UcTbReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcTbReport.Location = new System.Drawing.Point(0, 0);
            this.UcTbReport.Name = "UcTbReport";
            this.UcTbReport.Size = new System.Drawing.Size(894, 521);
            this.UcTbReport.TabIndex = 0;
            this.UcTbReport.event_CloseForm += new UCFangReport.TbReport_Event_CloseForm(this.UcTbReport_event_CloseForm);
            // 
            // FormReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 521);
            this.Controls.Add(this.UcTbReport);
            this.Name = "FormReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Meine Berichte";
            this.Load += new System.EventHandler(this.FormReport_Load);
            this.ResumeLayout(false);

        }
    }
}
