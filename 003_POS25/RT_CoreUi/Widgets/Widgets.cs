/*
 * Holds three WinForms user controls. The first is a titled two-column list of totals, and the
 * second is a checked list that writes each check back to a GeneralLookupViewModel's Selected
 * flag. The third is a layout picker for a report. It loads the report's saved Layout entities
 * into a combo box and applies the one named DEFAULT. Its buttons raise SendLayout once for every
 * action name in a group, and the report does the actual loading and saving of its layout.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Enums;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT_CoreUi.Models;
using RT_CoreUi.RT_CoreEvents;

namespace RT_CoreUi.Widgets
{
    /// <summary>
    /// A titled list of a customer's totals, one line a figure.
    /// </summary>
    public class CustomerTotalsWidget : XtraUserControl
    {
        private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font("Segoe UI", 10F, FontStyle.Bold) };
        private readonly ListView _totals = new ListView { Dock = DockStyle.Fill, View = View.Details, HeaderStyle = ColumnHeaderStyle.None, FullRowSelect = true };

        public CustomerTotalsWidget()
        {
            _totals.Columns.Add("Total", 160);
            _totals.Columns.Add("Value", 120, HorizontalAlignment.Right);
            // The fill list is added before the top-docked title. That way the title takes its
            // 24-pixel strip and the list fills what is left, instead of lying under the title.
            Controls.Add(_totals);
            Controls.Add(_title);
        }

        /// <summary>Shows the title and clears the figures.</summary>
        public void SetTitle(string title)
        {
            _title.Text = title;
            // Call this before AddTotal, because calling it after AddTotal wipes the figures just
            // added.
            _totals.Items.Clear();
        }

        public void AddTotal(string caption, string value)
        {
            // Each call appends a row, so the same caption added twice shows twice.
            _totals.Items.Add(new ListViewItem(new[] { caption, value }));
        }
    }

    /// <summary>
    /// A list of check boxes over GeneralLookupViewModel items; checking a box sets the item's
    /// Selected flag.
    /// </summary>
    public class GeneralListSelectWidget : XtraUserControl
    {
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        /// <summary>
        /// This is true while RefreshData rebuilds the list, so checks set during the rebuild are
        /// not written back into SelectDataList.
        /// </summary>
        private bool _filling;

        public GeneralListSelectWidget()
        {
            Controls.Add(_list);
            _list.ItemCheck += (s, e) =>
            {
                if (!_filling)
                {
                    // e.Index matches SelectDataList only because RefreshData adds the items in
                    // list order. If the collection is changed without calling RefreshData, the
                    // indexes can point at the wrong item.
                    SelectDataList[e.Index].Selected = e.NewValue == CheckState.Checked;
                }
            };
        }

        public ObservableCollection<GeneralLookupViewModel> SelectDataList { get; set; } = new ObservableCollection<GeneralLookupViewModel>();

        /// <summary>
        /// Call this after setting or changing SelectDataList. The boxes show its Display text and
        /// Selected state only as of this call.
        /// </summary>
        public void RefreshData()
        {
            _filling = true;
            _list.Items.Clear();
            foreach (var item in SelectDataList)
            {
                _list.Items.Add(item.Display, item.Selected);
            }
            _filling = false;
        }
    }

    /// <summary>
    /// Picks, creates and saves the saved layouts of a report. The report does the loading and
    /// saving of its grid when SendLayout tells it which layout and what to do; the report forms
    /// name each of these under one action or another, so each is sent under every such name.
    /// The report's DEFAULT layout is applied when the widget is set up.
    /// </summary>
    public class LayoutWidget : XtraUserControl
    {
        private const string DefaultLayoutName = "DEFAULT";
        /// <summary>
        /// Each group lists every action name under which report forms listen for one operation.
        /// Send raises the event once per name, in array order.
        /// </summary>
        private static readonly LayoutWidgetActionEnum[] ApplyActions = { LayoutWidgetActionEnum.LoadLayout, LayoutWidgetActionEnum.RestoreLayoutToForm, LayoutWidgetActionEnum.ChangedLayout, LayoutWidgetActionEnum.ChangeLayout };
        private static readonly LayoutWidgetActionEnum[] NewActions = { LayoutWidgetActionEnum.NewLayout, LayoutWidgetActionEnum.SendLayoutToForm, LayoutWidgetActionEnum.ReceivedLayout };
        private static readonly LayoutWidgetActionEnum[] SaveActions = { LayoutWidgetActionEnum.SaveLayout, LayoutWidgetActionEnum.SaveLayoutFromForm, LayoutWidgetActionEnum.Save };
        private readonly ComboBox _layouts = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(4, 4), Width = 214 };
        private readonly SimpleButton _btnSave;
        private PersistenceManager _pm;
        private RtCoreFormParams _params;
        private string _reportName;

        public LayoutWidget()
        {
            Controls.Add(_layouts);
            Ui.Button(this, "Load", 4, 36, 52, (s, e) => Send(ApplyActions, Selected));
            Ui.Button(this, "New", 58, 36, 52, (s, e) => NewLayout());
            _btnSave = Ui.Button(this, "Save", 112, 36, 52, (s, e) => Send(SaveActions, Selected));
            Ui.Button(this, "Default", 166, 36, 52, (s, e) => RestoreDefault());
            // Save stays disabled until SetSaveButtonEnabledState(true) is called.
            _btnSave.Enabled = false;
            // This sets the height of the combo box and all four buttons, because they are all in
            // Controls by this point.
            foreach (Control c in Controls)
            {
                c.Height = 28;
            }
        }

        public event SendLayoutEvent SendLayout;

        /// <summary>Lists the layouts saved for the report and applies its DEFAULT one.</summary>
        public void SetProps(PersistenceManager pm, RtCoreFormParams formParams, string reportName)
        {
            _pm = pm;
            _params = formParams;
            _reportName = reportName;
            _layouts.Items.Clear();
            // Only layouts whose ControlName equals reportName are listed, sorted by LayoutName.
            // Calling SetProps again rebuilds the list from scratch.
            foreach (var layout in pm.GetEntities<Layout>(formParams.QueryStrategy).Where(l => l.ControlName == reportName)
                .Select(l => new LayoutViewModel(l)).OrderBy(l => l.LayoutName))
            {
                _layouts.Items.Add(new ListItem(layout));
            }
            if (_layouts.Items.Count > 0)
            {
                _layouts.SelectedIndex = 0;
            }
            // This runs even when nothing is listed. If no layout is named DEFAULT, no event is
            // raised.
            RestoreDefault();
        }

        public void SetSaveButtonEnabledState(bool enabled)
        {
            _btnSave.Enabled = enabled;
        }

        private LayoutViewModel Selected
        {
            // This is null when nothing is selected, and Send then does nothing.
            get { return (_layouts.SelectedItem as ListItem)?.Layout; }
        }

        private void NewLayout()
        {
            var name = Ui.Ask("New Layout", "Name of the new layout:");
            // A blank or cancelled name, or a widget whose SetProps has not run, creates nothing.
            if (string.IsNullOrWhiteSpace(name) || _pm == null)
            {
                return;
            }

            var layout = _pm.CreateEntity<Layout>();
            layout.ControlName = _reportName;
            _pm.AddEntity(layout);
            // The entered name is trimmed, so "  Weekly " is listed as "Weekly".
            var item = new ListItem(new LayoutViewModel(layout) { LayoutName = name.Trim() });
            _layouts.Items.Add(item);
            _layouts.SelectedItem = item;
            // The new layout is sent under NewActions, so the report can fill it from its current
            // grid.
            Send(NewActions, item.Layout);
        }

        private void RestoreDefault()
        {
            // The match is exact and case-sensitive, so "Default" is not picked.
            var item = _layouts.Items.Cast<ListItem>().FirstOrDefault(i => i.Layout.LayoutName == DefaultLayoutName);
            if (item != null)
            {
                _layouts.SelectedItem = item;
                Send(ApplyActions, item.Layout);
            }
        }

        private void Send(LayoutWidgetActionEnum[] actions, LayoutViewModel layout)
        {
            if (layout == null)
            {
                return;
            }
            foreach (var action in actions)
            {
                // With no subscriber this raises nothing.
                SendLayout?.Invoke(action, layout);
            }
        }

        private class ListItem
        {
            internal ListItem(LayoutViewModel layout)
            {
                Layout = layout;
            }

            internal LayoutViewModel Layout { get; }

            /// <summary>
            /// The combo box shows an item by its ToString, so this is the text listed for the
            /// layout.
            /// </summary>
            public override string ToString()
            {
                return Layout.LayoutName;
            }
        }
    }
}
