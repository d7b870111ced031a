using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace POS2_5.InformationForms
{
    /// <summary>
    /// Shows an image from its address at a size that fits the window.
    /// </summary>
    public class ViewLargerImage : XtraForm
    {
        public ViewLargerImage(string imageUrl)
        {
            PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            picture.LoadAsync(imageUrl);

            Text = "Image";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(800, 600);
            Controls.Add(picture);
        }
    }
}
