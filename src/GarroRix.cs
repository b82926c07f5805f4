using System;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;

namespace de.talvitra.ixsaria.GarroRix
{
    public class TbBegehung
    {
        private Database MySqlConn;
        private MySqlCommand mySqlCMD = new MySqlCommand();
        private MySqlDataAdapter mySqlADP = new MySqlDataAdapter();
        private MySqlCommandBuilder mySqlCMDB;
        public delegate void TbBegehung_Event_NewMessage(object sender, string message);
        private event TbBegehung_Event_NewMessage ev_TbBegehungMessage;

        public event TbBegehung_Event_NewMessage TbBegehungMessage
        {
            add { ev_TbBegehungMessage += value; }
            remove { ev_TbBegehungMessage -= value; }
        }
        public TbBegehung()
        {
            MySqlConn = new Database();
            MySqlConn.MySqlDB_Error += MySqlMessage;

            mySqlCMD = new MySqlCommand();
            mySqlADP = new MySqlDataAdapter();
            mySqlADP.RowUpdated += MySqlRowUpdated;
            mySqlCMDB = new MySqlCommandBuilder(mySqlADP);
        }
        public void Dispose()
        {
            if (MySqlConn != null)
            { MySqlConn.MySqlDB_Error -= MySqlMessage; }

            if (mySqlADP != null)
            { mySqlADP.RowUpdated -= MySqlRowUpdated; }
        }
        private void MySqlRowUpdated(object sender, MySqlRowUpdatedEventArgs e)
        {
            if (ev_TbBegehungMessage != null)
            { ev_TbBegehungMessage(sender, "RecordsAffected: " + e.RecordsAffected.ToString()); }
        }

        private void MySqlMessage(object sender, MySqlInfoMessageEventArgs e)
        {
            MySqlError mySql = e.errors[e.errors.Length - 1];
            string.Format("Level:{1}", mySql.Code, mySql.Level, mySql.Message);
        }
        public string GetDataSetName
        {
            get { return SqlBegehung.TableName; }
        }
        public bool DeleteBegehung(string ID)
        {
            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD = SqlBegehung.TbBegehung_Delete(ID);
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;
                    mySqlCMD.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }

