/*
 * Sets up the header buttons, the timer and background-worker handlers, then ends batched
 * initialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Sales
{
    public partial class SalesScreen : XtraUserControl
    {
        /// <summary>
        /// EndInit and ResumeLayout come last so controls lay out on their finished settings.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.progressStatus.Text = "progressPanel1";
            this.progressStatus.Visible = false;

            this.tablePanel3.SetColumn(this.btnOpenMenu, 0);
            this.btnOpenMenu.Dock = DockStyle.Fill;
            this.btnOpenMenu.ImageOptions.Image = global::POS2_5.Properties.Resources.navigate_left2;
            this.btnOpenMenu.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnOpenMenu.Location = new System.Drawing.Point(3, 3);
            this.btnOpenMenu.Name = "btnOpenMenu";
            this.tablePanel3.SetRow(this.btnOpenMenu, 0);
            this.btnOpenMenu.Size = new System.Drawing.Size(44, 39);
            this.btnOpenMenu.TabIndex = 6;
            this.btnOpenMenu.Click += new System.EventHandler(this.btnOpenMenu_Click);

            this.btnCashier.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCashier.Appearance.Options.UseFont = true;
            this.btnCashier.AutoSize = true;
            this.tablePanel3.SetColumn(this.btnCashier, 4);
            this.btnCashier.Dock = DockStyle.Fill;
            this.btnCashier.Location = new System.Drawing.Point(1254, 3);
            this.btnCashier.Name = "btnCashier";
            this.tablePanel3.SetRow(this.btnCashier, 0);
            this.btnCashier.Size = new System.Drawing.Size(87, 39);
            this.btnCashier.TabIndex = 5;
            this.btnCashier.Text = "Cashier";
            this.btnCashier.Click += new System.EventHandler(this.btnCashier_Click);

            this.lblTransactionNum.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransactionNum.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.lblTransactionNum, 1);
            this.lblTransactionNum.Dock = DockStyle.Fill;
            this.lblTransactionNum.Location = new System.Drawing.Point(53, 3);
            this.lblTransactionNum.Name = "lblTransactionNum";
            this.tablePanel3.SetRow(this.lblTransactionNum, 0);
            this.lblTransactionNum.Size = new System.Drawing.Size(112, 39);
            this.lblTransactionNum.TabIndex = 4;
            this.lblTransactionNum.Text = "RT-POS-1000";

            this.htmlTemplate1.Name = "htmlTemplate1";
            this.htmlTemplate2.Name = "htmlTemplate2";

            this.refreshCountsTimer.Tick += new System.EventHandler(this.refreshCountsTimer_Tick);
            this.bgwLoadEmployees.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadEmployees_DoWork);
            this.bgwLoadEmployees.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadEmployees_RunWorkerCompleted);
            this.bgwZOut.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwZOut_DoWork);
            this.bgwZOut.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwZOut_RunWorkerCompleted);
            this.bgwXout.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwXout_DoWork);
            this.bgwXout.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwXout_RunWorkerCompleted);
            this.bgwRecallTransaction.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRecallTransaction_DoWork);
            this.bgwRecallTransaction.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRecallTransaction_RunWorkerCompleted);
            this.bgwHoldTransaction.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwHoldTransaction_DoWork);
            this.bgwHoldTransaction.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwHoldTransaction_RunWorkerCompleted);
            this.bgwGetCashierSalesData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetCashierSalesData_DoWork);
            this.bgwGetCashierSalesData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetCashierSalesData_RunWorkerCompleted);
            this.bgwGetCustomerSpendingData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetCustomerSpendingData_DoWork);
            this.bgwGetCustomerSpendingData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetCustomerSpendingData_RunWorkerCompleted);
            this.bgwCustomerHistory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCustomerHistory_DoWork);
            this.bgwCustomerHistory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCustomerHistory_RunWorkerCompleted);

            this.timerClockedIn.Interval = 10000;
            this.timerClockedIn.Tick += new System.EventHandler(this.timerClockedIn_Tick);

            this.bgwPrintCurrent.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPrintCurrent_DoWork);
            this.bgwPrintCurrent.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPrintCurrent_RunWorkerCompleted);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.table1);
            this.Name = "SalesScreen";
            this.Size = new System.Drawing.Size(1350, 696);
            this.Load += new System.EventHandler(this.SalesScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvTransactionDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalesHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomerSalesHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalesHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoQtyDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.table1.ResumeLayout(false);
            this.table1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
            this.tablePanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tblCashier)).EndInit();
            this.tblCashier.ResumeLayout(false);
            this.tblCashier.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).EndInit();
            this.tablePanel10.ResumeLayout(false);
            this.tablePanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).EndInit();
            this.tablePanel11.ResumeLayout(false);
            this.tablePanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDock)).EndInit();
            this.tabControlDock.ResumeLayout(false);
            this.tabPageSalesGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            this.tablePanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTablePanel)).EndInit();
            this.searchTablePanel.ResumeLayout(false);
            this.searchTablePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsCart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiscountPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiscountAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLineItemCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoQtyInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).EndInit();
            this.tablePanel5.ResumeLayout(false);
            this.tablePanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.stackPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabCustomers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            this.xtraTabProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).EndInit();
            this.tablePanel6.ResumeLayout(false);
            this.tablePanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.tabPageSpeedMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabPageFieldList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupFieldList)).EndInit();
            this.tabPageEmployees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).EndInit();
            this.tablePanel9.ResumeLayout(false);
            this.tablePanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanelRight)).EndInit();
            this.stackPanelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            this.tablePanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
            this.stackPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tblHeaderUDF1)).EndInit();
            this.tblHeaderUDF1.ResumeLayout(false);
            this.tblHeaderUDF1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderUDF1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeaderUDF2)).EndInit();
            this.tblHeaderUDF2.ResumeLayout(false);
            this.tblHeaderUDF2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderUDF2.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
