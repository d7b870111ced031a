using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5;
using POS2_5.Enums;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class LoginTests
    {
        // The login screen refuses a wrong password and an empty entry, and lets a seeded employee
        // in with the permissions of the employee's security group.
        [Fact]
        public void RefusesAWrongPasswordAndLetsASeededEmployeeIn()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Login login = new Login(global.CompanyCode.ToString());
            POS_ScreenChangeEnums? sent = null;
            login.SendMessage += (screen, payload) => sent = screen;

            Assert.False(LogIn(login, "manager", "wrong"));
            Assert.False(LogIn(login, "", ""));
            Assert.Null(sent);

            Assert.True(LogIn(login, "manager", "manager1"));
            Assert.Equal(POS_ScreenChangeEnums.SuccessfulLogin, sent);
            Assert.Equal("manager", global.Username);
            Assert.True(global.EmployeeHasPermission("LOG_INTO_POS"));
        }

        internal static bool LogIn(Login login, string user, string password)
        {
            TestSession.Field<TextEdit>(login, "txtUsername").Text = user;
            TestSession.Field<TextEdit>(login, "txtPassword").Text = password;
            // The button's handler, as a click on it runs it (PerformClick needs a shown window).
            typeof(Login).GetMethod("btnLogin_Click", TestSession.Private).Invoke(login, new object[] { null, System.EventArgs.Empty });
            return string.IsNullOrEmpty(TestSession.Field<LabelControl>(login, "lblMessage").Text);
        }
    }
}
