/*
 * Warning dialog that offers to void the in-progress transaction. Void closes it with
 * DialogResult.Yes and Return To Sales closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace POS2_5.Prompts;

public class VoidOnlyTransactionPrompt : DevExpress.XtraEditors.XtraForm
{
	private DevExpress.Utils.Layout.TablePanel tablePanel1;

	private DevExpress.XtraEditors.LabelControl lblQuestion;

	private RT_CoreUi.Controls.SimpleButton_Primary btnVoid;

	private RT_CoreUi.Controls.SimpleButton_Danger btnReturnToSales;

	private System.ComponentModel.IContainer components = null;

	public VoidOnlyTransactionPrompt()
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
	/// Void sits in column 0 and Return To Sales in column 1, and each column takes half the width.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoidOnlyTransactionPrompt));
		tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
		lblQuestion = new DevExpress.XtraEditors.LabelControl();
		btnVoid = new RT_CoreUi.Controls.SimpleButton_Primary(components);
		btnReturnToSales = new RT_CoreUi.Controls.SimpleButton_Danger(components);
		((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
		tablePanel1.SuspendLayout();
		base.SuspendLayout();
		tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[2]
		{
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50f),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50f)
		});
		tablePanel1.Controls.Add(lblQuestion);
		tablePanel1.Controls.Add(btnVoid);
		tablePanel1.Controls.Add(btnReturnToSales);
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
		tablePanel1.SetColumnSpan(lblQuestion, 3);
		lblQuestion.Dock = DockStyle.Fill;
		lblQuestion.Location = new System.Drawing.Point(3, 3);
		lblQuestion.Name = "lblQuestion";
		tablePanel1.SetRow(lblQuestion, 0);
		lblQuestion.Size = new System.Drawing.Size(422, 51);
		lblQuestion.TabIndex = 3;
		lblQuestion.Text = "Transaction currently in process!\r\nWhat would you like to do,\r\nVoid, or return to sales screen?";
		btnVoid.Appearance.BackColor = DXSkinColors.FillColors.Primary;
		btnVoid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		btnVoid.Appearance.Options.UseBackColor = true;
		btnVoid.Appearance.Options.UseFont = true;
		tablePanel1.SetColumn(btnVoid, 0);
		btnVoid.DialogResult = DialogResult.Yes;
		btnVoid.Dock = DockStyle.Fill;
		btnVoid.Location = new System.Drawing.Point(3, 60);
		btnVoid.Name = "btnVoid";
		tablePanel1.SetRow(btnVoid, 1);
		btnVoid.Size = new System.Drawing.Size(208, 70);
		btnVoid.TabIndex = 2;
		btnVoid.Text = "Void";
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
		base.IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("VoidOnlyTransactionPrompt.IconOptions.Icon");
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(428, 133);
		base.ControlBox = false;
		base.Controls.Add(tablePanel1);
		this.MaximumSize = new System.Drawing.Size(436, 169);
		this.MinimumSize = new System.Drawing.Size(436, 169);
		base.Name = "VoidOnlyTransactionPrompt";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Warning";
		((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
		tablePanel1.ResumeLayout(false);
		tablePanel1.PerformLayout();
		base.ResumeLayout(false);
	}
}
