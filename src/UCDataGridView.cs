using System;
using System.Data;
using System.Windows.Forms;


using de.talvitra.ixsaria.GarroRix;
using com.talvitra.logger;

namespace de.talvitra.ixsaria.GarroRix
{
    // User Control zur Anzeige von beliebigen Tabellen
    //  DoubleBuffered wird dazu benutzt, das Control Flckerfrei zu gestalten
    public partial class UCDataGridView : UserControl
    {
        // Logger
        Logger wLog = Logger.Instance;

        // Datatable
        DataTable myDT = new DataTable();

        // Der DataSet
        DataSet ds = new DataSet();

        // Datenbank
        Database DB;

        private string SelectedTable = string.Empty;

        private int SelectedRow = -1;

        public UCDataGridView()
            : base()
        {
            InitializeComponent();
            DB = new Database();
            DB.eventDatabaseMessage += ShowMessageBox;
        }

        private void ShowMessageBox(object sender, string message, Logger.STATE state)
        {
            if (state.Equals(Logger.STATE.ERROR) || state.Equals(Logger.STATE.FATAL))
            {
                MessageBox.Show(message, "UCDataGridView : " + state.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // Init UserControl, each Tabel is a new Init
        public void Init(string TableName)
        {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    SelectedTable = TableName;
                    // Vor dem Neuladen lösen, damit das Grid die neu gelesenen Zeilen bindet
                    dataGridView.DataSource = null;
                    // Eine Tabelle lesen
                    if (DB.SelectTable(TableName, ds))
                    {
                        if (ds.Tables[1].Rows.Count > 0)
                        {
                            dataGridView.DataSource = ds.Tables[1];
                            dataGridView.Refresh();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Keine Daten", "Hinweis",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Logg Message
                        wLog.LogMessage(this, Logger.STATE.INFO, "Hinweis",
                            "Tabelle leer " + TableName);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    wLog.LogMessage(this, Logger.STATE.ERROR, "Fehler", e.Message);
                    SelectedTable = string.Empty;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
        }

        public void ExportToExcel()
        {
            try
            {
                saveFileDialog1.Title = "Export DataGridView zu Excel";
                // A cancelled dialog writes nothing, even when an earlier save left its name.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                string file = saveFileDialog1.FileName;
                if (file != string.Empty)
                {
                    HtmlExporter.ExportToFile(ds, file);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                wLog.LogMessage(this, Logger.STATE.ERROR, "Fehler", err.Message);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // close MySQL Database connection
            if (DB != null)
            {
                if (DB.GetConnectionState.Equals(System.Data.ConnectionState.Open))
                {
                    DB.CloseDB();
                }
                DB.eventDatabaseMessage -= ShowMessageBox;
            }
            base.OnHandleDestroyed(e);
        }


        private void OwnerFormShow(string name, DataRowView DRV, bool insert)
        {
            switch (name)
            {
                case "Gruppe":
                    {
                        MessageBox.Show("nichts gefunden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                case "Turnier":
                    {
                        MessageBox.Show("nichts gefunden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                case "mitglieder":
                    {
                        MitgliederForm mitgliederForm = null;
                        if (DRV == null)
                        {
                            mitgliederForm = new MitgliederForm(insert);
                        }
                        else
                        {
                            mitgliederForm = new MitgliederForm(DRV.Row, insert);
                        }

                        mitgliederForm.MitgliederFormUpdateEvent += OwnerFormUpdate;
                        mitgliederForm.ShowDialog();
                        mitgliederForm.MitgliederFormUpdateEvent -= OwnerFormUpdate;
                        break;
                    }
                default:
                    {
                        MessageBox.Show("nichts gefunden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
            }
        }

        private void OwnerFormUpdate(object sender, bool e)
        {
            Init(SelectedTable);
        }

        #region ContextMenue - Standard kontextmenue
        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wLog.LogMessage(this, Logger.STATE.INFO, "Hinweis", "insert neuer Datensatz, neue Datenmaske");
            DataRowView DRV = null;
            OwnerFormShow(SelectedTable, DRV, false);
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wLog.LogMessage(this, Logger.STATE.INFO, "Hinweis", "update, rufe Datenmasken auf");
            if (dataGridView.SelectedRows.Count != 1)
            {
                return;
            }
            DataRowView DRV = (DataRowView)dataGridView.SelectedRows[0].DataBoundItem;
            OwnerFormShow(SelectedTable, DRV, true);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wLog.LogMessage(this, Logger.STATE.INFO, "Hinweis", "delete Datensatz");
            if (dataGridView.SelectedRows.Count != 1)
            {
                return;
            }
            DataRow row = ((DataRowView)dataGridView.SelectedRows[0].DataBoundItem).Row;
            // Erst lösen, dann löschen: das Grid zeigt bis zum Neuladen keine sich ändernde Tabelle
            dataGridView.DataSource = null;
            row.Delete();
            DB.UpdateTable(SelectedTable, ds.Tables[1]);
            Init(SelectedTable);
        }
        #endregion

        #region DataGridView
        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {          
            wLog.LogMessage(this, Logger.STATE.INFO, "Hinweis", "Mouse Event, row : " + e.RowIndex.ToString() + ", column : " + e.ColumnIndex.ToString());
            // Im leeren Bereich der DataGridView
            if (e.Button == MouseButtons.Right && e.RowIndex == -1 && e.ColumnIndex == -1)
            {
                wLog.LogMessage(this, Logger.STATE.INFO, "Hinweis", "leere Bereich");
                return;
            }
            // Im leeren Bereich der DataGridView, Row festhalten
            if (e.Button == MouseButtons.Right && e.RowIndex > -1 && e.ColumnIndex == -1)
            {
                wLog.LogMessage(this, Logger.STATE.INFO, "Hinweis", "leere Bereich 2, Zeile : " + e.RowIndex.ToString());
                return;
            }
            // Row festhalten
            if (e.Button == MouseButtons.Left && e.RowIndex > -1)
            {
                SelectedRow = e.RowIndex;
                wLog.LogMessage(this, Logger.STATE.INFO, "Hinweis", "note Zeile " + e.RowIndex.ToString());
                return;
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DB.UpdateTable(SelectedTable, ds.Tables[1]);
            Init(SelectedTable);
        }
        #endregion

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            wLog.LogMessage(this, Logger.STATE.ERROR, "Fehler", e.Exception.Message);
            MessageBox.Show(e.Exception.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
