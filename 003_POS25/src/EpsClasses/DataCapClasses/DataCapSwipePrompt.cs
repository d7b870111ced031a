/*
 * Builds a small dialog titled "Swipe Card" that shows one bold "Processing...." label, has no
 * control box, sits centered on screen and stays out of the taskbar. Beyond layout it only
 * disposes its component container.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.EpsClasses.DataCapClasses
{
    // ReSharper disable once UnusedType.Global
    public class DataCapSwipePrompt : XtraForm
    {
        private LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;

        public DataCapSwipePrompt()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(166, 37);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Processing....";
            // 
            // DataCapSwipePrompt
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(196, 63);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl1);
            this.Name = "DataCapSwipePrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Swipe Card";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
