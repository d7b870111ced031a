/*
 * Binds a list box to either work order technician or general lookup view models, mapping each
 * type's own display and id members. Because of that mapping, the selection code reads the id the
 * same way for both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Lists the technicians given and returns the employee id of the one picked.
    /// </summary>
    public class SelectTechnician : XtraForm
    {
        private ListBoxControl listTechnicians;
        private SimpleButton btnSelect;
        private SimpleButton btnCancel;

        public SelectTechnician(List<WorkOrderTechnicianViewModel> technicians)
        {
            InitializeComponent();
            listTechnicians.DataSource = technicians;
            listTechnicians.DisplayMember = "TechnicianName";
            listTechnicians.ValueMember = "EmployeeId";
        }

        public SelectTechnician(List<GeneralLookupViewModel> technicians)
        {
            InitializeComponent();
            listTechnicians.DataSource = technicians;
            listTechnicians.DisplayMember = "Display";
            listTechnicians.ValueMember = "Id";
        }

        /// <summary>Employee id of the technician picked; 0 until one is picked.</summary>
        public long TechnicianId { get; private set; }

        /// <summary>
        /// This handler serves both the Select button and a double-click on the list.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog stays open.
            if (listTechnicians.SelectedValue == null)
            {
                return;
            }
            // SelectedValue comes from the ValueMember, EmployeeId or Id depending on the
            // constructor, and is converted to long whatever its boxed numeric type.
            TechnicianId = Convert.ToInt64(listTechnicians.SelectedValue);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.listTechnicians = new ListBoxControl();
            this.btnSelect = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.listTechnicians.Dock = DockStyle.Fill;
            this.listTechnicians.DoubleClick += this.btnSelect_Click;
            this.btnSelect.Dock = DockStyle.Bottom;
            this.btnSelect.Height = 40;
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += this.btnSelect_Click;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.listTechnicians);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Technician";
            this.ResumeLayout(false);
        }
    }
}
