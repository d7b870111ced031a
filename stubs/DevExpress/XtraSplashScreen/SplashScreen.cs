// Stands in for the DevExpress WinForms suite (splash screens of DevExpress.XtraSplashScreen).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        public virtual void ProcessCommand(Enum cmd, object arg)
        {
        }
    }
}
