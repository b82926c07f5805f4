using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using de.talvitra.ixsaria.GarroRix;
using Xunit;

namespace GarroRix.Tests
{
    public class ImportTests
    {
        private UCIxsariaImport import;

        public ImportTests()
        {
            Db.Reset();
            Assert.Empty(Ui.Login("1", "admin"));
        }

        // Loads the lines as a catch file through the main window's import; returns the message boxes
        private List<string> Import(params string[] lines)
        {
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garrorix-tests")).FullName, "fang.txt");
            File.WriteAllLines(file, lines);
            HauptFenster main = new HauptFenster();
            main.Show();
            import = Ui.Get<UCIxsariaImport>(main, "ucImport");

            List<string> boxes = Ui.Dialogs(() => Ui.Get<Button>(import, "btnLoadFile").PerformClick(), dialog => Ui.AcceptFile(dialog, file));
            main.Close();
            Assert.Equal(file, Ui.Get<TextBox>(import, "tbFilePath").Text);
            return boxes;
        }

        [Fact]
        public void CatchFileStopsWithTheProgramsOwnMessageWhileItsFieldNamesAreHidden()
        {
            // A year or survey line that is no number is passed over, not the rest of the file
            List<string> boxes = Import("Y=zwei", "Y=2022", "B_BEGx", "B_BEG1", "0510 LEI HE 2 40 1.5");

            Assert.Contains("konnte nicht gelesen werden. Zeile: 6", Assert.Single(boxes));
            Assert.False(Ui.Get<Button>(import, "btnSave").Visible);
        }

        [Fact]
        public void MarkerLineTakesTheDateOfThePreviousLine()
        {
            // Without waters the lines stop at the water code, after their date was read
            Db.Exec("DELETE FROM gewaesser");

            List<string> boxes = Import("Y=2022", "B_BEG1", "0510 LEI HE", "1299 LEI HE");

            Assert.Equal(2, boxes.Count);
            Assert.All(boxes, box => Assert.Contains("LEI nicht gefunden", box));
        }
    }
}
