namespace de.talvitra.ixsaria.GarroRix
{
    partial class UCFangReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageReport = new System.Windows.Forms.TabPage();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tabPageRawData = new System.Windows.Forms.TabPage();
            this.dataGridReport = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSaveToFile = new System.Windows.Forms.Button();
            this.checkBoxPowerFilter = new System.Windows.Forms.CheckBox();
            this.labelYear = new System.Windows.Forms.Label();
            this.checkBoxFilter = new System.Windows.Forms.CheckBox();
            this.dateTimePickerFilter = new System.Windows.Forms.DateTimePicker();
            this.checkBoxMember = new System.Windows.Forms.CheckBox();
            this.labelMember = new System.Windows.Forms.Label();
            this.comboMember = new System.Windows.Forms.ComboBox();
            this.comboFischart = new System.Windows.Forms.ComboBox();
            this.labelFischart = new System.Windows.Forms.Label();
            this.labelGewaesser = new System.Windows.Forms.Label();
            this.comboGewaesser = new System.Windows.Forms.ComboBox();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.labelDateTo = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.labelDateFrom = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSelectReport = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.dataTableReport1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet1 = new de.talvitra.ixsaria.GarroRix.DataSet1();
            this.dataTableReport1TableAdapter = new de.talvitra.ixsaria.GarroRix.DataSet1TableAdapters.DataTableReport1TableAdapter();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageReport.SuspendLayout();
            this.tabPageRawData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridReport)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableReport1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(859, 532);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageReport);
            this.tabControl1.Controls.Add(this.tabPageRawData);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 118);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(859, 414);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            this.tabControl1.TabIndexChanged += new System.EventHandler(this.OnTabIndexChanged);
            // 
            // tabPageReport
            // 
            this.tabPageReport.Controls.Add(this.reportViewer);
            this.tabPageReport.Location = new System.Drawing.Point(4, 22);
            this.tabPageReport.Name = "tabPageReport";
            this.tabPageReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReport.Size = new System.Drawing.Size(851, 388);
            this.tabPageReport.TabIndex = 0;
            this.tabPageReport.Text = "Bericht";
            this.tabPageReport.UseVisualStyleBackColor = true;
            // 
            // reportViewer
            // 
            this.reportViewer.AutoScroll = true;
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "AllBegehung";
            reportDataSource1.Value = this.dataTableReport1BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "GarroRix.ByGewaesser.ixsaria_report_FishingReport.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 3);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(845, 382);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.ZoomPercent = 75;
            // 
            // tabPageRawData
            // 
            this.tabPageRawData.Controls.Add(this.dataGridReport);
            this.tabPageRawData.Location = new System.Drawing.Point(4, 22);
            this.tabPageRawData.Name = "tabPageRawData";
            this.tabPageRawData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRawData.Size = new System.Drawing.Size(851, 388);
            this.tabPageRawData.TabIndex = 1;
            this.tabPageRawData.Text = de.talvitra.ixsaria.GarroRix.Properties.Resources.RawData;
            this.tabPageRawData.UseVisualStyleBackColor = true;
            // 
            // dataGridReport
            // 
            this.dataGridReport.AllowUserToAddRows = false;
            this.dataGridReport.AllowUserToDeleteRows = false;
            this.dataGridReport.AllowUserToOrderColumns = true;
            this.dataGridReport.BackgroundColor = System.Drawing.Color.SteelBlue;
            this.dataGridReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridReport.Location = new System.Drawing.Point(3, 3);
            this.dataGridReport.Name = "dataGridReport";
            this.dataGridReport.ReadOnly = true;
            this.dataGridReport.Size = new System.Drawing.Size(845, 382);
            this.dataGridReport.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonSaveToFile);
            this.groupBox1.Controls.Add(this.checkBoxPowerFilter);
            this.groupBox1.Controls.Add(this.labelYear);
            this.groupBox1.Controls.Add(this.checkBoxFilter);
            this.groupBox1.Controls.Add(this.dateTimePickerFilter);
            this.groupBox1.Controls.Add(this.checkBoxMember);
            this.groupBox1.Controls.Add(this.labelMember);
            this.groupBox1.Controls.Add(this.comboMember);
            this.groupBox1.Controls.Add(this.comboFischart);
            this.groupBox1.Controls.Add(this.labelFischart);
            this.groupBox1.Controls.Add(this.labelGewaesser);
            this.groupBox1.Controls.Add(this.comboGewaesser);
            this.groupBox1.Controls.Add(this.dateTimePickerTo);
            this.groupBox1.Controls.Add(this.labelDateTo);
            this.groupBox1.Controls.Add(this.dateTimePickerFrom);
            this.groupBox1.Controls.Add(this.labelDateFrom);
            this.groupBox1.Controls.Add(this.buttonClose);
            this.groupBox1.Controls.Add(this.buttonSelectReport);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(859, 118);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // buttonSaveToFile
            // 
            this.buttonSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSaveToFile.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.buttonSaveToFile.Image = ButtonImages.SaveImage();
            this.buttonSaveToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveToFile.Location = new System.Drawing.Point(654, 72);
            this.buttonSaveToFile.Name = "buttonSaveToFile";
            this.buttonSaveToFile.Size = new System.Drawing.Size(96, 34);
            this.buttonSaveToFile.TabIndex = 11;
            this.buttonSaveToFile.Text = "Speichern";
            this.buttonSaveToFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSaveToFile.UseVisualStyleBackColor = false;
            this.buttonSaveToFile.Visible = false;
            this.buttonSaveToFile.Click += new System.EventHandler(this.OnClickSave);
            // 
            // checkBoxPowerFilter
            // 
            this.checkBoxPowerFilter.AutoSize = true;
            this.checkBoxPowerFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPowerFilter.Location = new System.Drawing.Point(592, 64);
            this.checkBoxPowerFilter.Name = "checkBoxPowerFilter";
            this.checkBoxPowerFilter.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPowerFilter.TabIndex = 6;
            this.checkBoxPowerFilter.UseVisualStyleBackColor = true;
            this.checkBoxPowerFilter.CheckedChanged += new System.EventHandler(this.OnPowerFilterChange);
            // 
            // labelYear
            // 
            this.labelYear.AutoSize = true;
            this.labelYear.BackColor = System.Drawing.Color.AliceBlue;
            this.labelYear.Location = new System.Drawing.Point(500, 61);
            this.labelYear.MaximumSize = new System.Drawing.Size(85, 20);
            this.labelYear.MinimumSize = new System.Drawing.Size(85, 20);
            this.labelYear.Name = "labelYear";
            this.labelYear.Padding = new System.Windows.Forms.Padding(1);
            this.labelYear.Size = new System.Drawing.Size(85, 20);
            this.labelYear.TabIndex = 7;
            this.labelYear.Text = "Jahr";
            this.labelYear.UseCompatibleTextRendering = true;
            // 
            // checkBoxFilter
            // 
            this.checkBoxFilter.AutoSize = true;
            this.checkBoxFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFilter.Location = new System.Drawing.Point(592, 89);
            this.checkBoxFilter.Name = "checkBoxFilter";
            this.checkBoxFilter.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFilter.TabIndex = 8;
            this.checkBoxFilter.UseVisualStyleBackColor = true;
            this.checkBoxFilter.CheckedChanged += new System.EventHandler(this.OnFilterChange);
            // 
            // dateTimePickerFilter
            // 
            this.dateTimePickerFilter.CustomFormat = "yyyy";
            this.dateTimePickerFilter.Enabled = false;
            this.dateTimePickerFilter.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFilter.Location = new System.Drawing.Point(500, 86);
            this.dateTimePickerFilter.MaxDate = new System.DateTime(2051, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerFilter.MinDate = new System.DateTime(1960, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerFilter.Name = "dateTimePickerFilter";
            this.dateTimePickerFilter.Size = new System.Drawing.Size(85, 20);
            this.dateTimePickerFilter.TabIndex = 9;
            this.dateTimePickerFilter.Value = new System.DateTime(2011, 4, 28, 0, 0, 0, 0);
            // 
            // checkBoxMember
            // 
            this.checkBoxMember.AutoSize = true;
            this.checkBoxMember.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMember.Location = new System.Drawing.Point(592, 37);
            this.checkBoxMember.Name = "checkBoxMember";
            this.checkBoxMember.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMember.TabIndex = 4;
            this.checkBoxMember.UseVisualStyleBackColor = true;
            this.checkBoxMember.CheckedChanged += new System.EventHandler(this.OnCheckedChangeMember);
            // 
            // labelMember
            // 
            this.labelMember.AutoSize = true;
            this.labelMember.Location = new System.Drawing.Point(500, 19);
            this.labelMember.Name = "labelMember";
            this.labelMember.Size = new System.Drawing.Size(43, 13);
            this.labelMember.TabIndex = 32;
            this.labelMember.Text = "Mitglied";
            // 
            // comboMember
            // 
            this.comboMember.Enabled = false;
            this.comboMember.FormattingEnabled = true;
            this.comboMember.Location = new System.Drawing.Point(500, 35);
            this.comboMember.Name = "comboMember";
            this.comboMember.Size = new System.Drawing.Size(85, 21);
            this.comboMember.TabIndex = 5;
            this.comboMember.Tag = "";
            // 
            // comboFischart
            // 
            this.comboFischart.FormattingEnabled = true;
            this.comboFischart.Location = new System.Drawing.Point(181, 86);
            this.comboFischart.Name = "comboFischart";
            this.comboFischart.Size = new System.Drawing.Size(284, 21);
            this.comboFischart.TabIndex = 3;
            this.comboFischart.Tag = "";
            // 
            // labelFischart
            // 
            this.labelFischart.AutoSize = true;
            this.labelFischart.Location = new System.Drawing.Point(183, 70);
            this.labelFischart.Name = "labelFischart";
            this.labelFischart.Size = new System.Drawing.Size(44, 13);
            this.labelFischart.TabIndex = 30;
            this.labelFischart.Text = "Fischart";
            // 
            // labelGewaesser
            // 
            this.labelGewaesser.AutoSize = true;
            this.labelGewaesser.Location = new System.Drawing.Point(178, 19);
            this.labelGewaesser.Name = "labelGewaesser";
            this.labelGewaesser.Size = new System.Drawing.Size(54, 13);
            this.labelGewaesser.TabIndex = 29;
            this.labelGewaesser.Text = "Gewässer";
            // 
            // comboGewaesser
            // 
            this.comboGewaesser.FormattingEnabled = true;
            this.comboGewaesser.Location = new System.Drawing.Point(181, 35);
            this.comboGewaesser.Name = "comboGewaesser";
            this.comboGewaesser.Size = new System.Drawing.Size(284, 21);
            this.comboGewaesser.TabIndex = 2;
            this.comboGewaesser.Tag = "";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd.MM.yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(20, 86);
            this.dateTimePickerTo.MaxDate = new System.DateTime(2051, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerTo.MinDate = new System.DateTime(1960, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(133, 20);
            this.dateTimePickerTo.TabIndex = 1;
            this.dateTimePickerTo.Value = new System.DateTime(2011, 9, 25, 11, 59, 5, 0);
            // 
            // labelDateTo
            // 
            this.labelDateTo.AutoSize = true;
            this.labelDateTo.Location = new System.Drawing.Point(20, 70);
            this.labelDateTo.Name = "labelDateTo";
            this.labelDateTo.Size = new System.Drawing.Size(54, 13);
            this.labelDateTo.TabIndex = 26;
            this.labelDateTo.Text = "Datum bis";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd.MM.yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(20, 35);
            this.dateTimePickerFrom.MaxDate = new System.DateTime(2051, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerFrom.MinDate = new System.DateTime(1960, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(133, 20);
            this.dateTimePickerFrom.TabIndex = 0;
            this.dateTimePickerFrom.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
            // 
            // labelDateFrom
            // 
            this.labelDateFrom.AutoSize = true;
            this.labelDateFrom.Location = new System.Drawing.Point(20, 19);
            this.labelDateFrom.Name = "labelDateFrom";
            this.labelDateFrom.Size = new System.Drawing.Size(59, 13);
            this.labelDateFrom.TabIndex = 24;
            this.labelDateFrom.Text = "Datum von";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.buttonClose.Image = ButtonImages.CloseImage();
            this.buttonClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClose.Location = new System.Drawing.Point(656, 73);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(96, 34);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Schließen";
            this.buttonClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Visible = false;
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // buttonSelectReport
            // 
            this.buttonSelectReport.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.buttonSelectReport.Image = ButtonImages.ReportImage();
            this.buttonSelectReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSelectReport.Location = new System.Drawing.Point(654, 35);
            this.buttonSelectReport.Name = "buttonSelectReport";
            this.buttonSelectReport.Size = new System.Drawing.Size(96, 34);
            this.buttonSelectReport.TabIndex = 10;
            this.buttonSelectReport.Text = "Bericht";
            this.buttonSelectReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSelectReport.UseVisualStyleBackColor = false;
            this.buttonSelectReport.Click += new System.EventHandler(this.OnClickSelectReport);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "HTML-Datei (*.html)|*.html|Alle Dateien (*.*)|*.*";
            // 
            // dataTableReport1BindingSource
            // 
            this.dataTableReport1BindingSource.DataMember = "DataTableReport1";
            this.dataTableReport1BindingSource.DataSource = this.dataSet1;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "AllBegehung";
            this.dataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataTableReport1TableAdapter
            // 
            this.dataTableReport1TableAdapter.ClearBeforeFill = true;
            // 
            // UCFangReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CornflowerBlue;
            this.Controls.Add(this.panel1);
            this.Name = "UCFangReport";
            this.Size = new System.Drawing.Size(859, 532);
            this.Load += new System.EventHandler(this.OnCreateReportForm);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageReport.ResumeLayout(false);
            this.tabPageRawData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridReport)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableReport1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageReport;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.TabPage tabPageRawData;
        private System.Windows.Forms.DataGridView dataGridReport;
        private System.Windows.Forms.Button buttonSelectReport;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label labelDateTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label labelDateFrom;
        private System.Windows.Forms.ComboBox comboFischart;
        private System.Windows.Forms.Label labelFischart;
        private System.Windows.Forms.Label labelGewaesser;
        private System.Windows.Forms.ComboBox comboGewaesser;
        private System.Windows.Forms.Label labelMember;
        private System.Windows.Forms.ComboBox comboMember;
        private System.Windows.Forms.CheckBox checkBoxMember;
        private System.Windows.Forms.Label labelYear;
        private System.Windows.Forms.CheckBox checkBoxFilter;
        private System.Windows.Forms.DateTimePicker dateTimePickerFilter;
        private System.Windows.Forms.CheckBox checkBoxPowerFilter;
        private System.Windows.Forms.Button buttonSaveToFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private de.talvitra.ixsaria.GarroRix.DataSet1 dataSet1;
        private System.Windows.Forms.BindingSource dataTableReport1BindingSource;
        private de.talvitra.ixsaria.GarroRix.DataSet1TableAdapters.DataTableReport1TableAdapter dataTableReport1TableAdapter;
    }
}
