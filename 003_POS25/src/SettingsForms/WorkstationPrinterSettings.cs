/*
 * Lets the user choose, for each cached workstation printer layout, which installed printer it
 * uses and whether it is enabled. The constructor copies the layouts held by GlobalPM into an
 * entity list and wraps each one in a view model that is bound to the grid. It also fills the
 * printer combo with the names of the installed printers. Save walks the view models: those with a
 * positive Id update their matching entity, and the rest create new entities. Everything collected
 * is saved in one call, and the dialog returns OK only when that save succeeds.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.Common;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.SettingsForms
{
    public partial class WorkstationPrinterSettings : XtraForm
    {
        /// <summary>
        /// These are the entities the view models were built from; Save finds existing rows in this
        /// list by Id and writes edits back onto them.
        /// </summary>
        private EntityList<WorkstationPrinterLayout> _entityList;
        /// <summary>
        /// This list is the grid's data source, so edits made in the grid land in these view
        /// models, which Save then reads.
        /// </summary>
        private List<WorkstationPrinterLayoutViewModel> _printerLayouts;
        public WorkstationPrinterSettings()
        {
            InitializeComponent();

            _entityList = new EntityList<WorkstationPrinterLayout>();
            _entityList.ReplaceRange(GlobalPM.Instance.WorkstationLayouts.Values.ToList());

            _printerLayouts = new List<WorkstationPrinterLayoutViewModel>();

            foreach (WorkstationPrinterLayout printerLayout in _entityList)
            {
                _printerLayouts.Add(new WorkstationPrinterLayoutViewModel(printerLayout));
            }

            bsPrinterLayouts.DataSource = _printerLayouts;

            PrinterSettings.StringCollection printerList = PrinterTools.GetInstalledPrinters(GlobalPM.Instance.LoggingLevel);
            repositoryItemComboBox1.Items.Clear();
            foreach (var printer in printerList)
            {
                repositoryItemComboBox1.Items.Add(printer);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it and returns Cancel to
            // the caller.
            DialogResult = DialogResult.Cancel;
        }

        private void btnAddLayout_Click(object sender, EventArgs e)
        {

        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalPM pm = GlobalPM.Instance;
                EntityList<Entity> entities = new EntityList<Entity>();
                foreach (WorkstationPrinterLayoutViewModel vm in _printerLayouts)
                {
                    // A positive Id marks a view model built from an existing row; zero or a
                    // negative value is treated as a new layout.
                    if (vm.Id > 0)
                    {
                        WorkstationPrinterLayout workstationPrinterLayout = _entityList.Find(x => x.Id == vm.Id);
                        // If the lookup misses or finds a null entity, the row is skipped and
                        // nothing is saved for it.
                        if (workstationPrinterLayout != null && !workstationPrinterLayout.IsNullEntity)
                        {
                            workstationPrinterLayout.PrinterName = vm.PrinterName;
                            workstationPrinterLayout.IsEnabled = vm.IsEnabled;
                            entities.Add(workstationPrinterLayout);
                        }
                    }
                    else
                    {
                        // A new entity takes its workstation from the view model and its employee
                        // from the logged-in user. IsEnabled is set to true whatever the view
                        // model holds.
                        WorkstationPrinterLayout workstationPrinterLayout = WorkstationPrinterLayout.Create(pm.PersistenceManager, pm.CompanyCode, vm.WorkstationId, pm.Employee.EmployeeId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        workstationPrinterLayout.PrinterLayoutId = vm.PrinterLayoutId;
                        workstationPrinterLayout.PrinterName = vm.PrinterName;
                        workstationPrinterLayout.IsEnabled = true;
                        entities.Add(workstationPrinterLayout);
                    }
                }
                // When nothing is collected, no save call is made and the dialog stays open.
                if (entities.Count > 0)
                {
                    SaveResultWrapper sr = pm.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    // If the save result is null or not Ok, DialogResult is left unset and the
                    // form stays open for another attempt.
                    if (sr.SaveResult != null && sr.SaveResult.Ok)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the form stays open.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }
    }
}
