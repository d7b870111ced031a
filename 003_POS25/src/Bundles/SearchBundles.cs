/*
 * Presents a list of product bundles and hands the chosen one back through ResultingBundle. The
 * constructor starts a background worker that loads full bundle detail rows, groups them by
 * BundleId and adds one BundleViewModel per bundle to Bundles. Only when the worker completes is
 * Bundles bound to the grid. If loading threw, the error is logged and a message box is shown.
 * Double-click and the select button both call SelectBundle, which maps the focused row back to
 * Bundles and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;

using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;

namespace POS2_5.Bundles
{
    public partial class SearchBundles : DevExpress.XtraEditors.XtraForm
    {
        public SearchBundles()
        {
            InitializeComponent();
            this.Bundles = new System.Collections.ObjectModel.ObservableCollection<BundleViewModel>();
            // Bundles must exist before the worker starts, because DoWork adds to it.
            this.bgwGetBundles.RunWorkerAsync();
        }

        public System.Collections.ObjectModel.ObservableCollection<BundleViewModel> Bundles { get; set; }

        public BundleViewModel ResultingBundle { get; private set; }

        private void bgwGetBundles_DoWork(object sender, DoWorkEventArgs e)
        {
            GlobalPM pMan = GlobalPM.Instance;
            var data = EntityTools.GetViewBundleFullDetail(pMan.PersistenceManager,
                                      pMan.GetQueryStrategy(),
                                      LoggingService.Instance,
                                      pMan.ExCoreInfo, blockUi: false);

            var groupList = from i in data
                            group i by i.BundleId into g
                            select g;
            var bundleGroups = groupList?.ToDictionary(i => i.Key,
                                                       i => i.ToList());

            foreach (KeyValuePair<long, List<viewBundleFullDetail>> bundle in bundleGroups)
            {
                List<viewBundleFullDetail> bundleDetail = bundle.Value.ToList();
                Bundles.Add(new BundleViewModel(bundleDetail));
            }
        }

        private void bgwGetBundles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
                MessageBox.Show(this, "The bundles could not be loaded.", this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Binding happens after DoWork has finished adding, so the grid is not bound while the
            // collection is being filled. After an error, the grid shows whatever bundles were
            // added before the failure.
            this.bsBundles.DataSource = this.Bundles;
            this.gvBundles.RefreshData();
        }

        private void gcBundles_DoubleClick(object sender, EventArgs e)
        {
            SelectBundle();
        }

        private void SelectBundle()
        {
            try
            {
                // The data-source row index matches the position in Bundles because bsBundles is
                // bound to that collection. A value of -1 means no row is focused, so nothing is
                // chosen and the form stays open.
                int idx = this.gvBundles.GetFocusedDataSourceRowIndex();
                if(idx > -1)
                {
                    BundleViewModel bundle = this.Bundles[idx];
                    this.ResultingBundle = bundle;

                    // Assigning DialogResult closes a form that is displayed modally.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectBundle();
        }
    }
}
