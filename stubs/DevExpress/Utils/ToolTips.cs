// Stands in for the DevExpress WinForms suite (tool tips and image lists of DevExpress.Utils).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public List<string> Items { get; } = new List<string>();
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object @object, string text) { Object = @object; Text = text; }
        public ToolTipControlInfo(object @object, string text, string title) : this(@object, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        {
            SelectedControl = control;
            SelectedObject = selectedObject;
            Info = info;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; private set; }
        public object SelectedObject { get; private set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; private set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Wraps a WinForms ToolTip, so hints appear as plain system tooltips rather than DevExpress
    /// hint windows, and SuperToolTip content is never shown.
    /// </summary>
    public class ToolTipController : Component
    {
        readonly ToolTip toolTip = new ToolTip();
        readonly List<Control> clients = new List<Control>();
        object shownObject;

        public ToolTipController() { }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public int InitialDelay { get { return toolTip.InitialDelay; } set { toolTip.InitialDelay = value; } }
        public int AutoPopDelay { get { return toolTip.AutoPopDelay; } set { toolTip.AutoPopDelay = value; } }
        public bool Active { get { return toolTip.Active; } set { toolTip.Active = value; } }

        public void AddClientControl(Control control)
        {
            if (control == null || clients.Contains(control))
                return;
            clients.Add(control);
            control.MouseMove += OnClientMouseMove;
            control.MouseLeave += OnClientMouseLeave;
        }

        public void RemoveClientControl(Control control)
        {
            if (control == null || !clients.Remove(control))
                return;
            control.MouseMove -= OnClientMouseMove;
            control.MouseLeave -= OnClientMouseLeave;
        }

        public void SetToolTip(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }

        public void HideHint()
        {
            foreach (var control in clients)
                toolTip.Hide(control);
            shownObject = null;
        }

        void OnClientMouseMove(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, e.Location);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info == null || string.IsNullOrEmpty(args.Info.Text))
            {
                if (shownObject != null)
                    HideHint();
                return;
            }
            if (Equals(args.Info.Object, shownObject))
                return;
            shownObject = args.Info.Object;
            toolTip.ToolTipTitle = args.Info.Title ?? string.Empty;
            // WinForms ToolTip.Show displays the hint at once, so InitialDelay has no effect on
            // hints raised through GetActiveObjectInfo, unlike DevExpress, which waits that delay
            // first.
            toolTip.Show(args.Info.Text, control, e.X + 12, e.Y + 18, AutoPopDelay);
        }

        void OnClientMouseLeave(object sender, EventArgs e)
        {
            HideHint();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var control in clients.ToArray())
                    RemoveClientControl(control);
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    [Serializable]
    public class ImageCollectionStreamer : ISerializable
    {
        public ImageCollectionStreamer(ImageCollection collection)
        {
            Images = new List<Image>(collection.Images);
        }

        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
        {
            Images = new List<Image>();
            var data = (byte[][])info.GetValue("Images", typeof(byte[][]));
            foreach (var bytes in data)
                Images.Add(Image.FromStream(new MemoryStream(bytes)));
        }

        internal List<Image> Images { get; private set; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            var data = new byte[Images.Count][];
            for (int i = 0; i < Images.Count; i++)
            {
                using (var stream = new MemoryStream())
                {
                    Images[i].Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    data[i] = stream.ToArray();
                }
            }
            info.AddValue("Images", data);
        }
    }

    public class Images : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }

        public Image this[string name]
        {
            get
            {
                foreach (var pair in keys)
                    if (pair.Value == name && pair.Key < Count)
                        return this[pair.Key];
                return null;
            }
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public ImageCollection() { }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public Images Images { get; } = new Images();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(this); }
            set
            {
                Images.Clear();
                if (value != null)
                    Images.AddRange(value.Images);
            }
        }

    }
}
