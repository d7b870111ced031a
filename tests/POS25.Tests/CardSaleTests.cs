using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DataCapDevice;
using DevExpress.XtraEditors;
using POS2_5;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.ZalvatiaClasses.DataCapClasses;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class CardSaleTests
    {
        // A credit sale goes through the amount prompt to the card device on the port the settings
        // name: the prompt refuses more than is due, and the sale is approved within the card's
        // credit and declined beyond it.
        [Fact]
        public void ACreditSaleIsApprovedWithinTheCardsCreditAndDeclinedBeyondIt()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            int port = TestSession.FreePort();
            CardTerminal terminal = new CardTerminal { CreditLimit = 100m };
            terminal.Start(port);
            // The device service runs in this process, so the program finds its listener running.
            FieldInfo listener = typeof(DataCap_64Bit).GetField("dataCapListener", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                POS2_5.Properties.Settings.Default["DataCapListenerPort"] = port;
                listener.SetValue(null, Process.GetCurrentProcess());
                DataCapProcessor.mProcessor = new DataCapSwitch();

                string refused = null;
                EventHandler<XtraMessageShowingArgs> answer = (s, e) => { refused = e.Text; e.Result = DialogResult.OK; };
                XtraMessageBox.Showing += answer;
                EpsCardResponse approved;
                try
                {
                    approved = Sale(12.50m, 1001, "9", "9", "E", "E");
                }
                finally
                {
                    XtraMessageBox.Showing -= answer;
                }

                Assert.Contains("Cannot overpay", refused);
                Assert.Equal("Approved", approved.CmdStatus);
                Assert.Equal("12.50", approved.Amount);

                EpsCardResponse declined = Sale(95m, 1002, "E");
                Assert.Equal("Declined", declined.CmdStatus);
            }
            finally
            {
                listener.SetValue(null, null);
                DataCapProcessor.mProcessor = null;
                terminal.Stop();
            }
        }

        // The clerk keys the amount on the prompt's keypad; E swipes the card for it.
        private static EpsCardResponse Sale(decimal amount, long receipt, params string[] keys)
        {
            TestSession.Answer<DataCapAmountPrompt>(prompt =>
            {
                foreach (string key in keys)
                {
                    TestSession.PressKey(prompt, key);
                }
            });
            return DataCapProcessor.Process_CreditSale(amount, receipt);
        }
    }
}
