using System;
using DevExpress.XtraEditors;
using POS2_5.Enums;

namespace POS2_5
{
    /// <summary>
    /// The hub shown after login: each button sends the screen named in its Tag to the main
    /// window.
    /// </summary>
    public partial class MainMenu : XtraUserControl
    {
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        public MainMenu()
        {
            InitializeComponent();
        }

        private void MenuButton_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton button && button.Tag is POS_ScreenChangeEnums screen)
            {
                SendMessage(screen, null);
            }
        }
    }
}