        public bool InsertBegehung(string M_ID, string G_ID, string F_ID, string BG_JAHR, string BG_DATUM, string BG_LAENGE, string BG_GEWICHT, string BG_ANZAHL, string BG_BEMERKUNG)
        {
            try
            {
                BG_DATUM = DataHelpers.ConvertDateFormat(BG_DATUM);

                if (MySqlConn.OpenDB())
                {
                    mySqlCMD = SqlBegehung.TbBegehung_Insert(M_ID, G_ID, F_ID, BG_JAHR, BG_DATUM, BG_LAENGE, BG_GEWICHT, BG_ANZAHL, BG_BEMERKUNG);
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;
                    mySqlCMD.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }

        public string Select_TB_Begehung(string M_ID, string G_ID, string F_ID, string BG_JAHR, string BG_DATUM)
        {
            String sCount = String.Empty;
            try
            {
                BG_DATUM = DataHelpers.ConvertDateFormat(BG_DATUM);

                if (MySqlConn.OpenDB())
                {
                    mySqlCMD = SqlBegehung.TbBegehung_Select(M_ID, G_ID, F_ID, BG_JAHR, BG_DATUM);
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    MySqlDataReader DBReader = mySqlCMD.ExecuteReader();
                    DBReader.Read();
                    if (DBReader.HasRows)
                    { sCount = DBReader[0].ToString(); }
                    DBReader.Close();
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return String.Empty;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return sCount;
        }

        public bool Select_TB_Begehung_Report(DataSet ds, string sDatumVon, string sDatumBis, string F_ID, string G_ID, string M_ID, int iReportNr)
        {
            if (ds == null && ev_TbBegehungMessage != null)
            {
                ev_TbBegehungMessage(this, "Error (SQL timerProgress_Tick) " + SqlBegehung.DataSetIsNull);
                return false;
            }

            try
            {
                sDatumVon = DataHelpers.ConvertDateFormat(sDatumVon);
                sDatumBis = DataHelpers.ConvertDateFormat(sDatumBis);

                if (MySqlConn.OpenDB())
                {
                    if (iReportNr == 1)
                    { mySqlCMD = SqlBegehung.TbBegehung_Report1(sDatumVon, sDatumBis, F_ID, G_ID); }
                    else if (iReportNr == 2)
                    { mySqlCMD = SqlBegehung.TbBegehung_Report2(M_ID, sDatumVon, sDatumBis, F_ID, G_ID); }
                    else if (iReportNr == 5)
                    { mySqlCMD = SqlBegehung.TbBegehung_Report5(M_ID, sDatumVon, sDatumBis, F_ID, G_ID); }

                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    ds.Clear();
                    mySqlADP.Fill(ds);
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }

        public bool Select_TB_Begehung_Report3(DataSet ds, string sYear)
        {
            if (ds == null && ev_TbBegehungMessage != null)
            {
                ev_TbBegehungMessage(this, "Error (SQL timerProgress_Tick) " + SqlBegehung.DataSetIsNull);
                return false;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD = SqlBegehung.TbBegehung_Report3(sYear);
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    ds.Clear();
                    mySqlADP.Fill(ds);
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }

        public bool MergeBegehung(DataSet ds, string sYear)
        {

            DataSet dsBegehungen = new DataSet();

            if (ds == null && ev_TbBegehungMessage != null)
            {
                ev_TbBegehungMessage(this, "Error (SQL timerProgress_Tick) " + SqlBegehung.DataSetIsNull);
                return false;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD = SqlBegehung.TbBegehung_Report4(sYear);
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    dsBegehungen.Clear();
                    mySqlADP.Fill(dsBegehungen);
                }


                if (dsBegehungen.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        for (int y = 0; y < dsBegehungen.Tables[0].Rows.Count; y++)
                        {
                            if (dsBegehungen.Tables[0].Rows[y]["ID"].ToString().Equals(ds.Tables[0].Rows[i]["ID"].ToString()))
                            {
                                ds.Tables[0].Rows[i]["BG_ANZAHL"] = dsBegehungen.Tables[0].Rows[y]["BG_ANZAHL"];
                            }
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }

        public bool MergeBegehungGewaesser(DataSet ds, string G_ID)
        {

            DataSet dsBegehungen = new DataSet();

            if (ds == null && ev_TbBegehungMessage != null)
            {
                ev_TbBegehungMessage(this, "Error (SQL timerProgress_Tick) " + SqlBegehung.DataSetIsNull);
                return false;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD.CommandText = SqlBegehung.TbBegehung_Report4();
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    dsBegehungen.Clear();
                    mySqlADP.Fill(dsBegehungen);
                }


                if (dsBegehungen.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        for (int y = 0; y < dsBegehungen.Tables[0].Rows.Count; y++)
                        {
                            if (dsBegehungen.Tables[0].Rows[y]["G_ID"].ToString().Equals(G_ID) && dsBegehungen.Tables[0].Rows[y]["F_NAME"].ToString().Equals(ds.Tables[0].Rows[i]["F_NAME"].ToString()))
                            {
                                ds.Tables[0].Rows[i]["BG_ANZAHL"] = dsBegehungen.Tables[0].Rows[y]["BG_ANZAHL"];
                            }
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }
        private bool Select_TB_Begehung_Report4(DataSet ds, string sYear)
        {
            if (ds == null && ev_TbBegehungMessage != null)
            {
                ev_TbBegehungMessage(this, "Error (SQL timerProgress_Tick) " + SqlBegehung.DataSetIsNull);
                return false;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD = SqlBegehung.TbBegehung_Report4(sYear);
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    ds.Clear();
                    mySqlADP.Fill(ds);
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }

        private bool Select_TB_Begehung_GewaesserReport(DataSet ds)
        {
            if (ds == null && ev_TbBegehungMessage != null)
            {
                ev_TbBegehungMessage(this, "Error (SQL timerProgress_Tick) " + SqlBegehung.DataSetIsNull);
                return false;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD.CommandText = SqlBegehung.TbBegehung_Report4();
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    ds.Clear();
                    mySqlADP.Fill(ds);
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }

        public bool Select_TB_Begehung_Report4(DataSet ds, string sVonYear, string sBisYear, string sG_ID)
        {
            if (ds == null && ev_TbBegehungMessage != null)
            {
                ev_TbBegehungMessage(this, "Error (SQL timerProgress_Tick) " + SqlBegehung.DataSetIsNull);
                return false;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD = SqlBegehung.TbBegehung_Report4(sVonYear, sBisYear, sG_ID);
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    ds.Clear();
                    mySqlADP.Fill(ds);
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }

        public int Select_TB_Begehung_Erfassung(ref DataTable dt, string M_ID, string BG_DATUM, bool year)
        {
            int iCount = -1;

            if (dt == null)
            {
                this.ev_TbBegehungMessage(this, "Error (Select_TB_Begehung_Erfassung) DataTable ist NULL");
                return iCount;
            }

            try
            {
                BG_DATUM = DataHelpers.ConvertDateFormat(BG_DATUM);

                if (MySqlConn.OpenDB())
                {
                    mySqlADP = new MySqlDataAdapter(SqlBegehung.TbBegehung_Select(M_ID, BG_DATUM, year));
                    mySqlADP.SelectCommand.Connection = MySqlConn.GetConnection;
                    new MySqlCommandBuilder(mySqlADP);
                    mySqlADP.Fill(dt);
                    iCount = dt.Rows.Count;
                }
                else
                {
                    this.ev_TbBegehungMessage(this, "Error (Select_TB_Begehung_Erfassung) MySqlConn.OpenDB() = false");
                    return iCount;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbBegehungMessage != null)
                {
                    ev_TbBegehungMessage(this, "Error (SQL Mothod Select) " + ex.Message);
                    return iCount;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return iCount;
        }

        public bool InitDataTableColumns(ref DataTable dt)
        {
            dt = new DataTable();
            dt.Clear();
            dt.TableName = SqlBegehung.TableName;
            dt.Columns.Add(new DataColumn("ID", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("M_ID", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("G_ID", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("F_ID", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("BG_DATUM", Type.GetType("System.DateTime")));
            dt.Columns.Add(new DataColumn("BG_JAHR", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("BG_LAENGE", Type.GetType("System.Single")));
            dt.Columns.Add(new DataColumn("BG_GEWICHT", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("BG_ANZAHL", Type.GetType("System.String")));
            return true;
        }
        public bool InitDataTableColumnsView(ref DataTable dt)
        {
            dt = new DataTable();
            dt.Clear();
            dt.TableName = "CustomerHead";
            dt.Columns.Add(new DataColumn("Gewässer", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("MS ID", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("Fischart", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("Jahr", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("Datum", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("Länge", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("Gewicht", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("Anzahl", Type.GetType("System.String")));
            return true;
        }

        public int UpdateTable(DataTable dt)
        {
            Int32 iRowsAffected = -1;

            if (dt == null)
            {
                this.ev_TbBegehungMessage(this, "Error (UpdateDataTable) DataTable ist NULL");
                return iRowsAffected;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlADP = new MySqlDataAdapter("SELECT * FROM begehung", MySqlConn.GetConnection);
                    new MySqlCommandBuilder(mySqlADP);
                    mySqlADP.Fill(dt);
                }
                else
                {
                    this.ev_TbBegehungMessage(this, "Error (Update_TB_Messerie) MySqlConn.OpenDB() = false");
                    return iRowsAffected;
                }

                if (MySqlConn.OpenDB())
                {
                    iRowsAffected = mySqlADP.Update(dt);
                    return iRowsAffected;
                }
            }
            catch (ArgumentNullException ex)
            {
                this.ev_TbBegehungMessage(this, "Error (UpdateSalesRow) ReturnValue: " + ex.Message);
                return iRowsAffected;
            }
            catch (InvalidOperationException ex)
            {
                this.ev_TbBegehungMessage(this, "Error (UpdateSalesRow) ReturnValue: " + ex.Message);
                return iRowsAffected;
            }
            catch (DBConcurrencyException ex)
            {
                this.ev_TbBegehungMessage(this, "Error (UpdateSalesRow) ReturnValue: " + ex.Message);
                return iRowsAffected;
            }
            catch (SystemException ex)
            {
                this.ev_TbBegehungMessage(this, "Error (UpdateSalesRow) ReturnValue: " + ex.Message);
                return iRowsAffected;
            }
            catch (Exception ex)
            {
                this.ev_TbBegehungMessage(this, "Error (UpdateSalesRow) ReturnValue: " + ex.Message);
                return iRowsAffected;
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return iRowsAffected;
        }
    }
    public class TbFischart
    {
        private Database MySqlConn;
        private MySqlCommand mySqlCMD = new MySqlCommand();
        private MySqlDataAdapter mySqlADP = new MySqlDataAdapter();
        private MySqlCommandBuilder mySqlCMDB;
        public delegate void TbFischart_Event_NewMessage(object sender, string message);
        private event TbFischart_Event_NewMessage ev_TbFischartMessage;

        public event TbFischart_Event_NewMessage TbFischartMessage
        {
            add { ev_TbFischartMessage += value; }
            remove { ev_TbFischartMessage -= value; }
        }
        public TbFischart()
        {
            MySqlConn = new Database();
            MySqlConn.MySqlDB_Error += MySqlMessage;

            mySqlCMD = new MySqlCommand();
            mySqlADP = new MySqlDataAdapter();
            mySqlADP.RowUpdated += MySqlRowUpdated;
            mySqlCMDB = new MySqlCommandBuilder(mySqlADP);
        }
        public void Dispose()
        {
            if (MySqlConn != null)
            { MySqlConn.MySqlDB_Error -= MySqlMessage; }

            if (mySqlADP != null)
            { mySqlADP.RowUpdated -= MySqlRowUpdated; }
        }
        private void MySqlRowUpdated(object sender, MySqlRowUpdatedEventArgs e)
        {
            if (ev_TbFischartMessage != null)
            { ev_TbFischartMessage(sender, "RecordsAffected: " + e.RecordsAffected.ToString()); }
        }

        private void MySqlMessage(object sender, MySqlInfoMessageEventArgs e)
        {
            MySqlError mySql = e.errors[e.errors.Length - 1];
            string.Format("Level:{1}", mySql.Code, mySql.Level, mySql.Message);
        }
        public string GetDataSetName
        {
            get { return SqlFischart.TableName; }
        }
        public bool SelectFischart(DataSet ds)
        {
            if (ds == null && ev_TbFischartMessage != null)
            {
                ev_TbFischartMessage(this, "Error (Select Fischart) " + SqlFischart.DataSetIsNull);
                return false;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD.CommandText = SqlFischart.TbFischart_Select();
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    ds.Clear();
                    mySqlADP.Fill(ds);
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbFischartMessage != null)
                {
                    ev_TbFischartMessage(this, "Error (Select_Fischart) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }
    }
    public class TbGewaesser
    {
        private Database MySqlConn;
        private MySqlCommand mySqlCMD = new MySqlCommand();
        private MySqlDataAdapter mySqlADP = new MySqlDataAdapter();
        private MySqlCommandBuilder mySqlCMDB;
        public delegate void TbGewaesser_Event_NewMessage(object sender, string message);
        private event TbGewaesser_Event_NewMessage ev_TbGewaesserMessage;

        public event TbGewaesser_Event_NewMessage TbGewaesserMessage
        {
            add { ev_TbGewaesserMessage += value; }
            remove { ev_TbGewaesserMessage -= value; }
        }
        public TbGewaesser()
        {
            MySqlConn = new Database();
            MySqlConn.MySqlDB_Error += MySqlMessage;

            mySqlCMD = new MySqlCommand();
            mySqlADP = new MySqlDataAdapter();
            mySqlADP.RowUpdated += MySqlRowUpdated;
            mySqlCMDB = new MySqlCommandBuilder(mySqlADP);
        }
        public void Dispose()
        {
            if (MySqlConn != null)
            { MySqlConn.MySqlDB_Error -= MySqlMessage; }

            if (mySqlADP != null)
            { mySqlADP.RowUpdated -= MySqlRowUpdated; }
        }
        private void MySqlRowUpdated(object sender, MySqlRowUpdatedEventArgs e)
        {
            if (ev_TbGewaesserMessage != null)
            { ev_TbGewaesserMessage(sender, "RecordsAffected: " + e.RecordsAffected.ToString()); }
        }

        private void MySqlMessage(object sender, MySqlInfoMessageEventArgs e)
        {
            MySqlError mySql = e.errors[e.errors.Length - 1];
            string.Format("Level:{1}", mySql.Code, mySql.Level, mySql.Message);
        }
        public string GetDataSetName
        {
            get { return SqlGewaesser.TableName; }
        }
        public bool SelectGewaesser(DataSet ds)
        {
            if (ds == null && ev_TbGewaesserMessage != null)
            {
                ev_TbGewaesserMessage(this, "Error (Load_TB_Gewaesser) " + SqlGewaesser.DataSetIsNull);
                return false;
            }

            try
            {
                if (MySqlConn.OpenDB())
                {
                    mySqlCMD.CommandText = SqlGewaesser.TbGewaesser_Select();
                    mySqlCMD.Connection = MySqlConn.GetConnection;
                    mySqlCMD.CommandTimeout = MySqlConn.GetTimeout;
                    mySqlCMD.CommandType = CommandType.Text;

                    mySqlADP.SelectCommand = mySqlCMD;
                    ds.Clear();
                    mySqlADP.Fill(ds);
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (ev_TbGewaesserMessage != null)
                {
                    ev_TbGewaesserMessage(this, "Error (Load_TB_Gewaesser) " + ex.Message);
                    return false;
                }
            }
            finally
            {
                MySqlConn.CloseDB();
            }
            return false;
        }
    }
}
