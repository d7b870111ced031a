/*
 * Lays out a touch number pad as a five-row, three-column table. Every key click raises
 * SendKeyboardMessage with that key's text, and the subscriber decides what digits, ".", "<", "C"
 * and "E" mean.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.UserControls.Controls;

namespace POS2_5.UserControls
{
    /// <summary>
    /// The on-screen number pad of the tender prompts. Each key sends its text: the digits, ".",
    /// "&lt;" (back), "C" (clear) and "E" (enter).
    /// </summary>
    public class Kaypad : XtraUserControl
    {
        public event KeyboardMessagePumpEvent SendKeyboardMessage = delegate { };

        /// <summary>
        /// Listed in reading order, filling each row left to right: 7 8 9, 4 5 6, 1 2 3, 0 . &lt;,
        /// then C E.
        /// </summary>
        private static readonly string[] _keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "<", "C", "E" };

        public Kaypad()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 5 };
            for (int i = 0; i < 3; i++)
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            for (int i = 0; i < 5; i++)
                table.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            foreach (string key in _keys)
            {
                KeyboardKey button = new KeyboardKey { Text = key, Dock = DockStyle.Fill, Font = new Font("Segoe UI", 14F, FontStyle.Bold) };
                // The handler reads the text from the clicked key itself, so one lambda serves
                // every key.
                button.Click += (s, e) => SendKeyboardMessage(((KeyboardKey)s).Text);
                table.Controls.Add(button);
            }
            // Fourteen keys over three columns fill four rows with twelve keys and leave C and E
            // on the fifth row; widening the last key (E) to two columns makes that row full
            // width.
            table.SetColumnSpan(table.Controls[table.Controls.Count - 1], 2);
            Controls.Add(table);
            Size = new Size(240, 300);
        }
    }
}
