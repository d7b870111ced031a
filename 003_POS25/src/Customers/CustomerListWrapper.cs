/*
 * Hosts a paged customer grid in a docked panel, with a right-hand column of Select, Add and Edit
 * buttons. The constructor sets the grid to 100-row pages of active customers, subscribes to its
 * messages and docks it. Add and Edit check employee permissions, open the customer dialog, then
 * refilter the grid or refresh one row. Anything the rest of the POS must act on leaves through
 * SendMessage as a screen-change value with a payload. The grid's "Select Current Customer"
 * message is routed through the select button, so it follows that button's visibility and enabled
 * state.
 */
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Models;
using EntityServices.Services;
using POS2_5;
using POS2_5.Enums;
using POS2_5.WorkOrders;
using RT2_5.Models;
using RT_CoreUi.Controls;
using RT_CoreUi.Enums;
using System.ComponentModel;
using System.Linq;
using static POS2_5.Enums.POS_ScreenChangeEnums;

namespace POS2_5.Customers
{
    public class CustomerListWrapper : XtraUserControl
    {
        #region Fields (2) 

        /// <summary>
        /// Created once in the constructor and never replaced; every button handler reads the
        /// current selection from this grid.
        /// </summary>
        private CustomerPagedListUC _uc;
        /// <summary>
        /// Passed to the edit dialog, where it controls whether work-order recall is allowed.
        /// </summary>
        private bool _allowWoRecall = false;

        #endregion Fields 
        #region Constructors (1) 

        /// <summary>
        /// When showSelectCustomer is false, the select button is hidden, so the grid's "Select
        /// Current Customer" message also does nothing.
        /// </summary>
        public CustomerListWrapper(bool allowWORecall = false, bool showSelectCustomer = false)
        {
            // Must run first: pnlDocker and btnSelectCustomer are created here, and later lines
            // would throw NullReferenceException without them.
            InitializeComponent();
            _allowWoRecall = allowWORecall;
            _uc = new CustomerPagedListUC(GlobalPM.Instance.PersistenceManager,
                                          GlobalPM.Instance.GetQueryStrategy(),
                                          LoggingService.Instance,
                                          GlobalPM.Instance.ExCoreInfo);
            _uc.SetAndApplyFilters(new CustomerFilterProperties
            {
                PageSize = 100,
                Inactive = false
            });
            // The AR balance is shown only to employees who have CAN_VIEW_AR_INFO.
            _uc.ShowARBalance(GlobalPM.Instance.EmployeeHasPermission("CAN_VIEW_AR_INFO"));
            _uc.Dock = System.Windows.Forms.DockStyle.Fill;
            // Subscribed before the grid is added to the panel, so messages raised once the grid
            // is live reach this handler.
            _uc.RT_CoreMessage += _uc_RT_CoreMessage;
            _uc.EnableGridDoubleClick();
            pnlDocker.Controls.Add(_uc);
            btnSelectCustomer.Visible = showSelectCustomer;
        }

        #endregion Constructors 
        #region Events (1) 

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does not throw
        /// NullReferenceException.
        /// </summary>
        internal event MainMessagePumpEvent SendMessage = (a, b) => { };

        #endregion Events 
        #region Methods (5)

        // Private Methods (4) 

        private void _uc_RT_CoreMessage(RT_CoreMessageEnum messageEnum, object payload = null)
        {
            // Only SelectRecord is handled; every other message is ignored.
            switch (messageEnum)
            {
                case RT_CoreMessageEnum.SelectRecord:
                    // The payload must be exactly a string; a null payload fails this test through
                    // the null-conditional and falls through.
                    if (payload?.GetType() == typeof(string))
                    {
                        if (payload.ToString() == "Select Current Customer")
                        {
                            // The non-short-circuit & still needs both to be true, so a hidden or
                            // disabled button swallows the request.
                            if (btnSelectCustomer.Visible & btnSelectCustomer.Enabled)
                            {
                                btnSelectCustomer.PerformClick();
                            }
                        }
                    }
                    break;
            }
        }

