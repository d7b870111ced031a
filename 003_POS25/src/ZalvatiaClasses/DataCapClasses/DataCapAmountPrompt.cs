/*
 * Collects a card payment amount through an on-screen keypad and reports how the card should be
 * read. ShowForm builds the dialog from the amount due, shows it modally and returns one static
 * DataCapGetAmount that every instance writes into. Keypad presses and the three side buttons all
 * pass through one handler keyed by a short code. Entry codes edit the amount text, while accept
 * codes check it against the absolute amount due and close the dialog. On Load, an employee
 * permission and the configured secure device decide which side buttons show.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.UserControls;
using POS2_5.EpsClasses.DataCapClasses;
using RT2_5.Models.Utilities;
using DevExpress.Utils.Layout;


namespace POS2_5.ZalvatiaClasses.DataCapClasses
{
    public class DataCapAmountPrompt : XtraForm
    {
        /// <summary>
        /// Shared by every instance and returned by each ShowForm call. The constructor resets only
        /// Proceed, so Amount, isSwipe and isDebit keep their last values until an accept or cancel
        /// path writes them; read Proceed before the rest.
        /// </summary>
        private static DataCapGetAmount rAmount = new DataCapGetAmount();
        private TablePanel tablePanel1;
        private TablePanel tablePanel2;
        private SimpleButton btnManual;
        private SimpleButton btnCancel;
        private SimpleButton btnDebit;
        private LabelControl labelControl1;
        private TextEdit txtAmount;

        private Kaypad kaypad1;
        private decimal _maxAmount = 0.0M;
        private System.ComponentModel.IContainer components = null;

        public DataCapAmountPrompt(decimal amountDue, bool allowVoiceAuth)
        {
            InitializeComponent();
            kaypad1.SendKeyboardMessage += Kaypad1_SendKeyboardMessage;

            // The due amount is shown first, but _amountFirstKey makes the first digit pressed
            // replace it rather than append to it.
            txtAmount.Text = amountDue.ToString();
            rAmount.Proceed = false;
            _maxAmount = Math.Abs(amountDue);
        }

        /// <summary>
        /// Blocks until the dialog closes. The outcome is read from the shared result, whose
        /// Proceed stays false if the window is closed without accepting.
        /// </summary>
        public static DataCapGetAmount ShowForm(decimal amountDue, bool allowVoiceAuth)
        {
            DataCapAmountPrompt ctl = new DataCapAmountPrompt(amountDue, allowVoiceAuth);
            DialogResult dlgRes = ctl.ShowDialog();
            ctl.Dispose();
            return rAmount;
        }
        
        private bool _amountFirstKey = true;
        /// <summary>
        /// Example: with an amount due of -25.00, entering 30 shows the overpay message and resets
        /// the box to 25, while -30 resets it to -25; the dialog stays open in both cases. Text
        /// that does not parse as a decimal does nothing and also leaves the dialog open.
        /// </summary>
        private void AcceptAmount(bool isSwipe, bool isDebit)
        {
            string amount = txtAmount.Text;
            decimal dA;
            if (decimal.TryParse(amount, out dA))
            {
                if (Math.Abs(dA) > _maxAmount)
                {
                    XtraMessageBox.Show($"Cannot overpay with Credit Card. Max Amount is {_maxAmount}");
                    txtAmount.Text = (dA < 0 ? -_maxAmount : _maxAmount).ToString();
                    return;
                }

                rAmount.Amount = dA;
                rAmount.Proceed = true;
                rAmount.isSwipe = isSwipe;
                rAmount.isDebit = isDebit;
                DialogResult = DialogResult.OK;
                return;
            }
        }

        private void CancelAmount()
        {
            rAmount.Amount = 0.0M;
            rAmount.Proceed = false;
            rAmount.isSwipe = true;
            DialogResult = DialogResult.Cancel;
            return;
        }

        /// <summary>
        /// Handles the SendKeyboardMessage event of the Kaypad1 control.
        /// </summary>
        private void Kaypad1_SendKeyboardMessage(object payload)
        {
            // Codes are compared upper-cased, so lowercase letters match too; a null payload falls
            // to the default branch.
            switch (payload?.ToString().ToUpper())
            {
                case "C":
                    txtAmount.EditValue = 0.0M;
                    _amountFirstKey = true;

                    break;
                case "E":
                    AcceptAmount(true, false);
                    break;
                case "<":
                    // Length is measured with the currency symbol removed, but the substring below
                    // is taken from the full text. Example: 12.5 has length 4 and leaves 12.,
                    // which is kept as text so the next digit continues the fraction; 12. then
                    // becomes 12, parsed back to a number; one character or less resets to 0.
                    var len = txtAmount.EditValue?.ToString()?.Replace(GlobalPM.Instance.CurrencySymbol, string.Empty)?.Length ?? 0;
                    string amount = string.Empty;
                    if (len > 1)
                    {

                        amount = txtAmount.EditValue?.ToString().Substring(0, len - 1);
                        if (amount.Substring(amount.Length - 1).Equals("."))
                        {
                            txtAmount.EditValue = amount;
                        }

                        else if (decimal.TryParse(amount, out var r))
                        {
                            txtAmount.EditValue = r;
                        }

                        else
                        {
                            txtAmount.EditValue = 0M;
                        }
                    }

                    else
                    {
                        txtAmount.EditValue = 0M;
                    }
                    break;
                case "M":
                    AcceptAmount(false, false);
                    break;
                case "D":
                    AcceptAmount(true, true);
                    break;
                case "X":
                    CancelAmount();
                    break;
                case ".":
                    // The dot is appended as plain text without parsing, so 12 becomes 12. for the
                    // format step in the default branch; it does not clear _amountFirstKey.
                    string newamount = $"{txtAmount.EditValue}{payload}";
                    txtAmount.EditValue = newamount;
                    break;
                default:
                    string strAmount = $"{txtAmount.EditValue}{payload}";
                    if (_amountFirstKey)
                    {
                        _amountFirstKey = false;
                        strAmount = $"{payload}";
                    }

                    // Example: with 12.3 shown, pressing 4 gives 12.34, formatted as 0.00;
                    // pressing 5 next gives 12.345, which goes through DecimalTools.Truncate with
                    // 2 and is shown as 12.34 again. Without a dot the format is 0, so 01 becomes
                    // 1; unparsable text resets to 0.
                    if (decimal.TryParse(strAmount, out var amt))
                    {
                        string formatExpression = "0";
                        var tokens = strAmount.Split('.');
                        if (tokens.Count() > 1)
                        {
                            if ((tokens[1]).Length == 1)
                            {
                                formatExpression = "0.0";
                            }

                            if ((tokens[1]).Length > 1)
                            {
                                formatExpression = "0.00";
                                amt = DecimalTools.Truncate(amt, 2);
                            }
                        }
                        txtAmount.EditValue = amt.ToString(formatExpression);
                    }

                    else
                    {
                        txtAmount.EditValue = 0M;
                    }
                    break;
            }
        }

        /// <summary>
        /// The side buttons reuse the keypad handler with the codes stored in their Tag, so all
        /// behavior lives in one switch.
        /// </summary>
        private void btnManual_Click(object sender, EventArgs e)
        {
            Kaypad1_SendKeyboardMessage("M");
        }

        private void btnDebit_Click(object sender, EventArgs e)
        {
            Kaypad1_SendKeyboardMessage("D");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Kaypad1_SendKeyboardMessage("X");
        }

        private void DataCapAmountPrompt_Load(object sender, EventArgs e)
        {
            // Debit shows only when the configured device's display name contains PIN pad, matched
            // case-sensitively, and stays hidden when no device is found.
            btnManual.Visible = GlobalPM.Instance.EmployeeHasPermission("ALLOW_MANUAL_CREDIT_CARD");

            DataCapSecureDeviceId deviceKeyboard1 = DataCapSecureDevice.FindDevice(DataCapParams.SecureDeviceId);
            if (deviceKeyboard1?.DisplayName?.Contains("PIN pad") == true)
            {
                btnDebit.Visible = true;
            }
            else
            {
                btnDebit.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCapAmountPrompt));
            this.txtAmount = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.tablePanel2 = new TablePanel();
            this.btnCancel = new SimpleButton();
            this.btnDebit = new SimpleButton();
            this.btnManual = new SimpleButton();
            this.tablePanel1 = new TablePanel();
            this.kaypad1 = new Kaypad();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(103, 7);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtAmount.Properties.Appearance.Options.UseFont = true;
            this.txtAmount.Size = new System.Drawing.Size(317, 36);
            this.txtAmount.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Dock = DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(94, 44);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Amount";
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.Absolute, 75F)});
            this.tablePanel2.Controls.Add(this.btnCancel);
            this.tablePanel2.Controls.Add(this.btnDebit);
            this.tablePanel2.Controls.Add(this.btnManual);
            this.tablePanel2.Dock = DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(3, 53);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(TablePanelEntityStyle.Absolute, 70F),
            new TablePanelRow(TablePanelEntityStyle.Absolute, 70F),
            new TablePanelRow(TablePanelEntityStyle.Absolute, 70F),
            new TablePanelRow(TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel2.Size = new System.Drawing.Size(94, 280);
            this.tablePanel2.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnCancel, 0);
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(3, 213);
            this.btnCancel.Name = "btnCancel";
            this.tablePanel2.SetRow(this.btnCancel, 3);
            this.btnCancel.Size = new System.Drawing.Size(88, 64);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "X";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnDebit
            // 
            this.btnDebit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnDebit.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnDebit, 0);
            this.btnDebit.Dock = DockStyle.Fill;
            this.btnDebit.Location = new System.Drawing.Point(3, 73);
            this.btnDebit.Name = "btnDebit";
            this.tablePanel2.SetRow(this.btnDebit, 1);
            this.btnDebit.Size = new System.Drawing.Size(88, 64);
            this.btnDebit.TabIndex = 1;
            this.btnDebit.Tag = "D";
            this.btnDebit.Text = "Debit";
            this.btnDebit.Click += new EventHandler(this.btnDebit_Click);
            // 
            // btnManual
            // 
            this.btnManual.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnManual.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnManual, 0);
            this.btnManual.Dock = DockStyle.Fill;
            this.btnManual.Location = new System.Drawing.Point(3, 143);
            this.btnManual.Name = "btnManual";
            this.tablePanel2.SetRow(this.btnManual, 2);
            this.btnManual.Size = new System.Drawing.Size(88, 64);
            this.btnManual.TabIndex = 0;
            this.btnManual.Tag = "M";
            this.btnManual.Text = "Manual";
            this.btnManual.Click += new EventHandler(this.btnManual_Click);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.Absolute, 100F),
            new TablePanelColumn(TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel1.Controls.Add(this.kaypad1);
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Controls.Add(this.txtAmount);
            this.tablePanel1.Dock = DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(TablePanelEntityStyle.Absolute, 50F),
            new TablePanelRow(TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(423, 336);
            this.tablePanel1.TabIndex = 0;
            // 
            // kaypad1
            // 
            this.kaypad1.AutoSize = true;
            this.kaypad1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tablePanel1.SetColumn(this.kaypad1, 1);
            this.kaypad1.Location = new System.Drawing.Point(103, 55);
            this.kaypad1.Name = "kaypad1";
            this.tablePanel1.SetRow(this.kaypad1, 1);
            this.kaypad1.Size = new System.Drawing.Size(317, 276);
            this.kaypad1.TabIndex = 4;
            // 
            // DataCapAmountPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 336);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DataCapAmountPrompt.IconOptions.Icon")));
            this.Name = "DataCapAmountPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Enter Amount";
            this.Load += new EventHandler(this.DataCapAmountPrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    public  class DataCapGetAmount : EntityServices.ViewModels.BaseViewModel
    {
        public DataCapGetAmount()
        {
            proceed = false;
            isswipe = true;
            isDebit = false;
            amount = 0;
        }
        private bool proceed;
        public bool Proceed
        {
            get
            {
                return proceed;
            }
            set
            {
                proceed = value;
            }
        }
        private bool isswipe;
        public bool isSwipe
        {
            get
            {
                return isswipe;
            }
            set
            {
                isswipe = value;
            }
        }
        private decimal amount;
        public decimal Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
            }
        }
        public bool isDebit { get; set; }
        private bool _allowManual;
        public bool AllowManual
        {
            get { return _allowManual; }
            set
            {
                _allowManual = value;
                NotifyPropertyChanged("AllowManual");
            }
        }
    }
}
