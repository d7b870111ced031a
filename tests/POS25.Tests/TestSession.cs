using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.Utilities;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [CollectionDefinition("Program", DisableParallelization = true)]
    public class ProgramCollection
    {
    }

    // Each test builds its own store from the seed data in a temporary folder, then sets up what
    // startup would have set behind the licence: the company, store and workstation of the seed.
    internal static class TestSession
    {
        internal const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        internal static void NewStore()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pos25-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            IdeaBladeConfig.Instance.DataStoreFile = Path.Combine(folder, "DataStore.xml");
            IdeaBladeConfig.Instance.SeedDataFolder = SeedFolder();
        }

        internal static GlobalPM StartBehindLicence()
        {
            NewStore();
            GlobalPM global = GlobalPM.Instance;
            // Nobody is signed in yet: what the program's Logout clears.
            global.Employee = null;
            global.EmployeePermissions.Clear();
            global.CurrentCashier = null;
            global.IsLoggedIn = false;
            global.PersistenceManager = new PersistenceManager();
            global.PersistenceManager.Connect();
            RdbQuery query = new RdbQuery(typeof(InvGroup));
            query.AddClause(InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, 1L);
            global.InvGroup = global.GetEntity<InvGroup>(query);
            POSQuickRefreshCacheDataUtil.LoadWorkstation(global, "POS-01");
            POSQuickRefreshCacheDataUtil.LoadCompanyInfo(global, 1);
            return global;
        }

        // A new manager on the same store file, as another workstation would see the data.
        internal static PersistenceManager Reconnect()
        {
            PersistenceManager pm = new PersistenceManager();
            pm.Connect();
            return pm;
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        // Answers the next modal dialog of type T from inside its own message loop; an answer that
        // fails closes the dialog, so the test fails on its checks instead of waiting.
        internal static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    try
                    {
                        answer(form);
                    }
                    catch (Exception)
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        // Answers the next open-file dialog (Mono's own) as a user does: the path typed as the file
        // name, then Open.
        internal static void AnswerOpenFile(string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Open");
                if (dialog != null)
                {
                    timer.Dispose();
                    Within(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    Within(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
            };
            timer.Start();
        }

        private static System.Collections.Generic.IEnumerable<Control> Within(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Within(c)));
        }

        // Presses a key of the on-screen keypad (kaypad1) of a form.
        internal static void PressKey(Control owner, string key)
        {
            Find(Field<Control>(owner, "kaypad1"), key).PerformClick();
        }

        // Clicks the button of that text, as a click on it does (PerformClick needs a shown window).
        internal static void Click(Control parent, string text)
        {
            SimpleButton button = Find(parent, text);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        internal static SimpleButton Find(Control parent, string text)
        {
            return parent.Controls.OfType<SimpleButton>().FirstOrDefault(b => b.Text == text)
                ?? parent.Controls.Cast<Control>().Select(c => Find(c, text)).FirstOrDefault(b => b != null);
        }

        // The main window over a store of its own, with the manager logged in on its login screen.
        internal static POSMain OpenMain(out Panel dock)
        {
            StartBehindLicence();
            POSMain main = new POSMain(IdeaBladeConfig.Instance);
            StartBehindLicence();
            dock = Field<Panel>(main, "dockPanel");
            Send(main, POS_ScreenChangeEnums.Login);
            Assert.True(LoginTests.LogIn(dock.Controls.OfType<Login>().Single(), "manager", "manager1"));
            return main;
        }

        // Sends the main window the message a screen or button sends.
        internal static void Send(POSMain main, POS_ScreenChangeEnums screen)
        {
            typeof(POSMain).GetMethod("MainMessagePump", Private).Invoke(main, new object[] { screen, null });
            Application.DoEvents();
        }

        internal static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string SeedFolder()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "003_POS25", "Data")))
            {
                dir = dir.Parent;
            }

            return Path.Combine(dir.FullName, "003_POS25", "Data");
        }
    }
}
