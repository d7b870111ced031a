/*
 * A DevExpress SimpleButton subclass that adds one event, SendKeyboardMessage, for its
 * subscribers.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace POS2_5.UserControls.Controls
{
    public class KeyboardKey : SimpleButton
    {
        [Category("Action"),
        Description("Keyboard Key Action Adress")]
        public event KeyboardMessagePumpEvent SendKeyboardMessage = delegate { };

        public KeyboardKey() : base()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
    }
}
