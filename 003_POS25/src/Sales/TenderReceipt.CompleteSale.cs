/*
 * Completes a sale from the tender form. It checks loyalty, applies any AR payment to the
 * customer's balance with an audit record, marks the transaction and its serial numbers complete
 * and saves them. It then starts the quantity worker, builds a view model for printing, opens the
 * cash drawer and handles the receipt, email and pick-ticket options. The local `saved` flag
 * divides failures: before the save the form stays open with an error, and after it the form
 * finishes as on success. HandleSerialNumbers copies serial numbers from the detail lines onto the
 * consolidated lines used for printing.
 */
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.Prompts;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT_CoreUi.Enums;
using RT_CoreUi.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
namespace POS2_5.Sales
{
	public partial class TenderReceipt : XtraForm
	{
		/// <summary>
		/// The steps run in a fixed order: loyalty, then AR, then the transaction save, then
		/// printing. An early return leaves the transaction unsaved by this method.
		/// </summary>
		private void HandleCompleteSale()
		{
			var saved = false;
			try
			{
				if (!HandleLoyalty())
				{
					XtraMessageBox.Show("Issue Processing Loyalty Points");
					return;
				}
				// Sums TotalLineItemPrice over AR payment lines, with 0 when there are no details;
				// for example, AR lines of 50 and 25 give 75.
				decimal num = _transaction.TransactionDetails?.Where(x => x.IsArPayment).Sum(y => y.TotalLineItemPrice) ?? 0m;
				if (num > 0m)
				{
					Customer customer = null;
					// Up to three lookups are made, retrying while the result is null or a null
					// entity; a missing customer code is looked up as 0.
					int num2 = 3;
					do
					{
						using CustomerService customerService = new CustomerService();
						customer = customerService.GetById(GlobalPM.Instance.PersistenceManager, _transaction.CustomerCode.GetValueOrDefault(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
						num2--;
					}
					while (num2 > 0 && (customer == null || customer.IsNullEntity));
					// If no customer is found after the retries, the AR block is skipped and the
					// sale continues without a balance change.
					if (customer != null && !customer.IsNullEntity)
					{
						string xmlString = string.Empty;
						List<QB_UnPaidInvoiceViewModel> list = new List<QB_UnPaidInvoiceViewModel>();
						using (viewQuickBooksUnpaidInvoiceService viewQuickBooksUnpaidInvoiceService = new viewQuickBooksUnpaidInvoiceService())
						{
							viewQuickBooksUnpaidInvoiceSearchDTO viewQuickBooksUnpaidInvoiceSearchDTO = new viewQuickBooksUnpaidInvoiceSearchDTO(GlobalPM.Instance.CompanyCode);
							viewQuickBooksUnpaidInvoiceSearchDTO.CustomerCode = customer.CustomerCode;
							// Only invoices that are not fully paid are offered for the payment.
							viewQuickBooksUnpaidInvoiceSearchDTO.ExcludeFullyPaid = true;

							foreach (viewQuickBooksUnpaidInvoice item in viewQuickBooksUnpaidInvoiceService.SearchBy(GlobalPM.Instance.PersistenceManager, viewQuickBooksUnpaidInvoiceSearchDTO, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel))
							{
								list.Add(new QB_UnPaidInvoiceViewModel(item));
							}
						}
						if (list.Count > 0)
						{
							using QB_UnpaidInvoicePrompt unpaidInvoicePrompt = new QB_UnpaidInvoicePrompt(list, num);
							if (unpaidInvoicePrompt.ShowDialog() == DialogResult.OK)
							{
								string xmlString2 = unpaidInvoicePrompt.XmlString;
								_transaction.ArInvoiceBlob = xmlString2;
							}
						}
						// The payment lowers the balance; for example, a balance of 200 and a
						// payment of 75 give 125.
						decimal num3 = customer.ARBalance - num;
						EntityList<Entity> entityList = new EntityList<Entity>();
						// The audit is built with a charge of 0 and the payment amount, from the
						// customer before its balance is changed.
						ArAudit arAudit = ArAuditUtility.CreateArAuditRecord(_transaction, customer, 0m, num);
						customer.ARBalance = num3;
						// The trace text is built before and after the save so the log shows the
						// balance on both sides of it.
						string arg = "Customer: " + customer.FullName + " - " + customer.CustomerId + $"{Environment.NewLine}Audit Created for Initial Balance: {arAudit.InitialBalance}" + $"{Environment.NewLine}---AR Charges: {arAudit.ChargeAmount}" + $"{Environment.NewLine}---AR Payments: {arAudit.PaymentAmount}" + $"{Environment.NewLine}---Resulting Balance: {arAudit.ResultingBalance}" + $"{Environment.NewLine}New Customer Balance Before Save: {customer.ARBalance}";
						entityList.Add(arAudit);
						entityList.Add(customer);
						// The audit and the customer are saved together in their own save,
						// separate from the later SaveChanges.
						SaveResultWrapper saveResultWrapper = GlobalPM.Instance.SaveEntitesSafely(entityList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
						arg += $"{Environment.NewLine}New Customer Balance After Save: {customer.ARBalance}";
						LoggingService.Instance.LogTrace("AR Handling", arg, GlobalPM.Instance.LoggingLevel);
						// A payment that was not saved is taken back from the customer and its
						// audit dropped, and the sale is not completed.
						if (!(saveResultWrapper.SaveResult?.Ok ?? false))
						{
							customer.RejectChanges();
							arAudit.RejectChanges();
							XtraMessageBox.Show("Unable to complete the sale. Check the customer balance before trying again.", "Complete Sale", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}
				// These stamps are made only after AR handling succeeded or was skipped.
				_transaction.EndDate = DateTime.Now;
				_transaction.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;
				_transaction.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
				_transaction.TransactionStatus = "Complete";
				using (SerialNumberService serialNumberService = new SerialNumberService())
				{
					// Collects the ids of every detail line, or an empty list when the transaction
					// or its details are null.
					List<long> list2 = _transaction?.TransactionDetails?.Select((TransactionDetail s) => s.Id).ToList() ?? new List<long>();
					RdbQuery rdbQuery = new RdbQuery(typeof(SerialNumber));
					rdbQuery.AddClause(SerialNumberDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.In, list2);
					EntityList<SerialNumber> entityList2 = serialNumberService.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, rdbQuery, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
					if (entityList2?.Count > 0)
					{
						foreach (SerialNumber item2 in entityList2)
						{
							// The status was set to Complete just above, so each serial number
							// found is marked sold.
							item2.IsSold = _transaction.TransactionStatus.Equals("Complete");
						}
					}
				}
				// Once this save returns, `saved` marks the sale as complete, so any later
				// exception no longer shows an error.
				GlobalPM.Instance.SaveChanges(3);
				saved = true;
				// The worker starts only after the save; whether it is still busy decides how the
				// form finishes below.
				bgwHandleQuantities.RunWorkerAsync();
				Stopwatch stopwatch = Stopwatch.StartNew();
				TransactionViewModel transactionVM = null;
				EntityList<ReceiptTender> transactionReceiptTenders = EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
				List<ReceiptTender> list3 = transactionReceiptTenders?.ToList();
				List<ReceiptCharge> list4 = list3?.SelectMany((ReceiptTender i) => i.ReceiptCharges?.ToList())?.ToList();
				Stopwatch stopwatch2 = Stopwatch.StartNew();
				using (viewTransactionFullDetailService viewTransactionFullDetailService = new viewTransactionFullDetailService())
				{
					string userName = _transaction.CashierEmployee.UserName;
					PrinterLayout printerLayoutByTransactionType = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_transaction.TransactionTypeId);
					// Fetches the full-detail rows for this one transaction with lot number
					// lookup, and the first row serves as the header for the view model.
					EntityList<viewTransactionFullDetail> byTransactionIdList = viewTransactionFullDetailService.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, new List<long>
					{
						_transaction.Id
					}, lotNumberLookup: true, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
					viewTransactionFullDetail transFullDetail = byTransactionIdList.FirstOrDefault();
					string userName2 = GlobalPM.Instance.CurrentCashier.UserName;
					transactionVM = new TransactionViewModel(transFullDetail, byTransactionIdList.ToList(), userName2, printerLayoutByTransactionType, limitReceiptProductText: true, false);
					LoggingService.Instance.LogTrace("Tender Form", transactionVM.LogString, GlobalPM.Instance.LoggingLevel);
				}
				LoggingService.Instance.LogInfo(LogLineUtil.Timing("Fetch Transaction for Print", stopwatch2.Elapsed), GlobalPM.Instance.ExCoreInfo.LoggingLevel);
				// A separate list of the same detail view models is handed to HandleSerialNumbers.
				List<TransactionDetailViewModel> transactionDetailVmTemp = transactionVM.TransactionDetails.Select((TransactionDetailViewModel s) => s).ToList();
				HandleSerialNumbers(transactionVM, transactionDetailVmTemp);
				transactionVM.PrintUsernameOnReceipt = GlobalPM.Instance.CompanyInfo.PrintUsernameOnReceipt;
				List<TransactionViewModel> transactionList = new List<TransactionViewModel>
				{
					transactionVM
				};
				string customerEmail = _transaction.Customer?.Email;
				// Any tender of type CASH opens the drawer; null tenders count as none.
				bool flag = _transaction.ReceiptTenders?.Where((ReceiptTender w) => w.TenderType.Equals("CASH"))?.Any() ?? false;
				if (flag)
				{
					OpenCashDrawer(GlobalPM.Instance.Workstation.CashDrawerCode);
				}
				// A value of 0 skips all receipt handling, 2 prints without asking, and other
				// values ask; a null workstation is not equal to 0, so this branch still runs.
				if (GlobalPM.Instance.Workstation?.DefaultReceiptPrintAction != 0)
				{
					// With an email on file the cashier can choose print, email or both; without
					// one, only a yes/no print question is asked.
					if (!string.IsNullOrWhiteSpace(customerEmail))
					{
						if (GlobalPM.Instance.Workstation?.DefaultReceiptPrintAction == 2)
						{
							ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
						}
						else
						{
							using PrintEmailPrompt printEmailPrompt = new PrintEmailPrompt(base.IconOptions.Icon);
							Stopwatch stopwatch3 = Stopwatch.StartNew();
							if (printEmailPrompt.ShowDialog() == DialogResult.OK)
							{
								stopwatch3.Stop();
								switch (printEmailPrompt.OptionResult)
								{
								case PrintEmailOptionEnum.Print:
									ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
									break;
								case PrintEmailOptionEnum.Email:
									SendEmail(transactionVM);
									break;
								case PrintEmailOptionEnum.Print_AND_Email:
									ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
									SendEmail(transactionVM);
									break;
								// Close, like cancelling the prompt, sends nothing.
								case PrintEmailOptionEnum.Close:
									break;
								}
							}
							else
							{
								stopwatch3.Stop();
							}
						}
					}
					else
					{
						bool flag2 = false;
						if (GlobalPM.Instance.Workstation?.DefaultReceiptPrintAction == 2)
						{
							flag2 = true;
						}
						else
						{
							Stopwatch stopwatch4 = Stopwatch.StartNew();
							flag2 = XtraMessageBox.Show("Print Receipt?", "Print", MessageBoxButtons.YesNo) == DialogResult.Yes;
							stopwatch4.Stop();
						}
						if (flag2)
						{
							// The overall stopwatch is paused while the receipt prints.
							stopwatch.Stop();
							ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
							stopwatch.Start();
						}
					}
				}
				// A null workstation or setting gives 0; Prompt asks first, Auto prints straight
				// away, and any other value prints nothing.
				EntityServices.Enums.AutoPrintTypeEnum num4 = (EntityServices.Enums.AutoPrintTypeEnum)(GlobalPM.Instance.Workstation?.AutoPrintPickTicket ?? 0);
				switch (num4)
				{
				case EntityServices.Enums.AutoPrintTypeEnum.Prompt:
				{
					string message2 = "Print Pick Ticket";
					Stopwatch stopwatch6 = Stopwatch.StartNew();
					if (XtraMessageBox.Show(message2, "Print", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						stopwatch6.Stop();
						POS2_5.Common.Utils.ReceiptPrinterTools.PrintPickTicket(transactionList, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
					}
					else
					{
						stopwatch6.Stop();
					}
					break;
				}
				case EntityServices.Enums.AutoPrintTypeEnum.Auto:
					POS2_5.Common.Utils.ReceiptPrinterTools.PrintPickTicket(transactionList, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
					break;
				}
				stopwatch.Stop();
				// Set before closing so the caller can read the completed transaction.
				ResultingTransaction = _transaction;
				// If the worker is idle, setting DialogResult closes the modal form now; otherwise
				// the form stays open with completion and tender controls disabled so the sale
				// cannot be completed twice.
				if (!bgwHandleQuantities.IsBusy)
				{
					base.DialogResult = DialogResult.OK;
					return;
				}
				btnComplete.Enabled = false;
				SetTenderButtonsEnabled(false);
				gcTenders.Enabled = false;
			}
			catch (Exception ex)
			{
				// Every exception is logged first, whichever branch follows.
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
				// After the save the sale is complete: the form finishes as on success.
				if (saved)
				{
					ResultingTransaction = _transaction;
					if (!bgwHandleQuantities.IsBusy)
					{
						base.DialogResult = DialogResult.OK;
						return;
					}
					btnComplete.Enabled = false;
					SetTenderButtonsEnabled(false);
					gcTenders.Enabled = false;
					return;
				}
				// Reached only before the save, so the form stays open and the exception message
				// is appended to the error.
				XtraMessageBox.Show("Unable to complete the sale. Check the customer balance before trying again." + Environment.NewLine + ex.Message, "Complete Sale", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Fills serial numbers on the consolidated detail lines from the per-line view models,
		/// matching them by product and unit price.
		/// </summary>
		private void HandleSerialNumbers(TransactionViewModel transactionVM, List<TransactionDetailViewModel> tempList)
		{
			// Entry is not prompted and may be skipped, so this step only reads existing serial
			// numbers.
			SerialNumberEntryOptions options = new SerialNumberEntryOptions(base.IconOptions.Icon)
			{
				PromptToEnter = false,
				AllowSkipEntry = true
			};
			// The serial numbers returned are grouped by transaction detail id, and the result is
			// used only to check that at least one exists.
			Dictionary<long?, IGrouping<long?, SerialNumber>> dictionary = (from g in SerialNumberUtility.ProcessEnableSN(tempList, options, "Sold")
				group g by g.TransactionDetailId into x
				select x).ToDictionary((IGrouping<long?, SerialNumber> x) => x.Key, (IGrouping<long?, SerialNumber> y) => y);
			if (dictionary?.Count > 0)
			{
				// Groups lines by an anonymous product and price key; anonymous types compare by
				// value, so a consolidated line with the same pair finds its group.
				var list = (from x in tempList
					group x by new { x.ProductId, x.UnitPrice }).ToList();
				var dictionary2 = list.ToDictionary(x => x.Key, y => y);
				foreach (TransactionDetailViewModel transactionDetail in transactionVM.TransactionDetailsConsolidated)
				{
					var key = new { transactionDetail.ProductId, transactionDetail.UnitPrice };
					if (dictionary2.ContainsKey(key))
					{
						var grouping2 = dictionary2[key];
						// Cleared first so that serial numbers are not added twice when this runs
						// again.
						transactionDetail.SerialNumbers.Clear();
						IEnumerable<string> enumerable = grouping2.Select((TransactionDetailViewModel s) => s.SerialNumber);
						// More than one line puts every serial into the list, for example three
						// lines give three entries; a single line sets SerialNumber instead and
						// leaves the list empty.
						if (enumerable.Count() > 1)
						{
							foreach (string item in enumerable)
							{
								transactionDetail.SerialNumbers.Add(new SerialNumberPrintViewModel(item));
							}
							continue;
						}
						transactionDetail.SerialNumber = enumerable.FirstOrDefault();
					}
				}
			}
		}
	}
}
