/*
 * Defines a small fixed-size window, centered on screen with no control box, whose only content is
 * a bold label saying the terminal is processing; it has no logic beyond layout and disposal.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.ZalvatiaClasses.DataCapClasses
{
    public class DataCapProcessingPrompt : XtraForm
    {
        private LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;

        public DataCapProcessingPrompt()
        {
            InitializeComponent();
           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(287, 37);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Terminal Processing....";
            // 
            // DataCapProcessingPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 68);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl1);
            this.MaximumSize = new System.Drawing.Size(318, 104);
            this.MinimumSize = new System.Drawing.Size(318, 104);
            this.Name = "DataCapProcessingPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Processing";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
