/*
 * Logs a clerk in behind the licence and checks that a manager permission the clerk lacks is
 * granted only through the override prompt with a manager's credentials. Each TestSession.Answer
 * callback is set up before the permission check that opens the prompt, and it drives the prompt
 * through Approve.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5;
using RT_CoreUi.Forms;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class OverrideTests
    {
        // A clerk lacks a manager permission: the override prompt refuses a wrong password and the
        // clerk's own credentials, grants for the manager's, and a cancelled prompt grants nothing.
        [Fact]
        public void TheOverridePromptGrantsOnlyForAManagersCredentials()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            Assert.False(global.EmployeeHasPermission("CAN_ACCESS_MANAGER_OPTIONS"));

            // Slot 0 keeps the message after the wrong password and slot 1 the message after the
            // clerk's own login; the manager's try is judged by the permission result instead.
            string[] messages = new string[2];
            TestSession.Answer<SecurityOverridePrompt>(prompt =>
            {
                messages[0] = Approve(prompt, "manager", "wrong");
                messages[1] = Approve(prompt, "clerk", "clerk1");
                Approve(prompt, "manager", "manager1");
            });
            // The prompt answered above opens during this check, so all three tries happen within
            // this one call, on the same prompt.
            Assert.True(global.EmployeeHasPermissionWithOverride("CAN_ACCESS_MANAGER_OPTIONS"));
            Assert.Contains("not valid", messages[0]);
            Assert.Contains("does not have this permission", messages[1]);

            TestSession.Answer<SecurityOverridePrompt>(prompt => prompt.CancelButton.PerformClick());
            Assert.False(global.EmployeeHasPermissionWithOverride("CAN_ACCESS_MANAGER_OPTIONS"));
        }

        /// <summary>
        /// Fills the prompt's private user and password boxes by field name and clicks Accept; the
        /// label's text afterwards is the prompt's verdict on that try.
        /// </summary>
        private static string Approve(SecurityOverridePrompt prompt, string user, string password)
        {
            TestSession.Field<TextEdit>(prompt, "_txtUserName").Text = user;
            TestSession.Field<TextEdit>(prompt, "_txtPassword").Text = password;
            prompt.AcceptButton.PerformClick();
            return TestSession.Field<LabelControl>(prompt, "_lblMessage").Text;
        }
    }
}
