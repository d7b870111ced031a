/*
 * Signs in an employee of one company and starts the POS session. The login click handler checks
 * the input, looks up an active employee with that company code and user name, and compares the
 * password. On a match it fills the shared GlobalPM session and raises SendMessage with
 * SuccessfulLogin. Enter in the password box and the exit button also reach the host only through
 * SendMessage.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using RT2_5.Models;

namespace POS2_5
{
    /// <summary>
    /// The login screen: checks the user name and password against the company's active employees
    /// in the store and starts the session; a wrong or empty entry is refused on the screen.
    /// </summary>
    public partial class Login : XtraUserControl
    {
        /// <summary>
        /// The empty default handler lets the event be raised without a null check when nothing is
        /// subscribed.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly long _companyCode;

        public Login(string companyCode)
        {
            InitializeComponent();
            // If the text is not a number, TryParse leaves the code at 0, so the query then
            // matches only employees stored with company code 0.
            long.TryParse(companyCode, out _companyCode);
        }

        public void SetFocusUsername()
        {
            txtPassword.EditValue = null;
            lblMessage.Text = string.Empty;
            txtUsername.Focus();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is not, so any spaces in the password must
            // match exactly.
            string username = txtUsername.Text?.Trim();
            string password = txtPassword.Text;

            if (string.IsNullOrWhiteSpace(username) || string.IsNullOrEmpty(password))
            {
                lblMessage.Text = "Enter your user name and password.";
                return;
            }

            Employee employee = null;
            try
            {
                RdbQuery query = new RdbQuery(typeof(Employee));
                query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, _companyCode);
                query.AddClause(EmployeeDataRow.UserNameEntityColumn, EntityQueryOp.EQ, username);
                query.AddClause(EmployeeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                // Loads the employee's security group in the same fetch.
                query.AddSpan(EntityRelations.SecurityGroup_Employee);
                employee = GlobalPM.Instance.GetEntity<Employee>(query);
            }
            catch (PersistenceServerException ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                lblMessage.Text = "Could not connect to the database.";
                return;
            }

            // A missing employee and a wrong password show the same message.
            if (employee == null || employee.IsNullEntity || employee.Password != password)
            {
                LoggingService.Instance.LogTrace("Login", $"Login refused for {username}", GlobalPM.Instance.LoggingLevel);
                txtPassword.EditValue = null;
                lblMessage.Text = "Invalid user name or password.";
                txtPassword.Focus();
                return;
            }

            // These are set before IsLoggedIn becomes true, so the flag is raised only after the
            // employee and permissions are in place.
            GlobalPM.Instance.Employee = employee;
            GlobalPM.Instance.CurrentCashier = employee;
            GlobalPM.Instance.RetrieveEmployeePermissions();
            GlobalPM.Instance.IsLoggedIn = true;

            txtUsername.EditValue = null;
            txtPassword.EditValue = null;
            lblMessage.Text = string.Empty;

            SendMessage(POS_ScreenChangeEnums.SuccessfulLogin, null);
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Runs the same checks as clicking the button.
                btnLogin.PerformClick();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            SendMessage(POS_ScreenChangeEnums.ExitApp, null);
        }
    }
}
