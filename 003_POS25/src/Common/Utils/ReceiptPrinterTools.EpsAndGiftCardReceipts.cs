/*
 * Builds, prints or previews EPS and gift card receipts by binding lists of EpsCardResponse
 * objects to report DataSource properties. The public entry points first fill in transaction or
 * employee details on the responses. Then they look up the workstation's sales receipt printer
 * layout: a usable layout sends the report to its printer, and any other outcome, including an
 * exception, falls back to an on-screen preview. The Build methods only assemble ReportPrintData
 * for a caller to print. Some printing runs on a background task that is not awaited, so those
 * methods return before the printer call finishes.
 */
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.EpsClasses;
using POS2_5.Reporting;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IdeaBlade.Persistence;
using EntityServices.Services;

 
namespace POS2_5.Common.Utils
{
	public partial class ReceiptPrinterTools
	{


		/// <summary>
		/// A non-blank printer name starts PrintReport on an unawaited background task, so the
		/// method returns at once; a blank or whitespace name opens the preview dialog on the
		/// calling thread instead.
		/// </summary>
		private static void PrintEps40ColReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
		{
			POS2_5.EpsClasses.EpsReceipt40Col report = new POS2_5.EpsClasses.EpsReceipt40Col();

			report.DataSource = epsResponses;

			if (!string.IsNullOrWhiteSpace(printerName))
				Task.Run(() => PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
			else
				PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
		}
		/// <summary>
		/// Same flow as the 40-column version, but with the letter-size EPS report.
		/// </summary>
		private static void PrintEpsLetterReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
		{
			POS2_5.EpsClasses.EpsReceiptLetter report = new POS2_5.EpsClasses.EpsReceiptLetter();

			report.DataSource = epsResponses;

			if (!string.IsNullOrWhiteSpace(printerName))
				Task.Run(() => PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
			else
				PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
		}

		/// <summary>
		/// Report always holds the customer copy. A merchant copy goes into Report2 only when
		/// CmdStatus is exactly "Approved" (case-sensitive) and suppressMerchantCopy is false;
		/// otherwise this method assigns no Report2.
		/// </summary>
		public static ReportPrintData BuildEpsReceipt(EpsCardResponse epsResponse, Transaction transaction, ILoggingService logger, ExCoreInfo exCoreInfo, bool suppressMerchantCopy = false)
		{
			ReportPrintData printData = new ReportPrintData();

			// Runs before the merchant copy is cloned below, so the clone is made from the already
			// updated response.
			epsResponse.SetTransactionFields(transaction);

			var epsResponses = new List<EpsCardResponse>() { epsResponse };

			// First Report is always Customer Copy
			printData = BuildEpsReceipt(epsResponses, logger, exCoreInfo);

			// Setup For Merchant's Copy
			if (epsResponse.CmdStatus == "Approved" && !suppressMerchantCopy)
			{
				// The second report is built from a copy of the response, so the customer copy keeps
				// its own CopyLabel. Only CopyLabel differs from the customer copy.
				var merchantResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<EpsCardResponse>(Newtonsoft.Json.JsonConvert.SerializeObject(epsResponse));
				merchantResponse.CopyLabel = "Merchant Copy";
				var printData2 = BuildEpsReceipt(new List<EpsCardResponse>() { merchantResponse }, logger, exCoreInfo);
				printData.Report2 = printData2.Report;
			}

			return printData;
		}
		/// <summary>
		/// Only assembles the report and target printer name for a caller; nothing is printed or
		/// previewed here, and a blank printerName is stored as given.
		/// </summary>
		private static ReportPrintData BuildEps40ColReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
		{
			ReportPrintData printData = new ReportPrintData();
			printData.PrinterName = printerName;

			var Report = new POS2_5.EpsClasses.EpsReceipt40Col();
			Report.DataSource = epsResponses;
			printData.Report = Report;

			return printData;
		}

		/// <summary>
		/// Letter-size counterpart of BuildEps40ColReceipt.
		/// </summary>
		private static ReportPrintData BuildEpsLetterReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
		{
			ReportPrintData printData = new ReportPrintData();
			printData.PrinterName = printerName;

			var Report = new POS2_5.EpsClasses.EpsReceiptLetter();
			Report.DataSource = epsResponses; ;
			printData.Report = Report;

			return printData;
		}

		/// <summary>
		/// Every path ends in the balance slip preview: even when a layout is found, no printer
		/// name is passed on.
		/// </summary>
		public static void PreviewGiftCardBalanceReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				foreach (EpsCardResponse epsResp in epsResponses)
				{
					// Responses without an employee name get the current employee's user name,
					// changing the caller's objects in place.
					if (string.IsNullOrWhiteSpace(epsResp.EmployeeName))
					{
						epsResp.EmployeeName = GlobalPM.Instance.Employee.UserName; ;
					}
				}

				EntityList<WorkstationPrinterLayout> printerLayouts = new EntityList<WorkstationPrinterLayout>();

				// A workstation with no sales receipt layout id looks up id 0 through
				// GetValueOrDefault.
				printerLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId.GetValueOrDefault());

				if (printerLayouts != null && printerLayouts?.Count > 0)
				{
					// Only the first layout in the list is used.
					var printerLayoutId = printerLayouts[0].PrinterLayoutId;
					var printerName = printerLayouts[0].PrinterName;

					if (printerLayoutId > 0)
					{
						var printerLayoutName = printerLayouts[0].PrinterLayout.Name;

						PrintGiftCardBalance40ColReceipt(epsResponses, logger, exCoreInfo);

						// Returning here keeps the fallback call after the catch from producing a
						// second slip.
						return;
					}
				}
			}
			catch (Exception ex)
			{
				// A failure anywhere above is logged, and the method still falls through to the
				// preview.
				logger.LogException(ex, exCoreInfo);

			}
			PrintGiftCardBalance40ColReceipt(epsResponses, logger, exCoreInfo);
		}

