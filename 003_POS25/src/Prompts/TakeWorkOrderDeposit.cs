/*
 * Builds a dialog with amount, check number and notes fields above a row of tender buttons, and
 * each tender button calls TakeDeposit with its own label. TakeDeposit checks the amount, then
 * either sends a card tender to TakeCardDeposit or creates a cash or check deposit directly. All
 * resulting entities are collected in one list and saved together. TakeCardDeposit either runs the
 * EConduit prompt, which builds its own deposit and charge, or runs the general card transaction
 * and hands the approval to CreateCardDeposit. The cash drawer is opened after the save, and
 * ResultingDeposit and DialogResult OK are set last.
 */
using DevExpress.XtraEditors;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using RT2_5.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Takes a deposit on a work order in cash, by check or by card through the configured credit
    /// processor. ResultingDeposit holds the saved deposit when the dialog returns OK.
    /// </summary>
    public class TakeWorkOrderDeposit : XtraForm
    {
        /// <summary>
        /// The work order whose id and customer code are written onto every deposit this dialog
        /// creates.
        /// </summary>
        private readonly WorkOrder _workOrder;
        private readonly SpinEdit spnAmount = new SpinEdit { Dock = DockStyle.Top };
        private readonly TextEdit txtCheckNumber = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit txtNotes = new TextEdit { Dock = DockStyle.Top };

        /// <summary>
        /// Set only after the save step completes; it stays null when the dialog is cancelled or
        /// any step throws.
        /// </summary>
        public WorkOrderDeposit ResultingDeposit { get; private set; }

        public TakeWorkOrderDeposit(WorkOrder workOrder)
        {
            _workOrder = workOrder;
            Text = "Take Deposit - Work Order " + workOrder?.WorkOrderNum;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Size = new System.Drawing.Size(380, 360);

            FlowLayoutPanel pnlTenders = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 110, Padding = new Padding(6) };
            // The label text doubles as the tender type stored on the deposit and compared in
            // TakeDeposit, so renaming a button changes both saved data and branching.
            foreach (string tender in new[] { "CASH", "CHECK", "CREDIT/DEBIT" })
            {
                SimpleButton btn = new SimpleButton { Text = tender, Width = 105, Height = 44 };
                btn.Click += (s, e) => TakeDeposit(tender);
                pnlTenders.Controls.Add(btn);
            }
            // This button closes the dialog without calling TakeDeposit, and assigning it to
            // CancelButton also maps Escape to it.
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Width = 105, Height = 44, DialogResult = DialogResult.Cancel };
            pnlTenders.Controls.Add(btnCancel);
            CancelButton = btnCancel;

            // Docked Top in reverse order, so the amount shows first.
            Controls.Add(txtNotes);
            Controls.Add(new LabelControl { Text = "Notes", Dock = DockStyle.Top });
            Controls.Add(txtCheckNumber);
            Controls.Add(new LabelControl { Text = "Check Number", Dock = DockStyle.Top });
            Controls.Add(spnAmount);
            Controls.Add(new LabelControl { Text = "Deposit Amount", Dock = DockStyle.Top });
            Controls.Add(pnlTenders);
        }

        private void TakeDeposit(string tenderType)
        {
            decimal amount = spnAmount.Value;
            // A zero or negative amount shows a message and leaves the dialog open with nothing
            // created.
            if (amount <= 0)
            {
                XtraMessageBox.Show("Please enter a deposit amount.", "Deposit");
                return;
            }
            try
            {
                // Everything built for one tender goes into this list so it is saved in a single
                // call; the card path adds both the deposit and its charge.
                EntityList<Entity> entitiesToSave = new EntityList<Entity>();
                WorkOrderDeposit deposit;
                // With the offline credit processor, CREDIT/DEBIT takes the else branch and is
                // recorded as a plain deposit with that tender type and no charge record, without
                // contacting any processor.
                if (tenderType == "CREDIT/DEBIT" && EpsSettings.GetProcessor_Credit() != EpsProviderEnum.OfflineCredit)
                {
                    deposit = TakeCardDeposit(amount, entitiesToSave);
                    if (deposit == null)
                    {
                        // A null deposit means the card was not approved or the prompt was
                        // cancelled; the dialog stays open and nothing is saved.
                        return;
                    }
                }
                else
                {
                    deposit = WorkOrderDeposit.Create(GlobalPM.Instance.PersistenceManager, _workOrder.CustomerCode, GlobalPM.Instance.Workstation.WorkstationId, _workOrder.Id, tenderType, amount, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    deposit.TenderTimeStamp = DateTime.Now;
                    // A check number is kept only for CHECK; cash and offline card store an empty
                    // string.
                    deposit.CheckNumber = tenderType == "CHECK" ? txtCheckNumber.Text : string.Empty;
                    deposit.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;
                    entitiesToSave.Add(deposit);
                }
                // Notes are applied after either branch, including to the deposit returned by the
                // EConduit prompt, which is the same instance already in the save list.
                deposit.Notes = txtNotes.Text;

                GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                // The drawer opens for cash and check every time, and for CREDIT/DEBIT only when
                // the store's OpenDrawerForCredit flag is set.
                if (tenderType != "CREDIT/DEBIT" || GlobalPM.Instance.InvGroup.OpenDrawerForCredit)
                {
                    CashDrawerUtilities.OpenCashDrawer(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation.CashDrawerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                }
                ResultingDeposit = deposit;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // If any step throws, the message is shown, ResultingDeposit stays unset and the
                // dialog remains open for another try.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Charges the card through the credit processor and builds the deposit and its charge;
        /// returns null when the card is not approved or the prompt is cancelled.
        /// </summary>
        private WorkOrderDeposit TakeCardDeposit(decimal amount, EntityList<Entity> entitiesToSave)
        {
            // For EConduit the prompt creates the deposit and an optional charge itself; this
            // method only collects them into the save list.
            if (EpsSettings.GetProcessor_Credit() == EpsProviderEnum.EConduit)
            {
                var settings = GlobalPM.Instance.PersistenceManager.GetEntities<EConduitSettings>(new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(EConduitSettings)), GlobalPM.Instance.GetQueryStrategy()).FirstOrDefault();
                using (var form = new EConduitRunTransactionPrompt(settings, 0L, "Sale", amount, true, _workOrder.Id, _workOrder.CustomerCode))
                {
                    // Returns null when the prompt is not confirmed or produced no deposit.
                    if (form.ShowDialog() != DialogResult.OK || form.WorkOrderDeposit == null)
                    {
                        return null;
                    }
                    entitiesToSave.Add(form.WorkOrderDeposit);
                    if (form.WorkOrderDepositCharge != null)
                    {
                        entitiesToSave.Add(form.WorkOrderDepositCharge);
                    }
                    return form.WorkOrderDeposit;
                }
            }

            // Every other processor goes through the general card transaction; a missing customer
            // code is sent as its type's default value.
            EpsRequestResult result = EpsTransaction.Instance.HandleEpsTransaction(new EpsRequestParams(amount) { CustomerCode = _workOrder.CustomerCode.GetValueOrDefault() });
            EpsCardResponse card = result?.EpsCardResponse;
            // Only a response code of "1" counts as approved; a null result, a missing card
            // response or any other code returns null.
            if (card == null || card.Code != "1")
            {
                XtraMessageBox.Show("The card was not approved.", "Deposit");
                return null;
            }
            return CreateCardDeposit(_workOrder, amount, card, entitiesToSave);
        }

        /// <summary>
        /// Builds a CREDIT/DEBIT deposit of the work order for the amount, with its card charge
        /// from the processor's approval, and adds both to the entities to save.
        /// </summary>
        internal static WorkOrderDeposit CreateCardDeposit(WorkOrder workOrder, decimal amount, EpsCardResponse card, EntityList<Entity> entitiesToSave)
        {
            var gpm = GlobalPM.Instance;
            WorkOrderDeposit deposit = WorkOrderDeposit.Create(gpm.PersistenceManager, workOrder.CustomerCode, gpm.Workstation.WorkstationId, workOrder.Id, "CREDIT/DEBIT", amount, LoggingService.Instance, gpm.ExCoreInfo);
            deposit.TenderTimeStamp = DateTime.Now;
            deposit.CheckNumber = string.Empty;
            deposit.EmployeeId = gpm.Employee.EmployeeId;
            // The charge is linked through deposit.Id, so the deposit has to be created first.
            WorkOrderDepositCharge charge = WorkOrderDepositCharge.Create(gpm.PersistenceManager, deposit.Id, gpm.Workstation.WorkstationId, LoggingService.Instance, gpm.ExCoreInfo);
            charge.CardType = card.CardType;
            charge.MaskedCardNumber = card.CardNumLast4;
            charge.ApprovalCode = card.AuthCode;
            charge.TransNum = card.TransId;
            charge.Token = card.Token;
            charge.InvoiceNumber = card.InvoiceNumber;
            charge.AcqRefData = card.AcqRefData;
            charge.ProcessData = card.ProcessData;
            charge.TextResponse = card.ReasonText;
            charge.TimeStamp = DateTime.Now;
            charge.TimeStampUTC = DateTime.UtcNow;
            charge.Voided = false;
            // Stores the enum member name of the credit processor setting as read at this moment.
            charge.OriginalProcessor = Enum.GetName(typeof(EpsProviderEnum), EpsSettings.GetProcessor_Credit());
            // Both are only added to the caller's list, deposit before charge; saving is left to
            // the caller.
            entitiesToSave.Add(deposit);
            entitiesToSave.Add(charge);
            return deposit;
        }
    }
}
