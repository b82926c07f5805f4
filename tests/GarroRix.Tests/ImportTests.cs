using System;
using System.IO;
using System.Windows.Forms;
using de.talvitra.ixsaria.GarroRix;
using Xunit;

namespace GarroRix.Tests
{
    public class ImportTests
    {
        [Fact]
        public void CatchFileStopsWithTheProgramsOwnMessageWhileItsFieldNamesAreHidden()
        {
            Db.Reset();
            Assert.Empty(Ui.Login("1", "admin"));
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garrorix-tests")).FullName, "fang.txt");
            File.WriteAllLines(file, new[] { "Y=2022", "B_BEG1", "0510 LEI HE 2 40 1.5" });
            HauptFenster main = new HauptFenster();
            main.Show();
            UCIxsariaImport import = Ui.Get<UCIxsariaImport>(main, "ucImport");

            var boxes = Ui.Dialogs(() => Ui.Get<Button>(import, "btnLoadFile").PerformClick(), dialog => Ui.AcceptFile(dialog, file));
            main.Close();

            Assert.Contains("konnte nicht gelesen werden. Zeile: 4", Assert.Single(boxes));
            Assert.Equal(file, Ui.Get<TextBox>(import, "tbFilePath").Text);
            Assert.False(Ui.Get<Button>(import, "btnSave").Visible);
        }
    }
}
