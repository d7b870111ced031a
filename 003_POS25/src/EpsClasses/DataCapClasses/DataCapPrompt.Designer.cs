namespace POS2_5.EpsClasses.DataCapClasses
{
    partial class DataCapPrompt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonManual;
        private DevExpress.XtraEditors.SimpleButton buttonSwipe;
        private DevExpress.XtraEditors.SimpleButton buttonDebit;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonManual = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSwipe = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDebit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel1.Controls.Add(this.buttonCancel);
            this.tablePanel1.Controls.Add(this.buttonManual);
            this.tablePanel1.Controls.Add(this.buttonSwipe);
            this.tablePanel1.Controls.Add(this.buttonDebit);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(326, 90);
            this.tablePanel1.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.tablePanel1.SetColumn(this.buttonCancel, 1);
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.Location = new System.Drawing.Point(166, 48);
            this.buttonCancel.Name = "buttonCancel";
            this.tablePanel1.SetRow(this.buttonCancel, 1);
            this.buttonCancel.Size = new System.Drawing.Size(157, 39);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonManual
            // 
            this.tablePanel1.SetColumn(this.buttonManual, 0);
            this.buttonManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonManual.Location = new System.Drawing.Point(3, 48);
            this.buttonManual.Name = "buttonManual";
            this.tablePanel1.SetRow(this.buttonManual, 1);
            this.buttonManual.Size = new System.Drawing.Size(157, 39);
            this.buttonManual.TabIndex = 2;
            this.buttonManual.Text = "Manual";
            this.buttonManual.Click += new System.EventHandler(this.buttonManual_Click);
            // 
            // buttonSwipe
            // 
            this.tablePanel1.SetColumn(this.buttonSwipe, 1);
            this.buttonSwipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSwipe.Location = new System.Drawing.Point(166, 3);
            this.buttonSwipe.Name = "buttonSwipe";
            this.tablePanel1.SetRow(this.buttonSwipe, 0);
            this.buttonSwipe.Size = new System.Drawing.Size(157, 39);
            this.buttonSwipe.TabIndex = 1;
            this.buttonSwipe.Text = "Swipe";
            this.buttonSwipe.Click += new System.EventHandler(this.buttonSwipe_Click);
            // 
            // buttonDebit
            // 
            this.tablePanel1.SetColumn(this.buttonDebit, 0);
            this.buttonDebit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDebit.Location = new System.Drawing.Point(3, 3);
            this.buttonDebit.Name = "buttonDebit";
            this.tablePanel1.SetRow(this.buttonDebit, 0);
            this.buttonDebit.Size = new System.Drawing.Size(157, 39);
            this.buttonDebit.TabIndex = 0;
            this.buttonDebit.Text = "Debit";
            this.buttonDebit.Click += new System.EventHandler(this.buttonDebit_Click);
            // 
            // DataCapPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 90);
            this.Controls.Add(this.tablePanel1);
            this.Name = "DataCapPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Entry Type";
            this.Load += new System.EventHandler(this.DataCapPrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
