/*
 * Shows a work order image zoomed to fit above a notes box and reports on OK whether the notes
 * were edited. The constructor keeps the starting notes so btnOk_Click can compare the final text
 * with them.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Shows a work order image with its notes; the notes can be changed unless read-only.
    /// </summary>
    public class ViewWorkOrderImagePrompt : XtraForm
    {
        private PictureEdit picImage;
        private MemoEdit memoNotes;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private readonly string _originalNotes;

        public ViewWorkOrderImagePrompt(WorkOrderImageViewModel image, bool readOnly)
        {
            InitializeComponent();
            picImage.Image = image.Image;
            // Null notes become empty text, so pressing OK without editing gives NotesHaveChanged
            // false.
            _originalNotes = image.Notes ?? string.Empty;
            memoNotes.Text = _originalNotes;
            memoNotes.Properties.ReadOnly = readOnly;
        }

        public string Notes { get; private set; }

        public bool NotesHaveChanged { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Notes = memoNotes.Text;
            // The comparison is exact and case-sensitive; after Cancel, Notes stays null.
            NotesHaveChanged = Notes != _originalNotes;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.picImage = new PictureEdit();
            this.memoNotes = new MemoEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.picImage.Dock = DockStyle.Fill;
            this.picImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.memoNotes.Dock = DockStyle.Bottom;
            this.memoNotes.Height = 90;
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.Height = 40;
            this.btnOk.Text = "OK";
            this.btnOk.Click += this.btnOk_Click;
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Height = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.memoNotes);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(640, 620);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Work Order Image";
            this.ResumeLayout(false);
        }
    }
}
