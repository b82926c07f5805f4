using de.talvitra.ixsaria.GarroRix;
using Xunit;

namespace GarroRix.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Db.Reset();
        }

        [Fact]
        public void SeededMemberLogsIn()
        {
            Assert.Empty(Ui.Login("1", "admin"));

            LoginForm login = LoginForm.Instance;
            Assert.True(login.GetLogedIn);
            Assert.False(login.GetAbbruch);
            Assert.Equal(LoginForm.PERMISSION.ADMIN, login.GetPermission);
            Assert.Equal("Verwalter", login.GetNachname);
            Assert.Equal("Admin", login.GetVorname);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Assert.Single(Ui.Login("1", "falsch"));
            Assert.False(LoginForm.Instance.GetLogedIn);
        }

        [Fact]
        public void UnknownMemberIsRefused()
        {
            Assert.Single(Ui.Login("99", "admin"));
            Assert.False(LoginForm.Instance.GetLogedIn);
        }
    }
}
