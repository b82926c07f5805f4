using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using de.talvitra.ixsaria.GarroRix;
using Xunit;

namespace GarroRix.Tests
{
    public class TableBrowserTests : IDisposable
    {
        private readonly FormDatabaseTable form = new FormDatabaseTable();

        public TableBrowserTests()
        {
            Db.Reset();
            Assert.Empty(Ui.Dialogs(form.Show));
        }

        public void Dispose()
        {
            form.Close();
        }

        private UCDataGridView Choose(string table)
        {
            Ui.Get<ComboBox>(form, "cbTableSelection").SelectedItem = table;
            return Ui.Get<UCDataGridView>(form, "adGridViewTabelle");
        }

        // The rows the grid shows, besides its row for a new entry
        private static DataTable Shown(UCDataGridView grid)
        {
            DataTable table = (DataTable)grid.dataGridView.DataSource;
            Assert.Equal(table.Rows.Count, grid.dataGridView.Rows.Count - 1);
            return table;
        }

        private static DataRow Select(UCDataGridView grid, int index)
        {
            grid.dataGridView.ClearSelection();
            grid.dataGridView.Rows[index].Selected = true;
            return ((DataRowView)grid.dataGridView.Rows[index].DataBoundItem).Row;
        }

        private static void Fill(Form memberForm, Dictionary<string, string> boxes)
        {
            foreach (KeyValuePair<string, string> box in boxes)
                Ui.Get<TextBox>(memberForm, box.Key).Text = box.Value;
            Ui.Click(memberForm, "ButtonSaveClick");
            memberForm.Close();
        }

        [Fact]
        public void BrowserShowsTheRowsOfEachTable()
        {
            Assert.Equal(new[] { "Verwalter", "Berg" }, Shown(Ui.Get<UCDataGridView>(form, "adGridViewTabelle")).Rows.Cast<DataRow>().Select(r => r["M_NACHNAME"]));
            Assert.Equal(4, Shown(Choose("Begehung")).Rows.Count);
            Assert.Equal("Niedersachsen", Shown(Choose("Land")).Rows[0]["BEZEICHNUNG"]);
        }

        [Fact]
        public void ChoosingATableReplacesTheGrid()
        {
            Choose("Fischart");
            Choose("Gewässer");

            Control frame = Ui.Get<Panel>(form, "panelFrame");
            Assert.Single(frame.Controls);
            Assert.Equal(2, Shown((UCDataGridView)frame.Controls[0]).Rows.Count);
        }

        [Fact]
        public void NewMemberFromInsertCanLogInAndChangeThePassword()
        {
            UCDataGridView grid = Choose("Mitglieder");
            List<string> boxes = Ui.Dialogs(() => Ui.Click(grid, "insertToolStripMenuItem_Click"), memberForm =>
            {
                Assert.Equal("3", Ui.Get<TextBox>(memberForm, "textBoxMNR").Text);
                Fill(memberForm, new Dictionary<string, string> {
                    { "textBoxNachname", "Kurz" }, { "textBoxVorname", "Karl" }, { "textBoxPW", "karl" }, { "textBoxPLZ", "30159" },
                    { "textBoxStadt", "Hannover" }, { "textBoxStrasse", "Am Bach 3" } });
            });

            Assert.Single(boxes);
            Assert.Equal("Kurz", Db.Decrypt(Db.Scalar("SELECT M_NACHNAME FROM mitglieder WHERE M_ID = 3")));
            Assert.Equal(3, Shown(grid).Rows.Count);
            Assert.Empty(Ui.Login("3", "karl"));
            Assert.Equal("Kurz", LoginForm.Instance.GetNachname);

            LoginForm login = LoginForm.Instance;
            boxes = Ui.Dialogs(() => Ui.Click(login, "ButtonPasswortAendern_Click"), passwordForm =>
            {
                Ui.Get<TextBox>(passwordForm, "tbNeuesPasswort").Text = "fisch";
                Ui.Get<Button>(passwordForm, "buttonOk").PerformClick();
            });
            Assert.Single(boxes);
            Assert.Empty(Ui.Login("3", "fisch"));

            // Closed without a new password: the old one stays
            Assert.Empty(Ui.Dialogs(() => Ui.Click(login, "ButtonPasswortAendern_Click"), passwordForm => passwordForm.Close()));
            Assert.Empty(Ui.Login("3", "fisch"));
        }

