/*
 * Prints DevExpress grid and pivot grid controls after the user confirms print options in a
 * dialog. Both overloads first call Initialize, attach the control to a shared printable link,
 * show the matching options prompt and print only when it returns OK. The option objects and the
 * link are static, so every caller shares them and the last confirmed choices reappear in the next
 * prompt. The grid path copies the options onto every view and prints through GridControlUtilities
 * with a dated header. The pivot path rewrites the link's header and footer and prints through
 * LayoutsManager.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;

using RT_CoreUi.Forms;
using RT2_5.Models;
using DevExpress.LookAndFeel.Helpers;

using EntityServices.Services;
using EntityServices.Models;
using EntityServices.Utilities;

using DevExpress.XtraEditors;

namespace POS2_5.Utilities
{
    public static class PrintGridUtility
    {
        /// <summary>
        /// One printing system for the whole application; Initialize builds the link around it.
        /// </summary>
        static PrintingSystem printingSystem1 = new PrintingSystem();
        static PrintableComponentLink printableComponentLink1 = new PrintableComponentLink();

        /// <summary>
        /// Last options confirmed in the pivot prompt, passed back into that prompt on the next
        /// call so the user's choices carry over.
        /// </summary>
        static PrintGridOptions _printGridOptions = null;
        /// <summary>
        /// Last options confirmed in the grid prompt, kept between calls in the same way.
        /// </summary>
        static private PrintGridOptions_GridView _printGridOptions2 = null;

        /// <summary>
        /// Creates the two option sets and the link only when they are missing, so calling it
        /// before every print does real work just once.
        /// </summary>
        private static void Initialize()
        {
            if (null == _printGridOptions)
            {
                _printGridOptions = new PrintGridOptions();
            }
            if (null == _printGridOptions2)
            {
                _printGridOptions2 = new PrintGridOptions_GridView();
            }
            // While the link has no printing system, it is replaced by the default link that
            // PrinterTools builds on printingSystem1.
            if (null == printableComponentLink1.PrintingSystem)
            {
                printableComponentLink1 = PrinterTools.BuildDefaultPrintableComponentLink(printingSystem1);
            }
        }

        // Populate grid option from a existing grid option
        public static void PrintGrid(GridControl gridControl, String defaultHeader, DateTime startDate, DateTime endDate, System.Drawing.Icon icon, FormUserLookAndFeel lookAndFeel)
        {
            // Any failure in the prompt or in printing is logged and shown in a message box, so no
            // exception reaches the caller. Cancelling the dialog prints nothing.
            try
            {
                Initialize();

                printableComponentLink1.Component = gridControl;

                using (PrintGridOptionsPrompt2 prompt = new PrintGridOptionsPrompt2(_printGridOptions2, icon))
                {
                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        // Store the confirmed options for the next prompt, then copy them onto the
                        // main view's print settings.
                        _printGridOptions2 = prompt.PrintGridOptions;
                        ((GridView)gridControl.MainView).OptionsPrint.AutoWidth = _printGridOptions2.AutoWidth;
                        ((GridView)gridControl.MainView).OptionsPrint.PrintFooter = _printGridOptions2.Footer;
                        ((GridView)gridControl.MainView).OptionsPrint.PrintGroupFooter = _printGridOptions2.GroupFooter;
                        ((GridView)gridControl.MainView).OptionsPrint.UsePrintStyles = _printGridOptions2.UsePrintStyles;
                        // Every view the control holds, including detail views, gets the same
                        // settings so all levels print alike; each one is cast to GridView.
                        foreach (GridView view in gridControl.Views)
                        {
                            view.OptionsPrint.AutoWidth = _printGridOptions2.AutoWidth;
                            view.OptionsPrint.PrintFooter = _printGridOptions2.Footer;
                            view.OptionsPrint.PrintGroupFooter = _printGridOptions2.GroupFooter;
                            view.OptionsPrint.UsePrintStyles = _printGridOptions2.UsePrintStyles;
                        }
                        #region Print the grid.
                        GlobalPM gpm = GlobalPM.Instance;
                        // The header is the given title, then a line break, then the two short
                        // dates joined by " to ", for example "Sales" over "start to end".
                        string header = defaultHeader + Environment.NewLine + startDate.ToShortDateString() + " to " + endDate.ToShortDateString();
                        GridControlUtilities.PrintGrid(gridControl, header, lookAndFeel, gpm.Employee.UserName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Pivot overload: it takes no date range, uses the other options object and prints through
        /// the shared link.
        /// </summary>
        public static void PrintGrid(PivotGridControl pivotGrid, String defaultHeader, System.Drawing.Icon icon, FormUserLookAndFeel lookAndFeel)
        {
            try
            {
                Initialize();

                printableComponentLink1.Component = pivotGrid;

                using (PrintGridOptionsPrompt prompt = new PrintGridOptionsPrompt(_printGridOptions, icon))
                {
                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        _printGridOptions = prompt.PrintGridOptions;
                        // The link's own header and footer are rewritten in place, with the title
                        // at 14 points, and then handed to LayoutsManager.
                        PageHeaderFooter phf = PrintingUtility.BuildPivotHeaderFooter(printableComponentLink1.PageHeaderFooter as PageHeaderFooter, defaultHeader, 14);
                        LayoutsManager.PrintGrid(pivotGrid, phf, printableComponentLink1, lookAndFeel, _printGridOptions, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
