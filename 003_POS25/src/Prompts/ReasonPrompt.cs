/*
 * Modal dialog that collects a free-text reason whose length must fall between
 * Settings.Default.MinReasonLength and 250 characters. As the memo text changes, the changing
 * handler colours the text and copies it into ResultingReason, and the changed handler then
 * enables Submit and updates the character count. Submit closes the dialog with DialogResult.OK
 * and Cancel with DialogResult.Cancel, so callers should read ResultingReason only after an OK
 * result.
 */
namespace POS2_5.Prompts
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.Utils.Layout;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using global::POS2_5.Properties;
  using RT_CoreUi.Controls;

  /// <summary>
  /// Provides a form for entering a reason with character validation and limits.
  /// </summary>
  /// <remarks>Use this form to prompt users to provide a reason before proceeding with an action. The form
  /// enforces minimum and maximum character requirements for the reason. The entered reason is available via the
  /// ResultingReason property after the dialog closes. Submission is only enabled when the reason meets validation
  /// criteria.</remarks>
  public class ReasonPrompt : XtraForm
  {
    /// <summary>
    /// Backing store for ResultingReason; it stays null until the memo's value first changes,
    /// because only the changing handler writes it.
    /// </summary>
    private string _resultingReason;
    private TablePanel tablePanel1;
    private SimpleButton btnSubmit;
    private MemoEdit memoReason;
    private LabelControl lblReasonTip;
    private Timer DisplayErrorInterval;
    private TablePanel tablePanel2;
    private LabelControl lblCharacters;
    private SimpleButton_Danger btnCancel;
    private IContainer components = null;

    /// <summary>
    /// Initializes a new instance of the ReasonPrompt class.
    /// </summary>
    /// <remarks>The constructor sets up the form's components and initializes the messages that describe the
    /// minimum and maximum character requirements for the reason.</remarks>
    public ReasonPrompt()
    {
      this.InitializeComponent();
      // Replaces the designer placeholder with the configured minimum; the 250 upper bound is
      // fixed in code and must stay in step with the checks in both edit handlers.
      this.lblReasonTip.Text = string.Format("Reason must between {0} and 250 characters.", Settings.Default.MinReasonLength);
      this.lblCharacters.Text = "Characters: 0";
    }

    /// <summary>
    /// Gets or sets the reason provided by the user as a result of the operation.
    /// </summary>
    public string ResultingReason { get { return this._resultingReason; } set { this._resultingReason = value; } }

    private void memoEdit1_EditValueChanged(object sender, EventArgs e)
    {
      var numCharacters = this.memoReason.Text.Length;
      // Submit is enabled only inside the inclusive range; with a minimum of 10, text of 9 or 251
      // characters leaves it disabled, while 10 or 250 enables it.
      this.btnSubmit.Enabled = numCharacters >= Settings.Default.MinReasonLength && numCharacters <= 250;
      // The warning suffix appears only above 250, so exactly 250 characters shows no warning.
      this.lblCharacters.Text = string.Format("Characters: {0} {1}", numCharacters, (numCharacters > 250 ? "(Reason is too long!)" : string.Empty));
    }

    private void ReasonPrompt_Load(object sender, EventArgs e)
    {
    }

    private void DisplayErrorInterval_Tick(object sender, EventArgs e)
    {
      this.memoReason.ForeColor = Color.Black;
    }

    /// <summary>
    /// Runs before the new value is committed and sorts its length into three bands: 250 or more is
    /// orange-red, under the minimum is gray, and anything else is black.
    /// </summary>
    private void memoEdit1_EditValueChanging(object sender, ChangingEventArgs e)
    {
      if (e.NewValue.ToString().Length >= 250)
      {
        this.memoReason.ForeColor = Color.OrangeRed;
        string newStr = e.NewValue.ToString();
        // ResultingReason never exceeds 250 characters even though the memo still holds the longer
        // text; for 260 typed characters the property gets the first 250 while Submit stays
        // disabled.
        this.ResultingReason = newStr.Substring(0, 250);
      }
      else if (e.NewValue.ToString().Length < Settings.Default.MinReasonLength)
      {
        this.memoReason.ForeColor = Color.Gray;
        this.ResultingReason = e.NewValue.ToString();
      }
      else
      {
        this.memoReason.ForeColor = Color.Black;
        this.ResultingReason = e.NewValue.ToString();
      }
    }

    /// <summary>
    /// Releases the resources used by the form and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // components owns the timer created with it, so disposing the container releases that timer
      // too.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ReasonPrompt));
      tablePanel1 = new TablePanel();
      btnCancel = new SimpleButton_Danger(components);
      tablePanel2 = new TablePanel();
      lblCharacters = new LabelControl();
      lblReasonTip = new LabelControl();
      btnSubmit = new SimpleButton();
      memoReason = new MemoEdit();
      DisplayErrorInterval = new Timer(components);
      ((ISupportInitialize)tablePanel1).BeginInit();
      tablePanel1.SuspendLayout();
      ((ISupportInitialize)tablePanel2).BeginInit();
      tablePanel2.SuspendLayout();
      ((ISupportInitialize)memoReason.Properties).BeginInit();
      SuspendLayout();
      // 
      // tablePanel1
      // 
      tablePanel1.Columns.AddRange(new TablePanelColumn[] { new TablePanelColumn(TablePanelEntityStyle.Relative, 67.16F), new TablePanelColumn(TablePanelEntityStyle.Relative, 21.04F), new TablePanelColumn(TablePanelEntityStyle.Relative, 21.8F) });
      tablePanel1.Controls.Add(btnCancel);
      tablePanel1.Controls.Add(tablePanel2);
      tablePanel1.Controls.Add(btnSubmit);
      tablePanel1.Controls.Add(memoReason);
      tablePanel1.Dock = DockStyle.Fill;
      tablePanel1.Location = new Point(0, 0);
      tablePanel1.Name = "tablePanel1";
      tablePanel1.Rows.AddRange(new TablePanelRow[] { new TablePanelRow(TablePanelEntityStyle.Relative, 221F), new TablePanelRow(TablePanelEntityStyle.AutoSize, 26F) });
      tablePanel1.Size = new Size(745, 279);
      tablePanel1.TabIndex = 0;
      // 
      // btnCancel
      // 
      btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
      btnCancel.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      btnCancel.Appearance.Options.UseBackColor = true;
      btnCancel.Appearance.Options.UseFont = true;
      tablePanel1.SetColumn(btnCancel, 1);
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Dock = DockStyle.Right;
      btnCancel.Location = new Point(458, 223);
      btnCancel.Name = "btnCancel";
      tablePanel1.SetRow(btnCancel, 1);
      btnCancel.Size = new Size(136, 53);
      btnCancel.TabIndex = 2;
      btnCancel.Text = "Cancel";
      // 
      // tablePanel2
      // 
      tablePanel1.SetColumn(tablePanel2, 0);
      tablePanel2.Columns.AddRange(new TablePanelColumn[] { new TablePanelColumn(TablePanelEntityStyle.Relative, 55F) });
      tablePanel2.Controls.Add(lblCharacters);
      tablePanel2.Controls.Add(lblReasonTip);
      tablePanel2.Location = new Point(3, 223);
      tablePanel2.Name = "tablePanel2";
      tablePanel1.SetRow(tablePanel2, 1);
      tablePanel2.Rows.AddRange(new TablePanelRow[] { new TablePanelRow(TablePanelEntityStyle.Absolute, 26F), new TablePanelRow(TablePanelEntityStyle.Absolute, 26F) });
      tablePanel2.Size = new Size(449, 53);
      tablePanel2.TabIndex = 3;
      // 
      // lblCharacters
      // 
      lblCharacters.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      lblCharacters.Appearance.Options.UseFont = true;
      tablePanel2.SetColumn(lblCharacters, 0);
      lblCharacters.Dock = DockStyle.Fill;
      lblCharacters.Location = new Point(3, 3);
      lblCharacters.Name = "lblCharacters";
      tablePanel2.SetRow(lblCharacters, 0);
      lblCharacters.Size = new Size(443, 20);
      lblCharacters.TabIndex = 0;
      lblCharacters.Text = "Characters: {0}";
      // 
      // lblReasonTip
      // 
      lblReasonTip.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      lblReasonTip.Appearance.Options.UseFont = true;
      tablePanel2.SetColumn(lblReasonTip, 0);
      lblReasonTip.Dock = DockStyle.Fill;
      lblReasonTip.Location = new Point(3, 29);
      lblReasonTip.Name = "lblReasonTip";
      tablePanel2.SetRow(lblReasonTip, 1);
      lblReasonTip.Size = new Size(443, 21);
      lblReasonTip.TabIndex = 1;
      lblReasonTip.Text = "Reason must between {0} and 250 characters.";
      // 
      // btnSubmit
      // 
      btnSubmit.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
      btnSubmit.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      btnSubmit.Appearance.Options.UseBackColor = true;
      btnSubmit.Appearance.Options.UseFont = true;
      tablePanel1.SetColumn(btnSubmit, 2);
      btnSubmit.DialogResult = DialogResult.OK;
      btnSubmit.Dock = DockStyle.Fill;
      btnSubmit.Enabled = false;
      btnSubmit.Location = new Point(600, 223);
      btnSubmit.Name = "btnSubmit";
      tablePanel1.SetRow(btnSubmit, 1);
      btnSubmit.Size = new Size(142, 53);
      btnSubmit.TabIndex = 1;
      btnSubmit.Text = "Submit";
      // 
      // memoReason
      // 
      tablePanel1.SetColumn(memoReason, 0);
      tablePanel1.SetColumnSpan(memoReason, 3);
      memoReason.Dock = DockStyle.Fill;
      memoReason.Location = new Point(3, 3);
      memoReason.Name = "memoReason";
      memoReason.Properties.Appearance.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      memoReason.Properties.Appearance.Options.UseFont = true;
      tablePanel1.SetRow(memoReason, 0);
      memoReason.Size = new Size(739, 214);
      memoReason.TabIndex = 0;
      memoReason.EditValueChanged += memoEdit1_EditValueChanged;
      memoReason.EditValueChanging += memoEdit1_EditValueChanging;
      // 
      // DisplayErrorInterval
      // 
      DisplayErrorInterval.Interval = 150;
      DisplayErrorInterval.Tick += DisplayErrorInterval_Tick;
      // 
      // ReasonPrompt
      // 
      AutoScaleDimensions = new SizeF(7F, 17F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(745, 279);
      ControlBox = false;
      Controls.Add(tablePanel1);
      IconOptions.Icon = (Icon)resources.GetObject("ReasonPrompt.IconOptions.Icon");
      Name = "ReasonPrompt";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Enter a Reason";
      Load += ReasonPrompt_Load;
      ((ISupportInitialize)tablePanel1).EndInit();
      tablePanel1.ResumeLayout(false);
      ((ISupportInitialize)tablePanel2).EndInit();
      tablePanel2.ResumeLayout(false);
      tablePanel2.PerformLayout();
      ((ISupportInitialize)memoReason.Properties).EndInit();
      ResumeLayout(false);
    }
  }
}
