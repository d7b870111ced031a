using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        // The licence service's stand-in always refuses, and a service that can't be reached is a
        // refusal too: startup never goes on.
        [Fact]
        public void StartupIsRefusedWhetherTheLicenceServiceAnswersOrNot()
        {
            TestSession.NewStore();
            POSMain main = new POSMain(IdeaBladeConfig.Instance);
            int port = TestSession.FreePort();
            POS2_5.Properties.Settings.Default["LicenseServiceUrl"] = $"http://127.0.0.1:{port}/license/validate";

            StartupResult unreachable = RunStartup(main);
            Assert.False(unreachable.Continue);
            Assert.Null(unreachable.License);

            LicenseService.LicenseServer server = new LicenseService.LicenseServer();
            server.Start(port);
            try
            {
                StartupResult refused = RunStartup(main);
                Assert.False(refused.Continue);
                Assert.True(refused.ShowMessage);
                Assert.Null(refused.License);
                Assert.Contains("403", refused.Log);
            }
            finally
            {
                server.Stop();
            }
        }

        // Behind the licence, the main window's pump shows the login screen; a seeded employee's
        // login leads on to the main menu or the sales screen, and Logout returns to the login.
        [Fact]
        public void LoginLeadsOnFromTheLoginScreenAndLogoutReturnsToIt()
        {
            TestSession.StartBehindLicence();
            POSMain main = new POSMain(IdeaBladeConfig.Instance);
            TestSession.StartBehindLicence();
            Panel dock = TestSession.Field<Panel>(main, "dockPanel");

            TestSession.Send(main, POS_ScreenChangeEnums.Login);
            Login login = dock.Controls.OfType<Login>().Single();

            Assert.False(LoginTests.LogIn(login, "manager", "wrong"));
            Assert.True(LoginTests.LogIn(login, "manager", "manager1"));
            Assert.DoesNotContain(login, dock.Controls.Cast<Control>());
            Assert.NotEmpty(dock.Controls);

            TestSession.Send(main, POS_ScreenChangeEnums.Logout);
            Assert.False(GlobalPM.Instance.IsLoggedIn);
            Assert.Single(dock.Controls.OfType<Login>());
        }


        // Run off the window's thread, as the program awaits it from the message loop.
        private static StartupResult RunStartup(POSMain main)
        {
            return Task.Run(() => (Task<StartupResult>)typeof(POSMain).GetMethod("RunStartupProcess", TestSession.Private).Invoke(main, null)).Result;
        }
    }
}