        [Fact]
        public void UpdateOpensTheMemberWithItsRowAndSaves()
        {
            UCDataGridView grid = Choose("Mitglieder");
            Select(grid, 1);
            Ui.Dialogs(() => Ui.Click(grid, "updateToolStripMenuItem_Click"), memberForm =>
            {
                Assert.Equal("Berg", Ui.Get<TextBox>(memberForm, "textBoxNachname").Text);
                Ui.Get<DateTimePicker>(memberForm, "dateTimePickerEintritt").Value = new DateTime(2024, 3, 1);
                Fill(memberForm, new Dictionary<string, string> { { "textBoxStadt", "Laatzen" } });
            });

            Assert.Equal("Laatzen", Db.Scalar("SELECT M_ORT FROM mitglieder WHERE M_ID = 2"));
            Assert.Equal("01.03.2024", Db.Scalar("SELECT M_MITGLIED_SEIT FROM mitglieder WHERE M_ID = 2"));
            Assert.Equal("Bert", Db.Decrypt(Db.Scalar("SELECT M_VORNAME FROM mitglieder WHERE M_ID = 2")));
        }

        [Fact]
        public void EditSavesAChangedCell()
        {
            UCDataGridView grid = Choose("Begehung");
            Select(grid, 0)["BG_ANZAHL"] = 9;
            Assert.Empty(Ui.Dialogs(() => Ui.Click(grid, "editToolStripMenuItem_Click")));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM begehung WHERE BG_ANZAHL = 9")));

            grid = Choose("Mitglieder");
            Select(grid, 1)["M_ORT"] = "Hemmingen";
            Assert.Empty(Ui.Dialogs(() => Ui.Click(grid, "editToolStripMenuItem_Click")));
            Assert.Equal("Hemmingen", Db.Scalar("SELECT M_ORT FROM mitglieder WHERE M_ID = 2"));
            Assert.Equal("Berg", Db.Decrypt(Db.Scalar("SELECT M_NACHNAME FROM mitglieder WHERE M_ID = 2")));
            Assert.Equal("Berg", Shown(grid).Rows[1]["M_NACHNAME"]);
        }

        [Fact]
        public void DeleteRemovesTheSelectedRow()
        {
            UCDataGridView grid = Choose("Begehung");
            Select(grid, 0);
            Assert.Empty(Ui.Dialogs(() => Ui.Click(grid, "deleteToolStripMenuItem_Click")));
            Assert.Equal(3L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM begehung")));
            Assert.Equal(3, Shown(grid).Rows.Count);

            grid = Choose("Mitglieder");
            Select(grid, 1);
            Assert.Empty(Ui.Dialogs(() => Ui.Click(grid, "deleteToolStripMenuItem_Click")));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM mitglieder")));
            Assert.Equal("Verwalter", Shown(grid).Rows[0]["M_NACHNAME"]);
        }

        [Fact]
        public void PrintWritesTheShownTableToAFile()
        {
            Choose("Fischart");
            string file = Path.Combine(Path.GetTempPath(), "garrorix-fischart.xls");
            File.Delete(file);

            Ui.Dialogs(() => Ui.Get<Button>(form, "btnPrint").PerformClick(), dialog => Ui.AcceptFile(dialog, file));

            Assert.Contains("<td>Zander</td>", File.ReadAllText(file));

            // A cancelled dialog writes nothing, not even to the file of the save before
            File.Delete(file);
            Ui.Dialogs(() => Ui.Get<Button>(form, "btnPrint").PerformClick(), dialog => dialog.Close());
            Assert.False(File.Exists(file));
        }
    }
}
