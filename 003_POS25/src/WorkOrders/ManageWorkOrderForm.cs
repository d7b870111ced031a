/*
 * Hosts a work-order management control in a popup form and turns the control's screen-change
 * messages into the form's dialog result. The control is created, docked and subscribed on Load. A
 * sales-order-create message stores its parameters in CreateParams and closes with OK, and a
 * return-to-sales message closes with Cancel. The employee layout is saved on closing.
 */
using POS2_5.Enums;
using POS2_5.Sales;
using POS2_5.UserControls;
using RT_CoreUi.Utilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POS2_5.WorkOrders
{
    public class ManageWorkOrderForm : DevExpress.XtraEditors.XtraForm
    {
        private ManageWorkOrders _manageWorkOrders;
        internal event MainMessagePumpEvent SendMessage = delegate {};
        private System.ComponentModel.IContainer components = null;
        public SalesOrderCreateParams CreateParams = new SalesOrderCreateParams();
        private bool _allowRecallComplete = true;
        public ManageWorkOrderForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this screen-relative size replaces the designer's
            // ClientSize.
            this.Size = PopupFormUtilities.GetPopupFormScreenSize(.9m, .9m);
        }

        private void ManageWorkOrderForm_Load(object sender, EventArgs e)
        {
            // Created on Load rather than in the constructor, so the field stays null until the
            // form loads.
            _manageWorkOrders = new ManageWorkOrders();
            _manageWorkOrders.SendMessage += new MainMessagePumpEvent(_manageWorkOrders_SendMessage);
            _manageWorkOrders.Dock = DockStyle.Fill;
            _manageWorkOrders.ShowCloseButton();
            this.Controls.Add(_manageWorkOrders); 
        }
        private void _manageWorkOrders_SendMessage(POS_ScreenChangeEnums screen, object payload = null)
        {
            // Screen values other than these two are ignored and the form stays open.
            switch (screen)
            {
                case POS_ScreenChangeEnums.SalesOrderCreate:
                    SalesOrderCreateParams p = new SalesOrderCreateParams();
                    // A null payload or one of another type keeps the default object, so
                    // CreateParams is never null after OK.
                    if (payload != null && payload is SalesOrderCreateParams)
                    {
                        p = (SalesOrderCreateParams)payload;
                    }
                    CreateParams = p;
                    // Setting DialogResult closes a form shown with ShowDialog; the caller reads
                    // CreateParams once OK is returned.
                    this.DialogResult = DialogResult.OK;
                    break;
                case POS_ScreenChangeEnums.WOList_ReturnToSales:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        private void ManageWorkOrderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null-conditional covers a close that happens before Load created the control.
            _manageWorkOrders?.SaveEmployeeLayout();
        }

        #region Windows Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ManageWorkOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 264);
            this.Name = "ManageWorkOrderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManageWorkOrderForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageWorkOrderForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageWorkOrderForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
