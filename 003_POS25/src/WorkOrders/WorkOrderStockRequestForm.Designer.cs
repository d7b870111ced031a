namespace POS2_5.WorkOrders
{
    partial class WorkOrderStockRequestForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            gcReview = new DevExpress.XtraGrid.GridControl();
            gvReview = new DevExpress.XtraGrid.Views.Grid.GridView();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            bsItems = new System.Windows.Forms.BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcReview).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvReview).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsItems).BeginInit();
            SuspendLayout();
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45.2F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 14.8F) });
            tablePanel1.Controls.Add(stackPanel1);
            tablePanel1.Controls.Add(gcReview);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F) });
            tablePanel1.Size = new System.Drawing.Size(1035, 459);
            tablePanel1.TabIndex = 0;
            // 
            // gcReview
            // 
            tablePanel1.SetColumn(gcReview, 0);
            gcReview.Dock = System.Windows.Forms.DockStyle.Fill;
            gcReview.Location = new System.Drawing.Point(3, 3);
            gcReview.MainView = gvReview;
            gcReview.Name = "gcReview";
            tablePanel1.SetRow(gcReview, 0);
            gcReview.Size = new System.Drawing.Size(774, 453);
            gcReview.TabIndex = 0;
            gcReview.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvReview });
            // 
            // gvReview
            // 
            gvReview.GridControl = gcReview;
            gvReview.Name = "gvReview";
            // 
            // stackPanel1
            // 
            tablePanel1.SetColumn(stackPanel1, 1);
            stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new System.Drawing.Point(783, 3);
            stackPanel1.Name = "stackPanel1";
            tablePanel1.SetRow(stackPanel1, 0);
            stackPanel1.Size = new System.Drawing.Size(249, 453);
            stackPanel1.TabIndex = 1;
            // 
            // WorkOrderStockRequestForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1035, 459);
            Controls.Add(tablePanel1);
            Name = "WorkOrderStockRequestForm";
            Text = "WorkOrderStockRequestForm";
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcReview).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvReview).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsItems).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private ViewModels.WorkOrderStockRequestFormViewModel _vm;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraGrid.GridControl gcReview;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReview;
        private System.Windows.Forms.BindingSource bsItems;
    }
}
