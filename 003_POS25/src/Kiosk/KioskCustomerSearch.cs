/*
 * Serves as the kiosk's start screen, where a shopper is identified by phone number. Keys from the
 * Kaypad control edit the phone box, and "E" runs FindCustomer. FindCustomer loads the company's
 * active customers and compares digit-only phone strings. A match, or the guest button, goes
 * through SelectCustomer. That method stores SelectedCustomer, closes the form with OK when it is
 * shown modally, and raises PassAlongCustomerSelected with the customer code or Guest. Reset
 * clears the choice and the text so the same instance can serve the next shopper. Exit sends
 * Logout through SendMessage instead of closing the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using POS2_5.UserControls;
using RT2_5.Models;

namespace POS2_5.Kiosk
{
    /// <summary>
    /// The kiosk's start screen: the shopper keys a phone number to be found as a customer, or
    /// goes on as a guest. PassAlongCustomerSelected carries the customer code, or Guest.
    /// </summary>
    public class KioskCustomerSearch : XtraForm
    {
        /// <summary>
        /// The code KioskUI reads as "no customer".
        /// </summary>
        private const int Guest = -99;

        /// <summary>
        /// Both events start with an empty delegate, so raising them with no subscriber never
        /// throws.
        /// </summary>
        public event Action<long> PassAlongCustomerSelected = delegate { };
        public event MainMessagePumpEvent SendMessage = delegate { };

        /// <summary>
        /// Null both before a choice and after choosing guest. Only the event's code tells these
        /// two states apart.
        /// </summary>
        public Customer SelectedCustomer { get; private set; }

        private readonly TextEdit txtPhone;
        private readonly LabelControl lblMessage;

        public KioskCustomerSearch()
        {
            Text = "Welcome";
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("Segoe UI", 18F, FontStyle.Bold);

            // With one column, each control added below goes into the next row, so the control
            // order must match the RowStyles order.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 6 };
            LabelControl lblTitle = new LabelControl { Text = "Enter your phone number, or continue as a guest", AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Fill };
            txtPhone = new TextEdit { Dock = DockStyle.Fill };
            lblMessage = new LabelControl { AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Fill };
            Kaypad kaypad = new Kaypad { Dock = DockStyle.Fill };
            kaypad.SendKeyboardMessage += Kaypad_SendKeyboardMessage;
            SimpleButton btnGuest = new SimpleButton { Text = "Continue as Guest", Dock = DockStyle.Fill };
            btnGuest.Click += (s, e) => SelectCustomer(null);
            SimpleButton btnExit = new SimpleButton { Text = "Exit", Dock = DockStyle.Right, Width = 120 };
            btnExit.Click += (s, e) => SendMessage(POS_ScreenChangeEnums.Logout);

            table.Controls.Add(lblTitle);
            table.Controls.Add(txtPhone);
            table.Controls.Add(lblMessage);
            table.Controls.Add(kaypad);
            table.Controls.Add(btnGuest);
            table.Controls.Add(btnExit);
            // Row heights follow the control order: title 60, phone 50, message 50, keypad takes
            // the rest, guest 70, exit 50.
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            Controls.Add(table);
        }

        /// <summary>
        /// Reset raises no event and leaves the form open.
        /// </summary>
        public void Reset()
        {
            SelectedCustomer = null;
            txtPhone.Text = string.Empty;
            lblMessage.Text = string.Empty;
        }

        /// <summary>
        /// "E" searches, "C" clears, "&lt;" takes back the last digit; the others are typed.
        /// </summary>
        private void Kaypad_SendKeyboardMessage(object payload)
        {
            // A null payload gives a null key, which falls to default. Appending null to a string
            // adds nothing, so the text is unchanged.
            string key = payload?.ToString();
            switch (key)
            {
                case "E":
                    FindCustomer();
                    break;
                case "C":
                    txtPhone.Text = string.Empty;
                    break;
                case "<":
                    // The length check makes backspace on an empty box do nothing instead of
                    // throwing.
                    if (txtPhone.Text.Length > 0)
                        txtPhone.Text = txtPhone.Text.Substring(0, txtPhone.Text.Length - 1);
                    break;
                default:
                    txtPhone.Text += key;
                    break;
            }
        }

        /// <summary>
        /// Looks the number up among the company's active customers, with or without its
        /// punctuation.
        /// </summary>
        private void FindCustomer()
        {
            // Strips everything but digits, so "(555) 123-4567" becomes "5551234567".
            string digits = new string(txtPhone.Text.Where(char.IsDigit).ToArray());
            // When no digits were typed, the method returns without searching or showing a
            // message.
            if (digits.Length == 0)
                return;
            try
            {
                using (CustomerService service = new CustomerService())
                {
                    var query = new RdbQuery(typeof(Customer));
                    query.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    query.AddClause(CustomerDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    // The whole active customer list is loaded and filtered in memory, because
                    // stored phones are compared after their punctuation is removed.
                    var customers = service.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    // A null phone counts as empty and never matches the non-empty digits. When
                    // several customers share a number, the first in list order wins.
                    Customer found = customers?.FirstOrDefault(c => new string((c.Phone ?? string.Empty).Where(char.IsDigit).ToArray()) == digits);
                    if (found == null)
                    {
                        lblMessage.Text = "No customer was found with that number";
                        return;
                    }
                    SelectCustomer(found);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged. The shopper sees no message and stays on this screen.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void SelectCustomer(Customer customer)
        {
            SelectedCustomer = customer;
            // Modal is true only under ShowDialog. When the form is hosted without it, the event
            // alone carries the choice.
            if (Modal)
                DialogResult = DialogResult.OK;
            // The event carries a long, so the guest choice is sent as Guest (-99) rather than
            // null.
            PassAlongCustomerSelected(customer == null ? Guest : customer.CustomerCode);
        }
    }
}
