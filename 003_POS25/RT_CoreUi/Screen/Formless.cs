/*
 * A borderless, dimmed, topmost window lets the user drag out a rectangle. Mouse down starts the
 * drag, mouse move keeps a normalized rectangle and repaints its white outline, and mouse up turns
 * that rectangle into screen coordinates, hides the window, copies those screen pixels into a new
 * Bitmap and raises ImageCaptured. The bitmap is handed to the handlers and the window never
 * disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RT_CoreUi.Screen
{
    /// <summary>The picture cut from the screen and a name for it.</summary>
    public delegate void ImageCapturedEvent(Bitmap image, string name);

    /// <summary>
    /// A see-through window over a whole screen: dragging a rectangle takes a picture of what lies
    /// under it and raises ImageCaptured. Escape closes the window without a picture.
    /// </summary>
    public class Formless : Form
    {
        private Point _start;
        private Rectangle _selection;
        /// <summary>
        /// True only between mouse down and mouse up, so moves without a pressed button do not
        /// change the selection.
        /// </summary>
        private bool _dragging;

        public Formless()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.Black;
            Opacity = 0.3;
            TopMost = true;
            ShowInTaskbar = false;
            Cursor = Cursors.Cross;
            DoubleBuffered = true;
            KeyPreview = true;
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            };
        }

        public event ImageCapturedEvent ImageCaptured;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _start = e.Location;
            _dragging = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
            {
                // Min and Max keep a positive width and height in any drag direction, such as
                // dragging up and to the left.
                _selection = Rectangle.FromLTRB(Math.Min(_start.X, e.X), Math.Min(_start.Y, e.Y), Math.Max(_start.X, e.X), Math.Max(_start.Y, e.Y));
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
            // Selections under 4 pixels wide or tall are ignored, so a plain click takes no
            // picture and the window stays open.
            if (_selection.Width < 4 || _selection.Height < 4)
            {
                return;
            }

            // The selection is in client coordinates, while CopyFromScreen needs screen
            // coordinates.
            var area = RectangleToScreen(_selection);
            // Hidden first so the dark overlay and the outline are not in the copied pixels.
            Hide();
            var image = new Bitmap(area.Width, area.Height);
            using (var graphics = Graphics.FromImage(image))
            {
                graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
            }
            // The name carries the local time to the second, for example "Capture_20240131_142501"
            // for 14:25:01.
            ImageCaptured?.Invoke(image, "Capture_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is drawn before the first drag.
            if (_selection.Width > 0)
            {
                using (var pen = new Pen(Color.White, 2))
                {
                    e.Graphics.DrawRectangle(pen, _selection);
                }
            }
        }
    }
}
