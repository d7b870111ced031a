using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace RT_CoreUi.Forms
{
    /// <summary>
    /// Asks another employee (a manager) to sign in to allow an action the current employee may
    /// not do. The override is granted when the credentials match an active employee of the
    /// company, assigned to the store, whose security group holds the permission; ApprovedById is then that employee's id
    /// and the dialog result OK.
    /// </summary>
    public class SecurityOverridePrompt : XtraForm
    {
        private readonly PersistenceManager _pm;
        private readonly long _companyCode;
        private readonly long _invGroupId;
        private readonly string _permission;
        private readonly bool _pinEntry;
        private readonly ILoggingService _logger;
        private readonly string _loggingLevel;
        private readonly TextEdit _txtUserName;
        private readonly TextEdit _txtPassword;
        private readonly LabelControl _lblMessage;

        /// <param name="pinEntry">When true only the password is asked for and it alone picks the employee.</param>
        public SecurityOverridePrompt(PersistenceManager pm, long companyCode, long invGroupId, string permission, bool pinEntry,
            ILoggingService logger, string loggingLevel)
        {
            _pm = pm;
            _companyCode = companyCode;
            _invGroupId = invGroupId;
            _permission = (permission ?? string.Empty).Trim();
            _pinEntry = pinEntry;
            _logger = logger;
            _loggingLevel = loggingLevel;

            Ui.Dialog(this, "Manager Override", 380, 250);
            Ui.Label(this, "A manager must approve: " + _permission, 16, 14);
            Ui.Label(this, "User Name", 16, 52).Visible = !pinEntry;
            _txtUserName = Ui.Text(this, 120, 48, 240);
            _txtUserName.Visible = !pinEntry;
            Ui.Label(this, "Password", 16, 92);
            _txtPassword = Ui.Text(this, 120, 88, 240, true);
            _lblMessage = Ui.Label(this, string.Empty, 16, 128);
            _lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            AcceptButton = Ui.Button(this, "Approve", 140, 194, 110, (s, e) => Approve());
            CancelButton = Ui.Button(this, "Cancel", 260, 194, 100, null, DialogResult.Cancel);
        }

        /// <summary>The id of the employee who approved, 0 while nobody has.</summary>
        public long ApprovedById { get; private set; }

        private void Approve()
        {
            try
            {
                var userName = _txtUserName.Text.Trim();
                var password = _txtPassword.Text;
                var employee = _pm.GetEntities<Employee>(QueryStrategy.DataSourceThenCache)
                    .FirstOrDefault(emp => emp.CompanyCode == _companyCode && !emp.Inactive
                        && (_pinEntry || string.Equals(emp.UserName, userName, StringComparison.OrdinalIgnoreCase))
                        && emp.Password == password
                        && emp.EmployeeAssignStores.Any(a => a.InvGroupId == _invGroupId));

                if (employee == null || employee.IsNullEntity)
                {
                    _lblMessage.Text = "The user name or password is not valid for this store.";
                    _txtPassword.Text = string.Empty;
                    return;
                }

                if (!EntityTools.GetEmployeePerms(_pm, QueryStrategy.DataSourceThenCache, employee.EmployeeId).Any(p => p.Display == _permission))
                {
                    _lblMessage.Text = employee.UserName + " does not have this permission.";
                    _logger?.LogTrace("SecurityOverridePrompt", $"{employee.UserName} lacks {_permission}", _loggingLevel);
                    return;
                }

                _logger?.LogTrace("SecurityOverridePrompt", $"{_permission} approved by {employee.UserName}", _loggingLevel);
                ApprovedById = employee.EmployeeId;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                _logger?.LogException(ex, _loggingLevel);
                _lblMessage.Text = ex.Message;
            }
        }
    }
}
