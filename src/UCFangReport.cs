/*
 * Lets a user choose a date range, water, fish species, member or year, queries catch records
 * through TbBegehung, shows the rows in a grid and renders them in a local report viewer. On Load,
 * OnCreateReportForm fills the three combo boxes and keeps the water, species and member DataSets
 * in fields for later name-to-ID lookups. A click on the report button runs OnClickSelectReport,
 * which turns the checkbox states into one path: a Select*Report call that replaces
 * mSelectedReport, then a Button*Report call that binds that result's first table to an embedded
 * report definition. The checkbox handlers keep the member option apart from the two year options.
 * Error events from the table helpers show a message box and go to the shared logger, and the raw
 * data tab can be saved as an HTML file.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using de.talvitra.ixsaria.GarroRix.Properties;
using com.talvitra.logger;

namespace de.talvitra.ixsaria.GarroRix
{
    public partial class UCFangReport : UserControl
    {
        #region Private Data

        /// <summary>
        /// Database connection object; its MySqlDB_Error event is routed to the
        /// MySqlInfoMessageEventArgs overload of OnMySqlErrorInfo.
        /// </summary>
        private Database mDatabase = null;
        /// <summary>
        /// Table helpers, one per table. The constructor wires each helper's message event to a
        /// handler that shows the text in an error box and logs it.
        /// </summary>
        private TbGewaesser mGewaesser = null;
        private TbFischart mFischart = null;
        private TbBegehung mBegehung = null;
        private TbMitglieder mMitglieder = null;

        /// <summary>
        /// Caches filled by OnCreateReportForm. The combo lookup methods scan them to turn a
        /// displayed name back into its ID, and ButtonSubReport hands their first tables to the
        /// report viewer.
        /// </summary>
        private DataSet mGewaesserDataSet = null;
        private DataSet mFischartDataSet = null;
        private DataSet mMitgliederDataSet = null;
        
        private readonly Logger LOGGER = Logger.Instance;

        /// <summary>
        /// Result of the most recent Select*Report call. The Button*Report methods, the grid and
        /// OnClickSave all read it, so each new selection replaces it before a report is built.
        /// </summary>
        private DataSet mSelectedReport = new DataSet("Begehung_Report");
        
        /// <summary>
        /// Query bounds as DateTime.ToString() text. OnClickSelectReport widens them by one day on
        /// each side and passes them to SelectBegehungReport.
        /// </summary>
        private string mReportSelDateFrom = string.Empty;
        private string mReportSelDateTo   = string.Empty;

        #endregion

        /// <summary>
        /// Creates the helpers and hooks their events before InitializeComponent builds the
        /// controls; no combo data is loaded here, that waits for the Load event.
        /// </summary>
        public UCFangReport()
        {
            //--- lege eine neue DataBase Connection an...
            mDatabase = new Database();
            // Errors from the connection are only logged, because the overload this resolves to
            // shows no message box.
            mDatabase.MySqlDB_Error += new EventHandler<MySql.Data.MySqlClient.MySqlInfoMessageEventArgs>(OnMySqlErrorInfo);

            mGewaesser = new TbGewaesser();
            mMitglieder = new TbMitglieder();
            mMitglieder.TbMitgliederMessage += new TbMitglieder.TbMitglieder_Event_NewMessage(OnMySqlErrorInfo);
            mGewaesser.TbGewaesserMessage += new TbGewaesser.TbGewaesser_Event_NewMessage(OnGewaesserInfo);

            mFischart = new TbFischart();
            mFischart.TbFischartMessage += new TbFischart.TbFischart_Event_NewMessage(OnFischartInfo);

            mBegehung = new TbBegehung();
            mBegehung.TbBegehungMessage += new TbBegehung.TbBegehung_Event_NewMessage(OnBegehungInfo);

            InitializeComponent();
        }
        public delegate void TbReport_Event_CloseForm(object sender);
        /// <summary>
        /// Raised by OnClose with this control as the sender; nothing is raised while no handler is
        /// attached.
        /// </summary>
        public event TbReport_Event_CloseForm event_CloseForm = null;

        /// <summary>
        /// Detaches every handler the constructor attached, null-checking each field first. A new
        /// delegate with the same target and method compares equal to the one added, so -= finds
        /// and removes it.
        /// </summary>
        ~UCFangReport()
        {
            if (mGewaesser != null)
                mGewaesser.TbGewaesserMessage -= new TbGewaesser.TbGewaesser_Event_NewMessage(OnGewaesserInfo);
            if (mFischart != null)
                mFischart.TbFischartMessage -= new TbFischart.TbFischart_Event_NewMessage(OnFischartInfo);
            if (mBegehung != null)
                mBegehung.TbBegehungMessage -= new TbBegehung.TbBegehung_Event_NewMessage(OnBegehungInfo);
            if (mMitglieder != null)
                mMitglieder.TbMitgliederMessage -= new TbMitglieder.TbMitglieder_Event_NewMessage(OnMySqlErrorInfo);
            if (mDatabase != null)
                mDatabase.MySqlDB_Error -= new EventHandler<MySql.Data.MySqlClient.MySqlInfoMessageEventArgs>(OnMySqlErrorInfo);
        }

        /// <summary>
        /// Receives TbMitglieder messages: it shows the text in an error box and then logs it with
        /// state ERROR.
        /// </summary>
        void OnMySqlErrorInfo(object sender, string s)
        {
            MessageBox.Show(s, "Report-Form (MySql-Database)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            LOGGER.LogMessage(this, Logger.STATE.ERROR, "Report-Form (MySql-Database)", s);
        }

        void OnBegehungInfo(object sender, string s)
        {
            MessageBox.Show(s, "Report-Form (Begehung)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            LOGGER.LogMessage(this, Logger.STATE.ERROR, "Report-Form (Begehung)", s);
        }
        
        /// <summary>
        /// Handles the database's MySqlDB_Error event. Only the last entry of s.errors is read;
        /// with three errors, index 2 is used. Code, level and message are formatted into one line
        /// and logged without a message box.
        /// </summary>
        void OnMySqlErrorInfo(object sender, MySql.Data.MySqlClient.MySqlInfoMessageEventArgs s)
        {
            MySql.Data.MySqlClient.MySqlError err = s.errors[s.errors.Length - 1];
            string msg = string.Format("ERROR branch ({0}) Level ({1}): {2}", err.Code, err.Level, err.Message);

            LOGGER.LogMessage(this, Logger.STATE.ERROR, "Report-Form (MySql-Query)", msg);
        }

        void OnGewaesserInfo(object sender, string s)
        {
            MessageBox.Show(s, "Form-Report (Gewaesser)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            LOGGER.LogMessage(this, Logger.STATE.ERROR, "Form-Report (Gewaesser)", s);
        }

        void OnFischartInfo(object sender, string s)
        {
            MessageBox.Show(s, "Form-Report (Fischart)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            LOGGER.LogMessage(this, Logger.STATE.ERROR, "Form-Report (Fischart)", s);
        }

        /// <summary>
        /// Logs the text with state FREE and shows no box.
        /// </summary>
        void OnLogMessage(object sender, string log)
        {
            LOGGER.LogMessage(this, Logger.STATE.FREE, "Report-Form", log);
        }

        #region MethodPublic

        /// <summary>
        /// Runs the main catch query with the given date bounds, species, water and member IDs and
        /// a report number. OnClickSelectReport passes 1, 2 or 5. On success with rows, the grid is
        /// bound to the first table of the result.
        /// </summary>
        public void SelectBegehungReport(string sDatumVon, string sDatumBis, string F_ID, string G_ID, string M_ID, int iReportNr)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // A fresh DataSet is used on every call, so the previous result never survives a
                // new selection, even when the query fails.
                mSelectedReport = new DataSet();

                if (mBegehung.Select_TB_Begehung_Report(mSelectedReport, sDatumVon, sDatumBis, F_ID, G_ID, M_ID, iReportNr) == true)
                {
                    // A successful query with zero rows shows an information box instead of
                    // binding, and the grid keeps its earlier data source.
                    if (mSelectedReport.Tables[0].Rows.Count > 0)
                    {
                        dataGridReport.DataSource = mSelectedReport.Tables[0];

                        dataGridReport.Refresh();
                    }
                    else
                    {
                        MessageBox.Show(Resources.Error_DataWasNotChanged, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        LOGGER.LogMessage(this, Logger.STATE.FREE, Resources.Information_Header, Resources.Error_DataWasNotChanged);
                    }
                }
                else
                {
                    MessageBox.Show(Resources.Error_DataWasNotChanged, Resources.NotLogginMember_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LOGGER.LogMessage(this, Logger.STATE.FREE, Resources.Header_CouldNotBeChanged, Resources.Error_DataWasNotChanged);
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message, Resources.MySqlError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.MySqlError, err.Message);
            }
            
            // The catch above handles every exception, so the cursor returns to default after both
            // success and failure.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Year query: when rows arrive, MergeBegehung further processes the same DataSet with the
        /// year, and the grid is bound only when that returns true.
        /// </summary>
        public void SelectBegehungReport3(string sYear)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                mSelectedReport = new DataSet();

                if (mBegehung.Select_TB_Begehung_Report3(mSelectedReport, sYear) == true)
                {
                    if (mSelectedReport.Tables[0].Rows.Count > 0)
                    {
                        // A false result leaves the grid unchanged and shows nothing, but
                        // mSelectedReport already holds the queried rows that the following report
                        // call uses.
                        if (mBegehung.MergeBegehung(mSelectedReport, sYear) == true)
                        {
                            dataGridReport.DataSource = mSelectedReport.Tables[0];

                            dataGridReport.Refresh();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.Error_DataWasNotChanged, Resources.BegehungTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        LOGGER.LogMessage(this, Logger.STATE.FREE, Resources.BegehungTitle, Resources.Error_DataWasNotChanged);
                    }
                }
                else
                {
                    MessageBox.Show(Resources.Error_DataWasNotChanged, Resources.Error_BegehungReport, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LOGGER.LogMessage(this, Logger.STATE.FREE, Resources.Error_BegehungReport, Resources.Error_DataWasNotChanged);
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message, "Fa.Bi.-Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, "Fa.Bi.-Report", err.Message);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Year-range query for one water. The rows are passed to MergeBegehungGewaesser with the
        /// water ID, and the grid is bound only when that succeeds.
        /// </summary>
        public void SelectBegehungReport4(string sVonYear, string sBisYear, string sG_ID)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                mSelectedReport = new DataSet();

                if (mBegehung.Select_TB_Begehung_Report4(mSelectedReport, sVonYear, sBisYear, sG_ID) == true)
                {
                    if (mSelectedReport.Tables[0].Rows.Count > 0)
                    {
                        if (mBegehung.MergeBegehungGewaesser(mSelectedReport, sG_ID) == true)
                        {
                            dataGridReport.DataSource = mSelectedReport.Tables[0];
                            dataGridReport.Refresh();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.Error_DataWasNotChanged, Resources.BegehungTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        LOGGER.LogMessage(this, Logger.STATE.FREE, Resources.BegehungTitle, Resources.Error_DataWasNotChanged);
                    }
                }
                else
                {
                    MessageBox.Show(Resources.Error_DataWasNotChanged, Resources.ConnectionInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LOGGER.LogMessage(this, Logger.STATE.FREE, Resources.ConnectionInfo, Resources.Error_DataWasNotChanged);
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message, Resources.Error_BegehungReport, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.Error_BegehungReport, err.Message);
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region ComboFunction

        /// <summary>
        /// Maps the selected species name back to its F_ID by scanning mFischartDataSet.
        /// Resources.AllFischart comes back when no row matches, which is what the NoSelected entry
        /// gets unless a species has that same name. The loop does not break, so with duplicate
        /// names the last matching row wins: rows with IDs 3 and 7 under one name give "7".
        /// </summary>
        private string ComboFischartSelected()
        {
            string sSelectedString = Resources.AllFischart;

            //--- hole alle Treffer...
            if (mFischartDataSet != null)
            {
                for (int i = 0; i < mFischartDataSet.Tables[0].Rows.Count; i++)
                {
                    // SelectedItem must be set here. Load selects index 0 after a successful
                    // species query.
                    if (mFischartDataSet.Tables[0].Rows[i]["F_Name"].ToString().Equals(comboFischart.SelectedItem.ToString()))
                        sSelectedString = mFischartDataSet.Tables[0].Rows[i]["F_ID"].ToString();
                }
            }

            return sSelectedString;
        }

        /// <summary>
        /// Water lookup. NoSelected returns Resources.AllFischart, the same no-filter value the
        /// species lookup uses, and the power filter path tests for it. A name with no matching row
        /// returns string.Empty instead.
        /// </summary>
        private string ComboGewaesserSelected()
        {
            string sSelectedString = string.Empty;
            if (comboGewaesser.SelectedItem.ToString().Equals(Resources.NoSelected))
            {
                sSelectedString = Resources.AllFischart;
                return sSelectedString;
            }

            //--- hole alle Treffer...
            if (mGewaesserDataSet != null)
            {
                for (int i = 0; i < mGewaesserDataSet.Tables[0].Rows.Count; i++)
                {
                    if (mGewaesserDataSet.Tables[0].Rows[i][Resources.G_NAME].ToString().Equals(comboGewaesser.SelectedItem.ToString()))
                        sSelectedString = mGewaesserDataSet.Tables[0].Rows[i][Resources.G_ID].ToString();
                }
            }

            return sSelectedString;
        }

        private string ComboMemberSelected()
        {
            string sSelectedString = string.Empty;

            // With nothing selected, the typed text is tried as the selection. A ComboBox leaves
            // SelectedItem null when that text is not among its items, so index 0, the NoSelected
            // entry, is taken instead.
            if (comboMember.SelectedItem == null)
            {
                comboMember.SelectedItem = comboMember.Text;

                if (comboMember.SelectedItem == null)
                    comboMember.SelectedIndex = 0;
            }

            if (comboMember.SelectedItem.ToString().Equals(Resources.NoSelected))
            {
                sSelectedString = Resources.AllFischart;
                return sSelectedString;
            }

            //--- hole alle Treffer...
            if (mMitgliederDataSet != null)
            {
                // Matches K_Mitgliedsnummer and returns the same column, so the result is the
                // selected text when some row holds it and string.Empty otherwise. For example, a
                // USER's own number that is missing from mMitgliederDataSet yields an empty member
                // ID.
                for (int i = 0; i < mMitgliederDataSet.Tables[0].Rows.Count; i++)
                {
                    if (mMitgliederDataSet.Tables[0].Rows[i]["K_Mitgliedsnummer"].ToString().Equals(comboMember.SelectedItem.ToString()))
                        sSelectedString = mMitgliederDataSet.Tables[0].Rows[i]["K_Mitgliedsnummer"].ToString();
                }
            }

            return sSelectedString;
        }

        #endregion

        #region Function

        /// <summary>
        /// The relative file name resolves against the process's current directory. The schema is
        /// written together with the data.
        /// </summary>
        private static void ExportDataSet(ref DataSet ds)
        {
            ds.WriteXml("YEARLY_REPORT.xml", XmlWriteMode.WriteSchema);
        }

        private static void ExportDataSetSchema(ref DataSet ds)
        {
            //---------------------------------------------------
            //--- Export the DataSet schema to the XML file.
            //---------------------------------------------------

            // Define the FileStream object with file path
            // and FileMode enumeration.
            string filepath = "YEARLY_REPORT.xsd";
            // FileMode.Create replaces an existing file. The schema is written as UTF-16 through
            // Encoding.Unicode, and closing the writer below also closes this stream.
            FileStream fstream = new FileStream(filepath,
                FileMode.Create);

            // Create an XmlTextWrite with FileStream object.
            XmlTextWriter xmlWrite = new XmlTextWriter(fstream,
                System.Text.Encoding.Unicode);

            // Use WriteXmlSchema method to write the schema only.
            ds.WriteXmlSchema(xmlWrite);

            // Close the Text writer.
            xmlWrite.Close();
        }

        //----------------------------------------------------------------------------------

        private void ButtonGewaesserReport()
        {
            try
            {
                // Zero rows stops here with a NoData box before the viewer is reset, so the
                // previous report stays on screen.
                if (mSelectedReport.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(Resources.NoData, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                                
                // Only the first row's B_MaxDatum becomes MaxYear. It is sent empty when the
                // species lookup returns AllFischart, meaning no species matched.
                string year = mSelectedReport.Tables[0].Rows[0]["B_MaxDatum"].ToString();
                if (this.ComboFischartSelected().Equals(Resources.AllFischart))
                    year = string.Empty;

                ReportDataSource rds = null;

                //--- 1) create Datasource
                rds = new ReportDataSource("AllBegehung");
                // The source name must match the dataset name used inside the report definition.
                // It replaces the designer's source of the same name, which pointed at the binding
                // source.
                rds.Value = mSelectedReport.Tables[0];

                //--- set layout
                reportViewer.Reset();
                // Reset drops the loaded definition and clearing removes the designer's source, so
                // only this table feeds the report.
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(rds);
                reportViewer.LocalReport.ReportEmbeddedResource = "GarroRix.ByGewaesser.ixsaria_report_FishingReport.rdlc";

                // Parameters are set after the embedded resource is chosen, because LocalReport
                // checks them against the loaded definition. A name that definition lacks throws
                // into the catch below.
                reportViewer.LocalReport.SetParameters(new ReportParameter[] {   
                    new ReportParameter("MaxYear", year),
                    new ReportParameter("ReportLanguage", Resources.Language)
                });
                // Page-width zoom replaces the designer's fixed 75 percent.
                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.RefreshReport();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.Information_Header, err.Message);
            }
        }

        private void ButtonMemberReport()
        {
            try
            {
                if (mSelectedReport.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(Resources.NoData, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // MaxYear and M_ID both come from the first row alone; the other rows' values are
                // not compared.
                string year = mSelectedReport.Tables[0].Rows[0]["B_MaxDatum"].ToString();
                string mNr = mSelectedReport.Tables[0].Rows[0]["K_Mitgliedsnummer"].ToString();

                ReportDataSource rds = null;
            
                //--- 1) create Datasource
                rds = new ReportDataSource("AllBegehung");
                rds.Value = mSelectedReport.Tables[0];

                //--- set layout
                reportViewer.Reset();
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(rds);
                // The member layout also needs M_ID, which the water layout above does not get.
                reportViewer.LocalReport.ReportEmbeddedResource = "GarroRix.ByMember.ixsaria_report_FishingReport.rdlc";

                reportViewer.LocalReport.SetParameters(new ReportParameter[] {   
                    new ReportParameter("M_ID", mNr),
                    new ReportParameter("MaxYear", year),
                    new ReportParameter("ReportLanguage", Resources.Language)
                });

                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.RefreshReport();

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.Information_Header, err.Message);
            }
        }

        /// <summary>
        /// Checks that the result, water and species tables all have rows. It then renames the
        /// three first tables so each name equals its data source name. No embedded resource or
        /// parameters are set here, so the definition the viewer holds after Reset is used.
        /// </summary>
        private void ButtonSubReport()
        {
            try
            {
                if (mSelectedReport.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(Resources.NoData, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // mGewaesserDataSet and mFischartDataSet come from OnCreateReportForm, so this
                // needs Load to have run.
                if (mGewaesserDataSet.Tables[0].Rows.Count == 0)
                {

                    MessageBox.Show(Resources.WaterNotDefined, Resources.MySqlError, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (mFischartDataSet.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(Resources.FishSpeciesNotDefined, Resources.MySqlError, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                // These renames change the shared cached tables, not copies, so later readers see
                // the new table names.
                mSelectedReport.Tables[0].TableName = "AllBegehung";
                mGewaesserDataSet.Tables[0].TableName = "Gewaesser";
                mFischartDataSet.Tables[0].TableName = "Fischart";

                ReportDataSource rds0 = null;
                //--- 1) create Datasource
                rds0 = new ReportDataSource("AllBegehung");
                rds0.Value = mSelectedReport.Tables[0];

                ReportDataSource rds1 = null;
                //--- 1) create Datasource
                rds1 = new ReportDataSource("Gewaesser");
                rds1.Value = mGewaesserDataSet.Tables[0];

                ReportDataSource rds2 = null;
                //--- 1) create Datasource
                rds2 = new ReportDataSource("Fischart");
                rds2.Value = mFischartDataSet.Tables[0];

                //--- set layout
                reportViewer.Reset();
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(rds0);
                reportViewer.LocalReport.DataSources.Add(rds1);
                reportViewer.LocalReport.DataSources.Add(rds2);

                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.RefreshReport();
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.Information_Header, err.Message);
            }
        }

        /// <summary>
        /// Year-filter report. Besides the rows, it passes the year and a count of waters as
        /// parameters.
        /// </summary>
        private void ButtonFilterReport(string sYear)
        {
            try
            {
                if (mSelectedReport.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(Resources.NoData, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                ReportDataSource rds = null;
                
                //--- Get the distinct rows from the DataSet

                DataTable results = new DataTable();
                DataSetHelper distinctHelper = new DataSetHelper();

                // SelectDistinct receives the G_NAME resource, the result table and the G_ID
                // resource, and returns a new table built from the current result.
                results = distinctHelper.SelectDistinct(
                    Resources.G_NAME,
                    mSelectedReport.Tables[0],
                    Resources.G_ID
                );

                // COUNT in DataTable.Compute counts non-null values of the column, and the empty
                // filter means every row is considered. A returned table with 4 rows with names
                // gives "4", which becomes FilteredWaterCount.
                object sum = results.Compute("COUNT(" + Resources.G_NAME + ")", String.Empty);
                String s1 = Convert.ToString(sum);

                //--- 1) create Datasource
                rds = new ReportDataSource("AllBegehung");
                rds.Value = mSelectedReport.Tables[0];

                //--- set layout
                reportViewer.Reset();
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(rds);
                reportViewer.LocalReport.ReportEmbeddedResource = "GarroRix.ByFilter.ixsaria_report_FilterReport.rdlc";

                reportViewer.LocalReport.SetParameters(new ReportParameter[] {   
                    new ReportParameter("Year", sYear),
                    new ReportParameter("ReportLanguage", Resources.Language),
                    new ReportParameter("FilteredWaterCount", s1)
                });

                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.RefreshReport();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.Information_Header, err.Message);
            }
        }

        /// <summary>
        /// Registers the table under FilterBegehung, the source name this yearly-by-water
        /// definition uses. The sYear argument fills the parameter named by Resources.Year, and
        /// OnClickSelectReport passes the selected water's display text here.
        /// </summary>
        private void ButtonFishingReport(string sYear)
        {
            try
            {
                if (mSelectedReport.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(Resources.NoData, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                ReportDataSource rds = null;

                //--- 1) create Datasource
                rds = new ReportDataSource("FilterBegehung");
                rds.Value = mSelectedReport.Tables[0];

                //--- set layout
                reportViewer.Reset();
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(rds);
                reportViewer.LocalReport.ReportEmbeddedResource = "GarroRix.ByYearly.ixsaria_report_YearlyReport.rdlc";

                reportViewer.LocalReport.SetParameters(new ReportParameter[] {   
                    new ReportParameter(Resources.Year, sYear),
                    new ReportParameter("ReportLanguage", Resources.Language)
                });
                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.RefreshReport();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.Information_Header, err.Message);
            }

        }

        /// <summary>
        /// Report over all rows of the current result, with only the language parameter.
        /// </summary>
        private void ButtonYearlyReport()
        {
            try
            {
                if (mSelectedReport.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(Resources.NoData, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                ReportDataSource rds = null;

                //--- 1) create Datasource
                rds = new ReportDataSource("AllBegehung");
                rds.Value = mSelectedReport.Tables[0];

                //--- set layout
                reportViewer.Reset();
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(rds);
                reportViewer.LocalReport.ReportEmbeddedResource = "GarroRix.ByAll.ixsaria_report_YearlyReport.rdlc";

                reportViewer.LocalReport.SetParameters(new ReportParameter[] {   
                    new ReportParameter("ReportLanguage", Resources.Language)
                });

                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.RefreshReport();

            }
            catch (Exception err)
            {
                // The box shows the inner exception's message when one exists, while the log keeps
                // the outer message.
                string message = (err.InnerException != null) ? err.InnerException.Message : err.Message;
                MessageBox.Show(message, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.Information_Header, err.Message);
            }
        }

        //--- Event Handler -----------------------------------------------------
        private void OnClickSelectReport(object sender, EventArgs e)
        {          
            //---------------------------------
            //--- calculation of the delay days...            
            DateTime dtDateFromValue = dateTimePickerFrom.Value;

            // Each bound moves one day outward, keeping its time of day. Picker values 01.01.2009
            // and 25.09.2011 become 31.12.2008 and 26.09.2011.
            dtDateFromValue = dtDateFromValue.AddDays(-1);

            DateTime dtDateToValue = dateTimePickerTo.Value;

            dtDateToValue = dtDateToValue.AddDays(1);

            // ToString uses the current culture's date format, and the queries receive this text.
            mReportSelDateFrom = dtDateFromValue.ToString();
            mReportSelDateTo = dtDateToValue.ToString();

            LoginForm login = LoginForm.Instance;

            // The USER check reads comboMember before ComboMemberSelected runs, so it sees the
            // selection as the user left it.
            if (login.GetPermissionAsString.Equals(LoginForm.PERMISSION.USER.ToString()))
            {
                if (comboMember.SelectedItem.ToString().Equals(Resources.NoSelected))
                {
                    try
                    {
                        // GetDelayDays is text. Convert.ToInt32 turns null into 0, which skips the
                        // shift, and throws on non-numeric text.
                        string delay = login.GetDelayDays;

                        int ddelays = Convert.ToInt32(delay);

                        if (ddelays > 0)
                        {
                            // For a USER login with no member chosen, the end date is pulled back
                            // by the login's delay days. The step runs after the +1 day above. For
                            // example, with a picker value of 31.03 and a delay of 14, the end
                            // date becomes 01.04 and then 18.03. Only the query gets the shifted
                            // value; the picker keeps the chosen date, so every click starts from
                            // it.
                            dtDateToValue = dtDateToValue.AddDays(-ddelays);

                            mReportSelDateTo = dtDateToValue.ToString();
                        }
                    }
                    catch (System.Exception err)
                    {
                        // A delay that cannot be parsed ends the whole click without any query.
                        MessageBox.Show(err.Message, Resources.Warning_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            // --------------------------------

            string sFIndex = ComboFischartSelected();
            // All three lookups run before branching, so every path uses the same IDs.
            // ComboMemberSelected can move comboMember to index 0 when nothing was selected.
            string sGIndex = ComboGewaesserSelected();
            string sMIndex = ComboMemberSelected();

            // Paths are tried in order: no option, member, year filter, power filter. The first
            // match runs its query and report and returns.
            if ((checkBoxMember.Checked == false)
                && (checkBoxFilter.Checked == false)
                && (checkBoxPowerFilter.Checked == false))
            {                  

                if (comboFischart.SelectedItem.ToString().Equals(Resources.NoSelected) && comboFischart.Items.Count > 1)
                {
                    // Index 0 is always the NoSelected entry, because OnCreateReportForm adds it
                    // first. Index 1 is therefore the first species. This report runs for all
                    // species only when no species is stored.
                    comboFischart.SelectedIndex = 1;
                    sFIndex = ComboFischartSelected();
                }

                // The member ID is empty here, so no member filter applies.
                SelectBegehungReport(mReportSelDateFrom, mReportSelDateTo, sFIndex, sGIndex, string.Empty, 1);
                ButtonGewaesserReport();
                return;
            }
           
            if (checkBoxMember.Checked == true)
            {
                // Member checked without a species: report number 5 with the member ID, shown in
                // the all-rows yearly layout.
                if (comboFischart.SelectedItem.ToString().Equals(Resources.NoSelected))
                {
                    SelectBegehungReport(mReportSelDateFrom, mReportSelDateTo, sFIndex, sGIndex, sMIndex, 5);
                    ButtonYearlyReport();
                    return;
                }
                // With the member option checked but NoSelected chosen, this runs the same query
                // and layout as the no-option path, without the species fallback.
                if (comboMember.SelectedItem.ToString().Equals(Resources.NoSelected))
                {
                    SelectBegehungReport(mReportSelDateFrom, mReportSelDateTo, sFIndex, sGIndex, string.Empty, 1);
                    ButtonGewaesserReport();
                    return;
                }
                else
                {
                    // Report number 2 with the member ID, shown in the member layout.
                    SelectBegehungReport(mReportSelDateFrom, mReportSelDateTo, sFIndex, sGIndex, sMIndex, 2);
                    ButtonMemberReport();
                    return;
                }
            }

            if (checkBoxFilter.Checked == true)
            {
                //--- YEAR
                DateTime selYear = dateTimePickerFilter.Value;
                // Only the year of the filter picker is used; a value of 28.04.2011 gives "2011".
                int iYearCheck = selYear.Year;
                string sYearCheck = iYearCheck.ToString();
                SelectBegehungReport3(sYearCheck);
                this.ButtonFilterReport(sYearCheck);
                return;
            }

            // checkBoxFilter is always false here, because its branch has already returned.
            if (checkBoxPowerFilter.Checked == true && checkBoxFilter.Checked == false)
            {
                try
                {
                    string sYear = dateTimePickerFrom.Value.Year.ToString();
                    string sBisYear = dateTimePickerTo.Value.Year.ToString();

                    int iBackYear = Convert.ToInt32(sYear);
                    int iNextYear = Convert.ToInt32(sBisYear);
                    // Each year moves one step outward: 2010 to 2011 becomes "2009" to "2012".
                    iBackYear--;
                    iNextYear++;

                    sYear = iBackYear.ToString();
                    sBisYear = iNextYear.ToString();

                    // The AllFischart value from the water lookup means NoSelected, so the click
                    // stops before querying. A name with no matching row gives an empty sGIndex,
                    // and the query still runs.
                    if (sGIndex.Equals(Resources.AllFischart) == true)
                    {
                        MessageBox.Show(Resources.NoWaterWasChecked, Resources.Information_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    SelectBegehungReport4(sYear, sBisYear, sGIndex);
                    // The water's display name, not a year, goes in as the sYear argument.
                    this.ButtonFishingReport(comboGewaesser.SelectedItem.ToString());
                }
                catch (System.Exception err)
                {
                    MessageBox.Show(err.Message, "Setting-MySql", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, "Setting-MySql", err.Message);
                }
            }
        }

        private void OnClose(object sender, EventArgs e)
        {
            if (event_CloseForm != null)
                event_CloseForm(this);
        }

        /// <summary>
        /// Runs on Load and fills the combo boxes from the three table helpers, keeping each
        /// DataSet in its field.
        /// </summary>
        private void OnCreateReportForm(object sender, EventArgs e)
        {
            //--- hole die Gewaesser
            mGewaesserDataSet = new DataSet("AllGewaesser");
            if (mGewaesser.SelectGewaesser(mGewaesserDataSet) == true)
            {
                // The water NoSelected entry is added only when the query succeeds, so a failed
                // query leaves this combo empty.
                comboGewaesser.Items.Add(Resources.NoSelected);

                for (int i = 0; i < mGewaesserDataSet.Tables[0].Rows.Count; i++)
                {
                    string sText = mGewaesserDataSet.Tables[0].Rows[i][Resources.G_NAME].ToString();

                    // Repeated names are skipped, so combo positions do not line up with row
                    // positions. This is why the lookups match by name.
                    if (comboGewaesser.Items.Contains(sText) == false)
                    {
                        comboGewaesser.Items.Add(sText);
                    }
                }

                comboGewaesser.SelectedIndex = 0;
            }

            //--- hole die Fischarten...
            mFischartDataSet = new DataSet("OnlyFischart");
            // The species NoSelected entry is added before the query, so index 0 is always
            // NoSelected. The selection is set only when the query succeeds.
            comboFischart.Items.Add(Resources.NoSelected);

            if (mFischart.SelectFischart(mFischartDataSet) == true)
            {
                for (int i = 0; i < mFischartDataSet.Tables[0].Rows.Count; i++)
                {
                    string sText = mFischartDataSet.Tables[0].Rows[i]["F_Name"].ToString();

                    if (comboFischart.Items.Contains(sText) == false)
                    {
                        comboFischart.Items.Add(sText);
                    }
                }

                comboFischart.SelectedIndex = 0;
            }

            //--- check if login is a user member
            LoginForm login = LoginForm.Instance;
            
            //--- hole die Mitgliedsnummern...
            comboMember.Items.Add(Resources.NoSelected);

            mMitgliederDataSet = new DataSet("OnlyMitglieder");
            // The result of this query is not checked. The member list below reads Tables[0] only
            // on the non-USER path.
            mMitglieder.SelectMitglieder(mMitgliederDataSet);

            // A USER login sees only its own member number. Other logins get every distinct M_ID
            // value from the member table.
            if (login.GetPermissionAsString.Equals(LoginForm.PERMISSION.USER.ToString()))                             
            { 
                comboMember.Items.Add(login.GetMitgliedNummer);
            }
            else
            {
                if (mMitgliederDataSet.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < mMitgliederDataSet.Tables[0].Rows.Count; i++)
                    {
                        string sText = mMitgliederDataSet.Tables[0].Rows[i][Resources.M_ID].ToString();

                        if (comboMember.Items.Contains(sText) == false)
                        {
                            comboMember.Items.Add(sText);
                        }
                    }
                }
            }
            // Index 0 is NoSelected in both cases, because it was added first.
            comboMember.SelectedIndex = 0;
            //----
            dateTimePickerTo.Value = DateTime.Now;
        }

        private void OnCheckedChangeMember(object sender, EventArgs e)
        {
            if (checkBoxMember.Checked == true)
            {
                comboMember.Enabled = true;
                // When the power filter was checked, its handler runs from the next line, unchecks
                // and disables checkBoxFilter and re-enables this checkbox.
                checkBoxPowerFilter.Enabled = false;
                checkBoxPowerFilter.Checked = false;
                labelYear.Enabled = false;
                checkBoxFilter.Enabled = false;
            }
            else
            {
                comboMember.Enabled = false;
                checkBoxPowerFilter.Enabled = true;
                // Setting Checked raises CheckedChanged only on a change, and OnPowerFilterChange
                // then runs inside this handler. It disables checkBoxMember again, so the member
                // box stays locked until the power filter is unchecked.
                checkBoxPowerFilter.Checked = true;
                labelYear.Enabled = true;
                checkBoxFilter.Enabled = true;
            }
        }

        /// <summary>
        /// While the year filter is checked, its picker is usable and the member option is locked.
        /// </summary>
        private void OnFilterChange(object sender, EventArgs e)
        {
            if (checkBoxFilter.Checked == true)
            {
                dateTimePickerFilter.Enabled = true;
                checkBoxMember.Enabled = false;
            }
            else
            {
                dateTimePickerFilter.Enabled = false;
                checkBoxMember.Enabled = true;
            }
        }

        /// <summary>
        /// Checking locks and clears the member option. Unchecking also clears the year filter, and
        /// that checkbox's own handler then disables its picker.
        /// </summary>
        private void OnPowerFilterChange(object sender, EventArgs e)
        {
            if (checkBoxPowerFilter.Checked == true)
            {
                checkBoxFilter.Enabled = true;
                checkBoxMember.Enabled = false;
                checkBoxMember.Checked = false;
            }
            else
            {
                checkBoxFilter.Enabled = false;
                checkBoxFilter.Checked = false;
                checkBoxMember.Enabled = true;
            }
        }

        private void OnTabIndexChanged(object sender, EventArgs e)
        {
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tp = tabControl1.SelectedTab;

            // The tab text is compared with Resources.RawData, the resource the designer puts on
            // the raw data tab, so the save button appears only there.
            if (tp.Text.Equals(Resources.RawData))
                buttonSaveToFile.Visible = true;
            else
                buttonSaveToFile.Visible = false;
        }

        private void OnClickSave(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.Title = Resources.Export;
                // A cancelled dialog writes nothing, even when an earlier save left its name.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;

                string filename = saveFileDialog1.FileName;
                // An empty name writes nothing.
                if (filename != string.Empty)
                {
                    // The whole mSelectedReport DataSet is exported, not the grid, so column order
                    // changed in the grid does not reach the file.
                    HtmlExporter.ExportToFile(mSelectedReport, filename);
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message, Resources.RawData, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LOGGER.LogMessage(this, Logger.STATE.EXCEPTION, Resources.RawData, err.Message);
            }
        }

        #endregion
    }
}
