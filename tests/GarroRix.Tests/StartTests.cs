using de.talvitra.ixsaria.GarroRix;
using System.Windows.Forms;
using Xunit;

namespace GarroRix.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Db.Reset();
        }

        private static LoginForm Login(string number, string password, out System.Collections.Generic.List<string> boxes)
        {
            LoginForm login = LoginForm.Instance;
            Ui.Call(login, "LoginForm_Load", login, System.EventArgs.Empty);
            Ui.Get<TextBox>(login, "tbMitgliedernummer").Text = number;
            Ui.Get<TextBox>(login, "tbPasswort").Text = password;
            boxes = Ui.Dialogs(() => Ui.Click(login, "buttonAnmelden_Click"));
            return login;
        }

        [Fact]
        public void SeededMemberLogsIn()
        {
            LoginForm login = Login("1", "admin", out var boxes);

            Assert.Empty(boxes);
            Assert.True(login.GetLogedIn);
            Assert.False(login.GetAbbruch);
            Assert.Equal(LoginForm.PERMISSION.ADMIN, login.GetPermission);
            Assert.Equal("Verwalter", login.GetNachname);
            Assert.Equal("Admin", login.GetVorname);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            LoginForm login = Login("1", "falsch", out var boxes);

            Assert.False(login.GetLogedIn);
            Assert.Single(boxes);
        }
    }
}
