using System;
using System.Windows.Forms;
using de.talvitra.ixsaria.GarroRix;
using Xunit;

namespace GarroRix.Tests
{
    public class ConfigFormTests : IDisposable
    {
        private readonly DatabaseConfigForm form = new DatabaseConfigForm();

        public ConfigFormTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            ConnectionSettings settings = ConnectionSettings.GetInstance();
            settings.LoadSettings();
            settings.SetServer("localhost");
            settings.SetDatabase("garrorix");
            settings.SetDatabaseType("MYSQL");
            Assert.Empty(Ui.Dialogs(settings.SaveSettings));
        }

        [Fact]
        public void OkSavesEachBoxToItsOwnSetting()
        {
            Assert.Equal("localhost", Ui.Get<TextBox>(form, "txt_Server").Text);
            Assert.Equal("garrorix", Ui.Get<TextBox>(form, "txt_DB").Text);
            Ui.Get<TextBox>(form, "txt_Server").Text = "127.0.0.1";
            Ui.Get<ComboBox>(form, "cbDatabaseTyp").SelectedItem = "MSSQL";

            Ui.Get<Button>(form, "cbbLoginOk").PerformClick();

            ConnectionSettings settings = ConnectionSettings.GetInstance();
            Assert.True(settings.LoadSettings());
            Assert.Equal("127.0.0.1", settings.GetServer());
            Assert.Equal("garrorix", settings.GetDatabase());
            Assert.Equal("MSSQL", settings.GetDatabaseType());
            Assert.Equal("3306", settings.GetPort());
            Assert.Empty(Ui.Dialogs(() => new FormDatabaseTable().Show()));
        }

        [Fact]
        public void ClosedSettingsWindowLeavesNoListenerBehind()
        {
            Func<int> listeners = () => Ui.Get<Delegate>(ConnectionSettings.GetInstance(), "configValueListeners").GetInvocationList().Length;
            int before = listeners();

            Ui.Dialogs(() => Ui.Click(LoginForm.Instance, "menuItemDatenbankKonfig_Click"), dialog => dialog.Close());
            Ui.Dialogs(() => Ui.Click(new HauptFenster(), "menuItemDatenbank_Click"), dialog => dialog.Close());

            Assert.Equal(before, listeners());
        }

        [Fact]
        public void TestReportsTheConnection()
        {
            Ui.Get<Button>(form, "cbbDatabaseConnectionTest").PerformClick();

            Assert.Contains("erfolgreich", Ui.Get<RichTextBox>(form, "rtbMessageField").Text);
        }
    }
}