		/// <summary>
		/// Prints to the first layout's printer when its PrinterLayoutId is positive; no layouts, a
		/// non-positive id or an exception leads to the preview instead.
		/// </summary>
		public static void PrintGiftCardBalanceReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				foreach (EpsCardResponse epsResp in epsResponses)
				{
					if (string.IsNullOrWhiteSpace(epsResp.EmployeeName))
					{
						epsResp.EmployeeName = GlobalPM.Instance.Employee.UserName; ;
					}
				}

				EntityList<WorkstationPrinterLayout> printerLayouts = new EntityList<WorkstationPrinterLayout>();

				printerLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId.GetValueOrDefault());

				if (printerLayouts != null && printerLayouts?.Count > 0)
				{
					var printerLayoutId = printerLayouts[0].PrinterLayoutId;
					var printerName = printerLayouts[0].PrinterName;

					if (printerLayoutId > 0)
					{
						var printerLayoutName = printerLayouts[0].PrinterLayout.Name;

						PrintGiftCardBalance40ColReceipt(epsResponses, logger, exCoreInfo, printerName);

						return;
					}
				}
			}
			catch (Exception ex)
			{
				// Logs through the shared LoggingService and GlobalPM context rather than the
				// logger and exCoreInfo passed in.
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);

			}
			PrintGiftCardBalance40ColReceipt(epsResponses, logger, exCoreInfo);
		}
		/// <summary>
		/// Prints the same single-item list twice. The first slip uses whatever CopyLabel the
		/// response already had, and the label is then set to "Customer Copy" for the second.
		/// Because the list holds the same object, setting the label between the calls is what
		/// makes the two slips differ.
		/// </summary>
		public static void PrintGiftCardBalanceReceipt(EpsCardResponse epsResponse, Transaction transaction, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			epsResponse.SetTransactionFields(transaction);

			var epsResponses = new List<EpsCardResponse>() { epsResponse };

			PrintGiftCardBalanceReceipt(epsResponses, logger, exCoreInfo);
			epsResponse.CopyLabel = "Customer Copy";
			PrintGiftCardBalanceReceipt(epsResponses, logger, exCoreInfo);
		}
		/// <summary>
		/// Unlike the EPS and gift card slip helpers, PrintReport runs on the calling thread, so
		/// this method does not return until that call does; a blank name still means preview.
		/// </summary>
		private static void PrintGiftCardBalance40ColReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
		{
			POS2_5.Reporting.GiftCardBalanceSlip report = new POS2_5.Reporting.GiftCardBalanceSlip();

			report.DataSource = epsResponses;

			if (!string.IsNullOrWhiteSpace(printerName))
				PrinterTools.PrintReport(report, printerName, logger, exCoreInfo);
			else
				PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
		}

		/// <summary>
		/// Uses the same layout lookup and preview fallback as the balance receipt, but with the
		/// gift card slip report, whose printing starts on an unawaited background task.
		/// </summary>
		public static void PrintGiftCardSlipReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				foreach (EpsCardResponse epsResp in epsResponses)
				{
					if (string.IsNullOrWhiteSpace(epsResp.EmployeeName))
					{
						epsResp.EmployeeName = GlobalPM.Instance.Employee.UserName; ;
					}
				}

				EntityList<WorkstationPrinterLayout> printerLayouts = new EntityList<WorkstationPrinterLayout>();

				printerLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.SalesReceiptLayoutId.GetValueOrDefault());

				if (printerLayouts != null && printerLayouts?.Count > 0)
				{
					var printerLayoutId = printerLayouts[0].PrinterLayoutId;
					var printerName = printerLayouts[0].PrinterName;

					if (printerLayoutId > 0)
					{
						var printerLayoutName = printerLayouts[0].PrinterLayout.Name;

						PrintGiftCardSlip40ColReceipt(epsResponses, logger, exCoreInfo, printerName);

						return;
					}
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo);

			}
			// Reached when no usable layout was found or an exception was logged; without a
			// printer name, the slip is previewed.
			PrintGiftCardSlip40ColReceipt(epsResponses, logger, exCoreInfo);
		}
		private static void PrintGiftCardSlip40ColReceipt(List<EpsCardResponse> epsResponses, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
		{
			POS2_5.EpsClasses.GiftCardSlip report = new POS2_5.EpsClasses.GiftCardSlip();

			report.DataSource = epsResponses;

			if (!string.IsNullOrWhiteSpace(printerName))
				Task.Run(() => PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
			else
				PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
		}

		/// <summary>
		/// Passes the view model to the list overload only when one is built; a null result prints
		/// nothing and logs nothing. Logging uses the shared LoggingService and GlobalPM context
		/// instead of the parameters.
		/// </summary>
		public static void PrintPickTicket(long transactionId, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			TransactionViewModel viewModel = BuildReceiptPrintViewModel(transactionId);
			if (viewModel != null)
			{
				PrintPickTicket(new List<TransactionViewModel>() { viewModel }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
			}
		}
	}
}
