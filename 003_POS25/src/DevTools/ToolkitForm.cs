/*
 * Shows a small dialog of developer buttons, each of which raises SendMessage with a screen-change
 * value for the main window to act on. AddButton builds each button and ties it to its value and
 * an optional payload factory. The factory runs at click time, so the preload button queries the
 * speed menu image URLs afresh on every click. The other buttons send a null payload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using POS2_5.Enums;

namespace POS2_5.DevTools
{
    /// <summary>
    /// The developers' toolkit: each button sends its request to the main window.
    /// </summary>
    public class ToolkitForm : XtraForm
    {
        /// <summary>
        /// Starts with an empty handler, so a click with no subscriber does nothing.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        public ToolkitForm()
        {
            Text = "Developer Toolkit";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 260);
            Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            AddButton(panel, "Show Pi Tool", POS_ScreenChangeEnums.ShowPiTool);
            AddButton(panel, "Preload Product Images", POS_ScreenChangeEnums.PreLoadProductImages, SpeedMenuImageUrls);
            AddButton(panel, "Rebuild Pole Display", POS_ScreenChangeEnums.RebuildPoleDisplay);
            AddButton(panel, "Check For Update", POS_ScreenChangeEnums.UpdateCheckRestart);
            Controls.Add(panel);
        }

        /// <summary>
        /// The payload is a delegate, not a value, so nothing is computed until the button is
        /// clicked.
        /// </summary>
        private void AddButton(FlowLayoutPanel panel, string text, POS_ScreenChangeEnums screen, Func<object> payload = null)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new Size(270, 45) };
            button.Click += (s, e) => SendMessage(screen, payload?.Invoke());
            panel.Controls.Add(button);
        }

        /// <summary>
        /// The speed menus' distinct image URLs, the list the loading screen sends for the preload.
        /// </summary>
        private static object SpeedMenuImageUrls()
        {
            // Reads from the data source before the cache, turns a null result into an empty list
            // and drops blank URLs before grouping; for example the URLs a, a, blank and b give
            // the list a, b.
            return EntityTools.GetViewSpeedMenuPageItemFullDetailsBySpeedMenusByCompany(GlobalPM.Instance.PersistenceManager, QueryStrategy.DataSourceThenCache, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)
                ?.Where(w => !String.IsNullOrWhiteSpace(w.ImageUrl)).GroupBy(g => g.ImageUrl).Select(s => s.Key).ToList() ?? new List<string>();
        }
    }
}
