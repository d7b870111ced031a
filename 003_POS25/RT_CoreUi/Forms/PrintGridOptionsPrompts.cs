using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Models;

namespace RT_CoreUi.Forms
{
    /// <summary>The print options of a pivot report; PrintGridOptions holds them after OK.</summary>
    public class PrintGridOptionsPrompt : XtraForm
    {
        public PrintGridOptionsPrompt(PrintGridOptions options, Icon icon)
        {
            PrintGridOptions = OptionsEditor.Show(this, options ?? new PrintGridOptions(), icon);
        }

        public PrintGridOptions PrintGridOptions { get; }
    }

    /// <summary>The print options of a grid (auto width, footers, print styles); PrintGridOptions holds them after OK.</summary>
    public class PrintGridOptionsPrompt2 : XtraForm
    {
        public PrintGridOptionsPrompt2(PrintGridOptions_GridView options, Icon icon)
        {
            PrintGridOptions = OptionsEditor.Show(this, options ?? new PrintGridOptions_GridView(), icon);
        }

        public PrintGridOptions_GridView PrintGridOptions { get; }
    }

    /// <summary>Lays out an options dialog over a copy of the options, so Cancel leaves the caller's untouched.</summary>
    internal static class OptionsEditor
    {
        internal static T Show<T>(XtraForm form, T options, Icon icon) where T : class, new()
        {
            var copy = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                property.SetValue(copy, property.GetValue(options, null), null);
            }

            Ui.Dialog(form, "Print Options", 420, 360);
            if (icon != null)
            {
                form.Icon = icon;
            }
            var bar = Ui.ButtonBar(form);
            var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = copy, ToolbarVisible = false, HelpVisible = false };
            form.Controls.Add(grid);
            grid.BringToFront();
            form.AcceptButton = Ui.Button(bar, "Print", 200, 8, 100, null, DialogResult.OK);
            form.CancelButton = Ui.Button(bar, "Cancel", 308, 8, 100, null, DialogResult.Cancel);
            return copy;
        }
    }
}
