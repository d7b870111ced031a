using DevExpress.Data;
using EntityServices.ViewModels;
using System.Collections.Generic;
using RT2_5.Models;
using System;
using EntityServices.Services;
namespace POS2_5.Bundles
{
    partial class SearchBundles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchBundles));
            this.gcBundles = new DevExpress.XtraGrid.GridControl();
            this.bsBundles = new System.Windows.Forms.BindingSource(this.components);
            this.gvBundles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBundleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBundlePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalItemsInBundle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwGetBundles = new System.ComponentModel.BackgroundWorker();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcBundles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBundles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBundles)).BeginInit();
            this.SuspendLayout();
            // 
            // gcBundles
            // 
            this.gcBundles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcBundles.DataSource = this.bsBundles;
            this.gcBundles.Location = new System.Drawing.Point(0, 0);
            this.gcBundles.MainView = this.gvBundles;
            this.gcBundles.Name = "gcBundles";
            this.gcBundles.Size = new System.Drawing.Size(981, 308);
            this.gcBundles.TabIndex = 0;
            this.gcBundles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBundles});
            this.gcBundles.DoubleClick += new System.EventHandler(this.gcBundles_DoubleClick);
            // 
            // bsBundles
            // 
            this.bsBundles.DataSource = typeof(EntityServices.ViewModels.BundleViewModel);
            // 
            // gvBundles
            // 
            this.gvBundles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBundleName,
            this.colBundlePrice,
            this.colTotalItemsInBundle});
            this.gvBundles.GridControl = this.gcBundles;
            this.gvBundles.Name = "gvBundles";
            this.gvBundles.OptionsFind.AlwaysVisible = true;
            // 
            // colBundleName
            // 
            this.colBundleName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.colBundleName.AppearanceCell.Options.UseFont = true;
            this.colBundleName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.colBundleName.AppearanceHeader.Options.UseFont = true;
            this.colBundleName.FieldName = "BundleName";
            this.colBundleName.Name = "colBundleName";
            this.colBundleName.OptionsColumn.AllowEdit = false;
            this.colBundleName.Visible = true;
            this.colBundleName.VisibleIndex = 0;
            this.colBundleName.Width = 524;
            // 
            // colBundlePrice
            // 
            this.colBundlePrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.colBundlePrice.AppearanceCell.Options.UseFont = true;
            this.colBundlePrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.colBundlePrice.AppearanceHeader.Options.UseFont = true;
            this.colBundlePrice.DisplayFormat.FormatString = "C";
            this.colBundlePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBundlePrice.FieldName = "BundlePrice";
            this.colBundlePrice.Name = "colBundlePrice";
            this.colBundlePrice.OptionsColumn.AllowEdit = false;
            this.colBundlePrice.Visible = true;
            this.colBundlePrice.VisibleIndex = 2;
            this.colBundlePrice.Width = 412;
            // 
            // colTotalItemsInBundle
            // 
            this.colTotalItemsInBundle.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.colTotalItemsInBundle.AppearanceCell.Options.UseFont = true;
            this.colTotalItemsInBundle.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.colTotalItemsInBundle.AppearanceHeader.Options.UseFont = true;
            this.colTotalItemsInBundle.FieldName = "TotalItemsInBundle";
            this.colTotalItemsInBundle.Name = "colTotalItemsInBundle";
            this.colTotalItemsInBundle.OptionsColumn.AllowEdit = false;
            this.colTotalItemsInBundle.OptionsColumn.ReadOnly = true;
            this.colTotalItemsInBundle.Visible = true;
            this.colTotalItemsInBundle.VisibleIndex = 1;
            this.colTotalItemsInBundle.Width = 636;
            // 
            // bgwGetBundles
            // 
            this.bgwGetBundles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetBundles_DoWork);
            this.bgwGetBundles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetBundles_RunWorkerCompleted);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.btnSelect.Appearance.Options.UseBackColor = true;
            this.btnSelect.Appearance.Options.UseFont = true;
            this.btnSelect.Location = new System.Drawing.Point(849, 314);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(132, 41);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Add Bundle";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(711, 314);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 41);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // SearchBundles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 359);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.gcBundles);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SearchBundles.IconOptions.Icon")));
            this.Name = "SearchBundles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SearchBundles";
            ((System.ComponentModel.ISupportInitialize)(this.gcBundles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBundles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBundles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcBundles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBundles;
        private System.Windows.Forms.BindingSource bsBundles;
        private DevExpress.XtraGrid.Columns.GridColumn colBundleName;
        private DevExpress.XtraGrid.Columns.GridColumn colBundlePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalItemsInBundle;
        private System.ComponentModel.BackgroundWorker bgwGetBundles;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
