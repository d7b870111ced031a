/*
 * Warning dialog that offers to put the in-progress transaction on hold. Its buttons close it with
 * DialogResult.No for hold or Cancel for return to sales, and the caller reads that result.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace POS2_5.Prompts;

public class HoldTransactionPrompt : DevExpress.XtraEditors.XtraForm
{
	private DevExpress.Utils.Layout.TablePanel tablePanel1;

	private DevExpress.XtraEditors.LabelControl lblQuestion;

	private RT_CoreUi.Controls.SimpleButton_Danger btnReturnToSales;

	private RT_CoreUi.Controls.SimpleButton_Primary btnPlaceOnHold;

	private System.ComponentModel.IContainer components = null;

	public HoldTransactionPrompt()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The minimum and maximum sizes are equal, which fixes the window at one size.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HoldTransactionPrompt));
		tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
		lblQuestion = new DevExpress.XtraEditors.LabelControl();
		btnReturnToSales = new RT_CoreUi.Controls.SimpleButton_Danger(components);
		btnPlaceOnHold = new RT_CoreUi.Controls.SimpleButton_Primary(components);
		((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
		tablePanel1.SuspendLayout();
		base.SuspendLayout();
		tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[2]
		{
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50f),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50f)
		});
		tablePanel1.Controls.Add(lblQuestion);
		tablePanel1.Controls.Add(btnReturnToSales);
		tablePanel1.Controls.Add(btnPlaceOnHold);
		tablePanel1.Dock = DockStyle.Fill;
		tablePanel1.Location = new System.Drawing.Point(0, 0);
		tablePanel1.Name = "tablePanel1";
		tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[2]
		{
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 131f),
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26f)
		});
		tablePanel1.Size = new System.Drawing.Size(428, 133);
		tablePanel1.TabIndex = 0;
		lblQuestion.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		lblQuestion.Appearance.Options.UseFont = true;
		lblQuestion.Appearance.Options.UseTextOptions = true;
		lblQuestion.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		lblQuestion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		tablePanel1.SetColumn(lblQuestion, 0);
		tablePanel1.SetColumnSpan(lblQuestion, 2);
		lblQuestion.Dock = DockStyle.Fill;
		lblQuestion.Location = new System.Drawing.Point(3, 3);
		lblQuestion.Name = "lblQuestion";
		tablePanel1.SetRow(lblQuestion, 0);
		lblQuestion.Size = new System.Drawing.Size(422, 51);
		lblQuestion.TabIndex = 3;
		lblQuestion.Text = "Transaction currently in process!\r\nWhat would you like to do,\r\nPlace it on hold or return to sales screen?";
		btnReturnToSales.Appearance.BackColor = DXSkinColors.FillColors.Danger;
		btnReturnToSales.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		btnReturnToSales.Appearance.Options.UseBackColor = true;
		btnReturnToSales.Appearance.Options.UseFont = true;
		tablePanel1.SetColumn(btnReturnToSales, 1);
		btnReturnToSales.DialogResult = DialogResult.Cancel;
		btnReturnToSales.Dock = DockStyle.Fill;
		btnReturnToSales.Location = new System.Drawing.Point(217, 60);
		btnReturnToSales.Name = "btnReturnToSales";
		tablePanel1.SetRow(btnReturnToSales, 1);
		btnReturnToSales.Size = new System.Drawing.Size(208, 70);
		btnReturnToSales.TabIndex = 1;
		btnReturnToSales.Text = "Return To Sales";
		btnPlaceOnHold.Appearance.BackColor = DXSkinColors.FillColors.Primary;
		btnPlaceOnHold.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		btnPlaceOnHold.Appearance.Options.UseBackColor = true;
		btnPlaceOnHold.Appearance.Options.UseFont = true;
		tablePanel1.SetColumn(btnPlaceOnHold, 0);
		btnPlaceOnHold.DialogResult = DialogResult.No;
		btnPlaceOnHold.Dock = DockStyle.Fill;
		btnPlaceOnHold.Location = new System.Drawing.Point(3, 60);
		btnPlaceOnHold.Name = "btnPlaceOnHold";
		tablePanel1.SetRow(btnPlaceOnHold, 1);
		btnPlaceOnHold.Size = new System.Drawing.Size(208, 70);
		btnPlaceOnHold.TabIndex = 0;
		btnPlaceOnHold.Text = "Place on Hold";
		base.IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("HoldTransactionPrompt.IconOptions.Icon");
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(428, 133);
		base.ControlBox = false;
		base.Controls.Add(tablePanel1);
		this.MaximumSize = new System.Drawing.Size(436, 169);
		this.MinimumSize = new System.Drawing.Size(436, 169);
		base.Name = "HoldTransactionPrompt";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Warning";
		((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
		tablePanel1.ResumeLayout(false);
		tablePanel1.PerformLayout();
		base.ResumeLayout(false);
	}
}
