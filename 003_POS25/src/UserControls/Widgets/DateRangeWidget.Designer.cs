using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace POS2_5.UserControls.Widgets;

partial class DateRangeWidget
{
    private GroupControl groupDateRange;
    private TablePanel tablePanel1;
    private DateEdit dateEnd;
    private DateEdit dateStart;
    private LabelControl labelControl2;
    private LabelControl labelControl1;

    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.groupDateRange = new GroupControl();
        this.tablePanel1 = new TablePanel();
        this.dateEnd = new DateEdit();
        this.dateStart = new DateEdit();
        this.labelControl2 = new LabelControl();
        this.labelControl1 = new LabelControl();
        ((ISupportInitialize)this.groupDateRange).BeginInit();
        this.groupDateRange.SuspendLayout();
        ((ISupportInitialize)this.tablePanel1).BeginInit();
        this.tablePanel1.SuspendLayout();
        ((ISupportInitialize)this.dateEnd.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)this.dateEnd.Properties).BeginInit();
        ((ISupportInitialize)this.dateStart.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)this.dateStart.Properties).BeginInit();
        this.SuspendLayout();
        // 
        // groupDateRange
        // 
        this.groupDateRange.AppearanceCaption.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.groupDateRange.AppearanceCaption.Options.UseFont = true;
        this.groupDateRange.Controls.Add(this.tablePanel1);
        this.groupDateRange.Dock = DockStyle.Fill;
        this.groupDateRange.Location = new Point(0, 0);
        this.groupDateRange.Name = "groupDateRange";
        this.groupDateRange.Size = new Size(222, 111);
        this.groupDateRange.TabIndex = 1;
        this.groupDateRange.Text = "Date Range";
        // 
        // tablePanel1
        // 
        this.tablePanel1.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.Relative, 16.74F),
            new TablePanelColumn(TablePanelEntityStyle.Relative, 43.26F)});
        this.tablePanel1.Controls.Add(this.dateEnd);
        this.tablePanel1.Controls.Add(this.dateStart);
        this.tablePanel1.Controls.Add(this.labelControl2);
        this.tablePanel1.Controls.Add(this.labelControl1);
        this.tablePanel1.Dock = DockStyle.Fill;
        this.tablePanel1.Location = new Point(2, 24);
        this.tablePanel1.Name = "tablePanel1";
        this.tablePanel1.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
            new TablePanelRow(TablePanelEntityStyle.Absolute, 26F)});
        this.tablePanel1.Size = new Size(218, 85);
        this.tablePanel1.TabIndex = 0;
        // 
        // dateEnd
        // 
        this.tablePanel1.SetColumn(this.dateEnd, 1);
        this.dateEnd.Dock = DockStyle.Top;
        this.dateEnd.EditValue = null;
        this.dateEnd.Location = new Point(64, 45);
        this.dateEnd.Name = "dateEnd";
        this.dateEnd.Properties.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.dateEnd.Properties.Appearance.Options.UseFont = true;
        this.dateEnd.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Delete)});
        this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateEnd.Properties.MinValue = new DateTime(2000, 1, 1, 0, 0, 0, 0);
        this.tablePanel1.SetRow(this.dateEnd, 1);
        this.dateEnd.Size = new Size(151, 36);
        this.dateEnd.TabIndex = 3;
        // 
        // dateStart
        // 
        this.tablePanel1.SetColumn(this.dateStart, 1);
        this.dateStart.Dock = DockStyle.Top;
        this.dateStart.EditValue = null;
        this.dateStart.Location = new Point(64, 3);
        this.dateStart.Name = "dateStart";
        this.dateStart.Properties.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.dateStart.Properties.Appearance.Options.UseFont = true;
        this.dateStart.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Delete)});
        this.dateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateStart.Properties.MinValue = new DateTime(2000, 1, 1, 0, 0, 0, 0);
        this.tablePanel1.SetRow(this.dateStart, 0);
        this.dateStart.Size = new Size(151, 36);
        this.dateStart.TabIndex = 2;
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.labelControl2.Appearance.Options.UseFont = true;
        this.tablePanel1.SetColumn(this.labelControl2, 0);
        this.labelControl2.Dock = DockStyle.Top;
        this.labelControl2.Location = new Point(3, 45);
        this.labelControl2.Name = "labelControl2";
        this.tablePanel1.SetRow(this.labelControl2, 1);
        this.labelControl2.Size = new Size(55, 17);
        this.labelControl2.TabIndex = 1;
        this.labelControl2.Text = "End";
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.labelControl1.Appearance.Options.UseFont = true;
        this.tablePanel1.SetColumn(this.labelControl1, 0);
        this.labelControl1.Dock = DockStyle.Fill;
        this.labelControl1.Location = new Point(3, 3);
        this.labelControl1.Name = "labelControl1";
        this.tablePanel1.SetRow(this.labelControl1, 0);
        this.labelControl1.Size = new Size(55, 36);
        this.labelControl1.TabIndex = 0;
        this.labelControl1.Text = "Start";
        // 
        // DateRangeWidget
        // 
        this.AutoScaleDimensions = new SizeF(7F, 17F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.groupDateRange);
        this.MaximumSize = new Size(222, 111);
        this.MinimumSize = new Size(222, 111);
        this.Name = "DateRangeWidget";
        this.Size = new Size(222, 111);
        ((ISupportInitialize)this.groupDateRange).EndInit();
        this.groupDateRange.ResumeLayout(false);
        ((ISupportInitialize)this.tablePanel1).EndInit();
        this.tablePanel1.ResumeLayout(false);
        this.tablePanel1.PerformLayout();
        ((ISupportInitialize)this.dateEnd.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)this.dateEnd.Properties).EndInit();
        ((ISupportInitialize)this.dateStart.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)this.dateStart.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