        private void btnSelectCustomer_Click(object sender, System.EventArgs e)
        {
            try
            {
                var cvm = _uc.GetSelectedCustomerVM();
                // Exceptions here are logged with the flag set to false and no message box is
                // shown, unlike in the add and edit handlers.
                SendMessage(POS_ScreenChangeEnums.SelectCustomerOnReceipt, cvm);
            }
            catch (System.Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void btnAddCustomer_Click(object sender, System.EventArgs e)
        {
            // Without CAN_CREATE_CUSTOMER, nothing happens and no message is shown, unlike the
            // edit handler.
            if (GlobalPM.Instance.EmployeeHasPermission("CAN_CREATE_CUSTOMER"))
            {
                try
                {
                    using (AddOrUpdateCustomer uc = new AddOrUpdateCustomer())
                    {
                        if (uc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            var customer = uc.ResultingCustomer;
                            // Replaces the constructor's filter object with the new customer's
                            // name, phone and email, so the grid narrows to the record just
                            // created.
                            _uc.SetAndApplyFilters(new CustomerFilterProperties
                            {
                                FirstName = customer.FirstName,
                                LastName = customer.LastName,
                                Phone = customer.Phone,
                                Email = customer.Email
                            });
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void btnEditCustomer_Click(object sender, System.EventArgs e)
        {
            if (GlobalPM.Instance.EmployeeHasPermission("EDIT_CUSTOMER"))
            {
                try
                {
                    // Only the code of the selected row is taken; the full customer is then
                    // reloaded from the service by company code and customer code, keeping the
                    // first match.
                    var id = _uc.GetSelectedCustomerCode();
                    Customer customer;
                    using (var service = new CustomerService())
                    {
                        customer = service.SearchBy(GlobalPM.Instance.PersistenceManager, 
                                                     new CustomerSearchDTO
                                                     {
                                                         CompanyCode = GlobalPM.Instance.CompanyCode,
                                                         CustomerCode = id
                                                     },
                                                     LoggingService.Instance,
                                                     GlobalPM.Instance.GetQueryStrategy(),
                                                     GlobalPM.Instance.LoggingLevel)?.FirstOrDefault();
                    }
                    // If no match or a null entity comes back, the method returns before any
                    // dialog is opened.
                    if (customer == null || customer.IsNullEntity) return;
                    using (AddOrUpdateCustomer uc = new AddOrUpdateCustomer(customer, !GlobalPM.Instance.EmployeeHasPermission("EDIT_CUSTOMER"), _allowWoRecall))
                    {
                        // The reorder button is hidden in this dialog.
                        uc.SetReorderButtonVisible(false);
                        if (uc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            var trans = uc.ResultingCustomer;
                            // The grid row is refreshed only when the dialog returns a real
                            // entity.
                            if (trans != null && !trans.IsNullEntity)
                            {
                                _uc.RefreshCustomerInGrid(trans);
                            }
                            // This else-if chain sends at most one message, in this order: recall
                            // id, reorder transaction, reorder item, then work-order recall. For
                            // example, if RecallTransactionId is 5 and ReorderItem is also set,
                            // only LoadTransactionFromCustomerRecord is sent.
                            if (uc.RecallTransactionId > 0)
                            {
                                SendMessage(POS_ScreenChangeEnums.LoadTransactionFromCustomerRecord, uc.RecallTransactionId);
                            }
                            else if (uc.ReorderTransaction != null)
                            {
                                SendMessage(POS_ScreenChangeEnums.ReorderReceipt, uc.ReorderTransaction);
                            }
                            else if (uc.ReorderItem != null)
                            {
                                SendMessage(POS_ScreenChangeEnums.ReorderItem, uc.ReorderItem);
                            }
                            else if (uc.WORecallParams != null)
                            {
                                // When the workstation's active sales-order screen is 1, the
                                // recall parameters go straight to SalesOrderCreate; otherwise the
                                // work order is loaded and edited here.
                                if (GlobalPM.Instance.Workstation.ActiveSalesOrderScreen == 1)
                                {
                                    SendMessage?.Invoke(POS_ScreenChangeEnums.SalesOrderCreate, uc.WORecallParams);
                                }
                                else
                                {
                                    var wo = Utilities.WorkOrderUtils.GetWorkOrderById(GlobalPM.Instance.PersistenceManager,
                                                                                       GlobalPM.Instance.GetQueryStrategy(),
                                                                                       uc.WORecallParams.WorkOrderId,
                                                                                       LoggingService.Instance,
                                                                                       GlobalPM.Instance.LoggingLevel);

                                    using (AddOrUpdateWorkOrder woUc = new AddOrUpdateWorkOrder(wo))
                                    {
                                        if (woUc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            // SendWOToSO is raised only when the work-order dialog
                                            // closes with OK and its SendToSO flag is set.
                                            if (woUc.SendToSO)
                                            {
                                                SendMessage?.Invoke(POS_ScreenChangeEnums.SendWOToSO, woUc.ResultingWorkOrder);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return;

                }
                catch (System.Exception ex)
                {
                    // Edit failures are logged with the flag set to true, and the exception text
                    // is shown to the user.
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                    XtraMessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Unlike add, a missing EDIT_CUSTOMER permission is reported with a message box.
                XtraMessageBox.Show("You do not have permission to Edit an existing customer!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Forwards the layout save to the grid; the null check covers a call made before
        /// construction finished.
        /// </summary>
        public void SaveEmployeeLayout()
        {
            _uc?.SaveEmployeeLayout();
        }

        #endregion Methods 

        #region InitializeComponent

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The hosted grid sits in pnlDocker's control collection, so it is disposed with the
        /// control tree through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rightStackPanel = new DevExpress.Utils.Layout.StackPanel();
            this.btnSelectCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.pnlDocker = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.rightStackPanel)).BeginInit();
            this.rightStackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDocker)).BeginInit();
            this.SuspendLayout();
            // 
            // rightStackPanel
            // 
            this.rightStackPanel.Controls.Add(this.btnSelectCustomer);
            this.rightStackPanel.Controls.Add(this.btnAddCustomer);
            this.rightStackPanel.Controls.Add(this.btnEditCustomer);
            this.rightStackPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightStackPanel.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.rightStackPanel.Location = new System.Drawing.Point(672, 0);
            this.rightStackPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rightStackPanel.Name = "rightStackPanel";
            this.rightStackPanel.Size = new System.Drawing.Size(154, 380);
            this.rightStackPanel.TabIndex = 1;
            // 
            // btnSelectCustomer
            // 
            this.btnSelectCustomer.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnSelectCustomer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectCustomer.Appearance.Options.UseBackColor = true;
            this.btnSelectCustomer.Appearance.Options.UseFont = true;
            this.btnSelectCustomer.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSelectCustomer.AppearanceDisabled.Options.UseFont = true;
            this.btnSelectCustomer.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSelectCustomer.AppearanceHovered.Options.UseFont = true;
            this.btnSelectCustomer.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSelectCustomer.AppearancePressed.Options.UseFont = true;
            this.btnSelectCustomer.Location = new System.Drawing.Point(7, 4);
            this.btnSelectCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSelectCustomer.Name = "btnSelectCustomer";
            this.btnSelectCustomer.Size = new System.Drawing.Size(140, 35);
            this.btnSelectCustomer.TabIndex = 6;
            this.btnSelectCustomer.Text = "Select Customer";
            this.btnSelectCustomer.Click += new System.EventHandler(this.btnSelectCustomer_Click);
            // 
            // btnAddCustomer
            // 
            this.btnAddCustomer.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddCustomer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddCustomer.Appearance.Options.UseBackColor = true;
            this.btnAddCustomer.Appearance.Options.UseFont = true;
            this.btnAddCustomer.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAddCustomer.AppearanceDisabled.Options.UseFont = true;
            this.btnAddCustomer.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAddCustomer.AppearanceHovered.Options.UseFont = true;
            this.btnAddCustomer.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAddCustomer.AppearancePressed.Options.UseFont = true;
            this.btnAddCustomer.Location = new System.Drawing.Point(7, 47);
            this.btnAddCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddCustomer.Name = "btnAddCustomer";
            this.btnAddCustomer.Size = new System.Drawing.Size(140, 35);
            this.btnAddCustomer.TabIndex = 0;
            this.btnAddCustomer.Text = "Add Customer";
            this.btnAddCustomer.Click += new System.EventHandler(this.btnAddCustomer_Click);
            // 
            // btnEditCustomer
            // 
            this.btnEditCustomer.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnEditCustomer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditCustomer.Appearance.Options.UseBackColor = true;
            this.btnEditCustomer.Appearance.Options.UseFont = true;
            this.btnEditCustomer.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnEditCustomer.AppearanceDisabled.Options.UseFont = true;
            this.btnEditCustomer.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnEditCustomer.AppearanceHovered.Options.UseFont = true;
            this.btnEditCustomer.AppearancePressed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnEditCustomer.AppearancePressed.Options.UseFont = true;
            this.btnEditCustomer.Location = new System.Drawing.Point(7, 90);
            this.btnEditCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditCustomer.Name = "btnEditCustomer";
            this.btnEditCustomer.Size = new System.Drawing.Size(140, 35);
            this.btnEditCustomer.TabIndex = 1;
            this.btnEditCustomer.Text = "Edit Customer";
            this.btnEditCustomer.Click += new System.EventHandler(this.btnEditCustomer_Click);
            // 
            // pnlDocker
            // 
            this.pnlDocker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDocker.Location = new System.Drawing.Point(0, 0);
            this.pnlDocker.Name = "pnlDocker";
            this.pnlDocker.Size = new System.Drawing.Size(672, 380);
            this.pnlDocker.TabIndex = 2;
            // 
            // CustomerListWrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDocker);
            this.Controls.Add(this.rightStackPanel);
            this.Name = "CustomerListWrapper";
            this.Size = new System.Drawing.Size(826, 380);
            ((System.ComponentModel.ISupportInitialize)(this.rightStackPanel)).EndInit();
            this.rightStackPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDocker)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls: a top-down stack on the right holds the three buttons, and
        /// pnlDocker fills the rest of the control and hosts the grid.
        /// </summary>
        private DevExpress.Utils.Layout.StackPanel rightStackPanel;
        private DevExpress.XtraEditors.SimpleButton btnSelectCustomer;
        private DevExpress.XtraEditors.SimpleButton btnAddCustomer;
        private DevExpress.XtraEditors.SimpleButton btnEditCustomer;
        private PanelControl pnlDocker;




        #endregion 
    }
}
