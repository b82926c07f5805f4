using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using de.talvitra.ixsaria.GarroRix;
using de.talvitra.ixsaria.GarroRix.Properties;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace GarroRix.Tests
{
    public class ReportTests : IDisposable
    {
        private FormReport form;
        private UCFangReport report;

        public ReportTests()
        {
            Db.Reset();
        }

        public void Dispose()
        {
            form?.Close();
        }

        private void Open(string member, string password)
        {
            Assert.Empty(Ui.Login(member, password));
            form = new FormReport();
            Assert.Empty(Ui.Dialogs(form.Show));
            report = Ui.Get<UCFangReport>(form, "UcTbReport");
        }

        private T Control<T>(string name)
        {
            return Ui.Get<T>(report, name);
        }

        private List<string> Bericht()
        {
            return Ui.Dialogs(() => Control<Button>("buttonSelectReport").PerformClick());
        }

        private string[] Shown(params string[] columns)
        {
            DataGridView grid = Control<DataGridView>("dataGridReport");
            DataTable table = (DataTable)grid.DataSource;
            Assert.Equal(table.Rows.Count, grid.Rows.Count);
            return table.Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => Convert.ToString(r[c])))).ToArray();
        }

        private string Viewer()
        {
            return Control<ReportViewer>("reportViewer").Controls[0].Text;
        }

        [Fact]
        public void WithoutFiltersReport1ShowsTheFirstSpeciesInAllWaters()
        {
            Open("1", "admin");

            Assert.Empty(Bericht());

            Assert.Equal("Hecht", Control<ComboBox>("comboFischart").SelectedItem);
            Assert.Equal(new[] { "Ihme|Hecht|4", "Leine|Hecht|5" }, Shown("G_NAME", "F_NAME", "BG_ANZAHL"));
            Assert.Contains("ByGewaesser", Viewer());
            Assert.Contains("MaxYear = 2021", Viewer());
            Assert.Contains("Leine\tHecht\t5", Viewer());
        }

        [Fact]
        public void WithoutStoredSpeciesReport1AnswersWithItsMessage()
        {
            Db.Exec("DELETE FROM fischart");
            Open("1", "admin");

            Assert.Equal(new[] { Resources.Error_DataWasNotChanged, Resources.NoData }, Bericht());
        }

        [Fact]
        public void MemberBoxChoosesReport5Report1OrReport2()
        {
            Open("1", "admin");
            Control<CheckBox>("checkBoxMember").Checked = true;

            Assert.Empty(Bericht());
            Assert.Equal(new[] { "1|Ihme|Hecht|4", "1|Leine|Hecht|2", "1|Leine|Zander|1", "2|Leine|Hecht|3" }, Shown("K_Mitgliedsnummer", "G_NAME", "F_NAME", "BG_ANZAHL"));
            Assert.Contains("ByAll", Viewer());

            Control<ComboBox>("comboFischart").SelectedItem = "Zander";
            Assert.Empty(Bericht());
            Assert.Equal(new[] { "Leine|Zander|1" }, Shown("G_NAME", "F_NAME", "BG_ANZAHL"));
            Assert.Contains("ByGewaesser", Viewer());

            Control<ComboBox>("comboFischart").SelectedItem = "Hecht";
            ComboBox member = Control<ComboBox>("comboMember");
            member.SelectedIndex = -1;
            member.Text = "2";
            Assert.Empty(Bericht());
            Assert.Equal(new[] { "2|Leine|Hecht|3" }, Shown("K_Mitgliedsnummer", "G_NAME", "F_NAME", "BG_ANZAHL"));
            Assert.Contains("M_ID = 2", Viewer());
        }

        [Fact]
        public void YearFilterShowsReport3WithItsCountsAndWaterCount()
        {
            Open("1", "admin");
            Control<CheckBox>("checkBoxFilter").Checked = true;
            Control<DateTimePicker>("dateTimePickerFilter").Value = new DateTime(2020, 6, 1);

            Assert.Empty(Bericht());

            Assert.Equal(new[] { "Leine|2", "Leine|3", "Leine|1" }, Shown("G_NAME", "BG_ANZAHL"));
            Assert.Contains("FilteredWaterCount = 1", Viewer());
            Assert.Contains("Year = 2020", Viewer());
        }

        [Fact]
        public void WaterFilterShowsReport4OfTheChosenWaterOnly()
        {
            Open("1", "admin");
            Control<CheckBox>("checkBoxPowerFilter").Checked = true;

            Assert.Equal(new[] { Resources.NoWaterWasChecked }, Bericht());

            Control<ComboBox>("comboGewaesser").SelectedItem = "Leine";
            Assert.Empty(Bericht());
            Assert.Equal(new[] { "Hecht|5", "Zander|1" }, Shown("F_NAME", "BG_ANZAHL"));
            Assert.Contains("Year = Leine", Viewer());
        }

        [Fact]
        public void RawDataIsSavedToAFile()
        {
            Open("1", "admin");
            Bericht();
            Control<TabControl>("tabControl1").SelectedIndex = 1;
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garrorix-tests")).FullName, "rohdaten.html");
            File.Delete(file);

            Ui.Dialogs(() => Control<Button>("buttonSaveToFile").PerformClick(), dialog => Ui.AcceptFile(dialog, file));

            Assert.Contains("<td>Leine</td>", File.ReadAllText(file));
        }

        [Fact]
        public void UserSeesOnlyItsOwnNumberAndAnEndDateMovedBackByItsDelay()
        {
            Db.AddCatch(2, 1, 1, DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd"), 1);
            Db.AddCatch(2, 1, 1, DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd"), 7);
            Open("2", "bert");

            Assert.Equal(new object[] { Resources.NoSelected, "2" }, Control<ComboBox>("comboMember").Items.Cast<object>());
            Assert.Empty(Bericht());
            Assert.Empty(Bericht());
            Assert.Equal(new[] { "Ihme|Hecht|4", "Leine|Hecht|6" }, Shown("G_NAME", "F_NAME", "BG_ANZAHL"));
            Assert.Equal(DateTime.Today, Control<DateTimePicker>("dateTimePickerTo").Value.Date);
        }
    }
}
