/*
 * Loads the company's active employees once, when the form is built, and lists them by user name.
 * OK, or a double-click, returns the selected employee in SearchResult. With nothing selected the
 * form stays open.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Picks an active employee of the company; OK returns it in SearchResult.
    /// </summary>
    public class EmployeeSearchPrompt : XtraForm
    {
        private readonly ListBox _employees;

        public EmployeeSearchPrompt()
        {
            Text = "Select Employee";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 420);
            var gpm = GlobalPM.Instance;
            var query = new RdbQuery(typeof(Employee));
            // Both clauses must match: the current company code and not inactive.
            query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, gpm.CompanyCode);
            query.AddClause(EmployeeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            _employees = new ListBox { Dock = DockStyle.Fill, DisplayMember = "UserName" };
            // The query result is sorted by UserName in memory. Cast<object> is needed because the
            // list box's AddRange takes an object array. DisplayMember makes each row show
            // UserName.
            _employees.Items.AddRange(gpm.PersistenceManager.GetEntities<Employee>(query, gpm.GetQueryStrategy()).OrderBy(e => e.UserName).Cast<object>().ToArray());
            var btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, Height = 40 };
            btnOk.Click += (sender, e) =>
            {
                SearchResult = _employees.SelectedItem as Employee;
                // With no selection SearchResult is set back to null and the form stays open.
                if (SearchResult != null)
                {
                    DialogResult = DialogResult.OK;
                }
            };
            // Double-click reuses the OK path, so it follows the same no-selection rule.
            _employees.DoubleClick += (sender, e) => btnOk.PerformClick();
            Controls.Add(_employees);
            Controls.Add(btnOk);
        }

        public Employee SearchResult { get; private set; }
    }
}
