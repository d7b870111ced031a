// Stands in for the DevExpress WinForms suite (editors of DevExpress.XtraEditors).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public class BaseEdit : BaseControl
    {
        RepositoryItem properties;
        object editValue;
        object oldEditValue;
        bool isModified;
        Timer bufferTimer;

        public BaseEdit()
        {
            AttachProperties(CreateRepositoryItem());
        }

        [Browsable(false)]
        public RepositoryItem Properties { get { return properties; } }
        public virtual string EditorTypeName { get { return properties.EditorTypeName; } }
        public bool InplaceType { get; set; }

        public bool ReadOnly
        {
            get { return properties.ReadOnly; }
            set { properties.ReadOnly = value; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler PropertiesChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        protected internal virtual void AttachProperties(RepositoryItem item)
        {
            if (properties != null)
            {
                properties.Appearance.Changed -= OnAppearanceChanged;
                properties.PropertiesChanged -= OnRepositoryPropertiesChanged;
            }
            properties = item;
            properties.OwnerEdit = this;
            properties.Appearance.Changed += OnAppearanceChanged;
            properties.PropertiesChanged += OnRepositoryPropertiesChanged;
            OnPropertiesChanged();
            OnAppearanceChanged(this, EventArgs.Empty);
        }

        void OnAppearanceChanged(object sender, EventArgs e)
        {
            AppearanceHelper.Apply(this, properties.Appearance);
            OnAppearanceApplied();
        }

        void OnRepositoryPropertiesChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            OnPropertiesChanged();
        }

        protected virtual void OnAppearanceApplied()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OnPropertiesChanged();
            OnEditValueChanged();
        }

        protected virtual void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, false); }
        }

        public override string Text
        {
            get { return GetDisplayText(EditValue); }
            set { EditValue = value; }
        }

        public virtual string GetDisplayText(object value)
        {
            string text = properties.GetDisplayText(properties.DoFormatEditValue(this, value));
            if (CustomDisplayText != null)
            {
                var args = new CustomDisplayTextEventArgs(value, text);
                CustomDisplayText(this, args);
                text = args.DisplayText;
            }
            return text;
        }

        protected internal bool SetEditValue(object value, bool byUser)
        {
            value = properties.DoParseEditValue(this, value);
            if (Equals(value, editValue))
                return true;
            var args = new ChangingEventArgs(editValue, value);
            properties.RaiseEditValueChanging(this, args);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel)
            {
                OnEditValueChanged();
                return false;
            }
            value = args.NewValue;
            isModified |= byUser;
            oldEditValue = editValue;
            editValue = value;
            OnEditValueChanged();
            if (byUser && properties.EditValueChangedFiringMode == EditValueChangedFiringMode.Buffered)
            {
                if (bufferTimer == null)
                {
                    bufferTimer = new Timer();
                    bufferTimer.Tick += (s, e) => FlushEditValueChanged();
                }
                bufferTimer.Stop();
                bufferTimer.Interval = Math.Max(1, properties.EditValueChangedDelay);
                bufferTimer.Start();
                return true;
            }
            FlushEditValueChanged();
            RaiseEditValueChanged();
            return true;
        }

        void FlushEditValueChanged()
        {
            if (bufferTimer == null || !bufferTimer.Enabled)
                return;
            bufferTimer.Stop();
            RaiseEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            Invalidate();
        }

        protected virtual void RaiseEditValueChanged()
        {
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        public virtual void Reset()
        {
            EditValue = null;
        }

        public virtual void SelectAll()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                bufferTimer?.Dispose();
                properties.Appearance.Changed -= OnAppearanceChanged;
                properties.PropertiesChanged -= OnRepositoryPropertiesChanged;
                if (properties.OwnerEdit == this)
                    properties.OwnerEdit = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            properties.RaiseValidating(this, e);
            base.OnValidating(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            properties.RaiseEnter(this, e);
            base.OnEnter(e);
            if (!properties.AppearanceFocused.BackColor.IsEmpty || properties.AppearanceFocused.Options.UseFont)
                AppearanceHelper.Apply(this, properties.AppearanceFocused);
        }

        protected override void OnLeave(EventArgs e)
        {
            FlushEditValueChanged();
            properties.RaiseLeave(this, e);
            base.OnLeave(e);
            if (!properties.AppearanceFocused.BackColor.IsEmpty || properties.AppearanceFocused.Options.UseFont)
                AppearanceHelper.Apply(this, properties.Appearance);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            properties.RaiseKeyDown(this, e);
            if (!e.Handled)
                base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            properties.RaiseKeyUp(this, e);
            if (!e.Handled)
                base.OnKeyUp(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            properties.RaiseKeyPress(this, e);
            if (!e.Handled)
                base.OnKeyPress(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            properties.RaiseMouseDown(this, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            properties.RaiseMouseUp(this, e);
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            properties.RaiseClick(this, e);
            base.OnClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            properties.RaiseDoubleClick(this, e);
            base.OnDoubleClick(e);
        }

        protected void HookInner(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Controls.Count == 0)
            {
                using (var brush = new SolidBrush(ForeColor))
                using (var format = AppearanceHelper.GetStringFormat(properties.Appearance, HorzAlignment.Near, VertAlignment.Center))
                    e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
            }
        }
    }

    public class TextEdit : BaseEdit
    {
        readonly TextBox box;
        readonly Label prompt;
        bool updatingText;

        public TextEdit()
        {
            box = CreateTextBox();
            box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            box.Dock = DockStyle.Fill;
            box.TextChanged += OnBoxTextChanged;
            box.GotFocus += (s, e) => UpdateBoxText();
            box.LostFocus += (s, e) => UpdateBoxText();
            box.KeyPress += OnBoxKeyPress;
            HookInner(box);
            prompt = new Label { ForeColor = SystemColors.GrayText, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
            prompt.Click += (s, e) => box.Focus();
            box.Controls.Add(prompt);
            box.TextChanged += (s, e) => UpdatePrompt();
            box.GotFocus += (s, e) => UpdatePrompt();
            box.LostFocus += (s, e) => UpdatePrompt();
            box.Resize += (s, e) => UpdatePrompt();
            Controls.Add(box);
            Size = new Size(100, 20);
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        protected TextBox Box { get { return box; } }
        protected bool IsUpdatingText { get { return updatingText; } }
        public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
        public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
        public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected virtual TextBox CreateTextBox()
        {
            return new TextBox();
        }

        public override string Text
        {
            get { return box == null ? base.Text : box.Text; }
            set
            {
                if (box == null)
                    return;
                if (Properties.Mask.IsNumeric)
                {
                    object parsed;
                    if (Properties.Mask.TryParse(value, out parsed))
                        EditValue = parsed;
                    return;
                }
                EditValue = value;
            }
        }

        public override void SelectAll()
        {
            box.SelectAll();
        }

        public void Select(int start, int length)
        {
            box.Select(start, length);
        }

        public void DeselectAll()
        {
            box.DeselectAll();
        }

        public void ScrollToCaret()
        {
            box.ScrollToCaret();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (box.CanFocus)
                box.Focus();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null)
                return;
            var p = Properties;
            // Every style other than Standard only makes the box read-only, whereas DevExpress
            // hides the text box altogether for HideTextEditor.
            box.ReadOnly = p.ReadOnly || p.TextEditStyle != TextEditStyles.Standard;
            // A MaxLength of zero or less caps input at 32767 characters here, whereas DevExpress
            // treats zero as no limit.
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.PasswordChar = p.PasswordChar;
            box.UseSystemPasswordChar = p.UseSystemPasswordChar;
            box.CharacterCasing = p.CharacterCasing;
            box.TabStop = p.AllowFocused;
            box.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            var h = p.Appearance.TextOptions.HAlignment;
            box.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            UpdatePrompt();
        }

        void UpdatePrompt()
        {
            if (prompt == null)
                return;
            prompt.Text = Properties.NullValuePrompt;
            prompt.BackColor = box.BackColor;
            prompt.Bounds = new Rectangle(2, 2, Math.Max(0, box.ClientSize.Width - 4), Math.Max(0, box.ClientSize.Height - 4));
            prompt.Visible = !box.Focused && box.Text.Length == 0 && !string.IsNullOrEmpty(Properties.NullValuePrompt);
        }

        protected override void OnAppearanceApplied()
        {
            if (box == null)
                return;
            var appearance = Enabled || Properties.AppearanceDisabled.BackColor.IsEmpty ? Properties.Appearance : Properties.AppearanceDisabled;
            if (!appearance.BackColor.IsEmpty && appearance.BackColor.A == 255)
                box.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty)
                box.ForeColor = appearance.ForeColor;
            var h = Properties.Appearance.TextOptions.HAlignment;
            box.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            OnAppearanceApplied();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            UpdateBoxText();
        }

        protected virtual string GetEditText(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (Properties.Mask.IsNumeric)
                return Properties.Mask.Format(value);
            if (!Properties.EditFormat.IsEmpty)
                return Properties.EditFormat.GetDisplayText(value);
            return Convert.ToString(value);
        }

        protected void UpdateBoxText()
        {
            if (box == null)
                return;
            string text = box.Focused && !box.ReadOnly ? GetEditText(EditValue) : GetDisplayText(EditValue);
            if (box.Text == text)
                return;
            updatingText = true;
            try
            {
                box.Text = text;
            }
            finally
            {
                updatingText = false;
            }
        }

        void OnBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Properties.Mask.IsAllowedChar(e.KeyChar))
            {
                e.Handled = true;
                if (Properties.BeepOnError)
                    System.Media.SystemSounds.Beep.Play();
            }
        }

        void OnBoxTextChanged(object sender, EventArgs e)
        {
            if (updatingText)
                return;
            object value;
            if (!ParseBoxText(box.Text, out value))
                return;
            int caret = box.SelectionStart;
            if (!SetEditValue(value, true))
            {
                UpdateBoxText();
                box.SelectionStart = Math.Min(caret, box.Text.Length);
            }
        }

        protected virtual bool ParseBoxText(string text, out object value)
        {
            if (Properties.Mask.IsNumeric)
                return Properties.Mask.TryParse(text, out value);
            value = text.Length == 0 && EditValue == null ? null : text;
            return true;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Box.Multiline = true;
            Box.AcceptsReturn = true;
            Box.ScrollBars = ScrollBars.Vertical;
            Size = new Size(100, 96);
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        public string[] Lines
        {
            get { return Box.Lines; }
            set { Text = string.Join(Environment.NewLine, value); }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Box == null)
                return;
            Box.ScrollBars = Properties.ScrollBars;
            Box.WordWrap = Properties.WordWrap;
            Box.AcceptsTab = Properties.AcceptsTab;
        }
    }

    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel;

        public ButtonEdit()
        {
            buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Controls.Add(buttonPanel);
            Controls.SetChildIndex(buttonPanel, Controls.Count - 1);
            Box.BringToFront();
            BuildButtons();
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (buttonPanel != null)
                BuildButtons();
        }

        string builtSignature;

        void BuildButtons()
        {
            if (buttonPanel == null)
                return;
            var signature = new System.Text.StringBuilder(Properties.ReadOnly ? "r" : "w");
            foreach (var editorButton in Properties.Buttons)
                signature.Append('|').Append(editorButton.Kind).Append(editorButton.Caption).Append(editorButton.Visible).Append(editorButton.Enabled).Append(editorButton.GetHashCode());
            if (signature.ToString() == builtSignature)
                return;
            builtSignature = signature.ToString();
            buttonPanel.SuspendLayout();
            var old = new Control[buttonPanel.Controls.Count];
            buttonPanel.Controls.CopyTo(old, 0);
            buttonPanel.Controls.Clear();
            foreach (var control in old)
                control.Dispose();
            foreach (var editorButton in Properties.Buttons)
            {
                if (editorButton.Visible)
                    buttonPanel.Controls.Add(CreateButtonControl(editorButton));
            }
            buttonPanel.ResumeLayout();
        }

        /// <summary>
        /// Each button is a flat WinForms button showing text or its image. DevExpress paints
        /// kind-specific glyphs, such as an ellipsis or a drop-down arrow, in the editor itself.
        /// </summary>
        protected virtual Control CreateButtonControl(EditorButton editorButton)
        {
            var button = new Button
            {
                Text = editorButton.ImageOptions.Image == null ? editorButton.DisplayCaption : editorButton.Caption,
                Image = editorButton.ImageOptions.Image,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Enabled = editorButton.Enabled && !Properties.ReadOnly,
                Tag = editorButton,
                TabStop = false,
                Margin = Padding.Empty,
                FlatStyle = FlatStyle.Flat,
                AutoSize = editorButton.Width < 0,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                MinimumSize = new Size(20, 0),
                Height = Math.Max(Box.Height, 20),
            };
            if (editorButton.Width > 0)
                button.Width = editorButton.Width;
            button.FlatAppearance.BorderSize = 0;
            button.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) PerformButtonPressed(editorButton); };
            button.Click += (s, e) => PerformClick(editorButton);
            return button;
        }

        public void PerformClick(EditorButton button)
        {
            OnClickButton(button);
        }

        protected void PerformButtonPressed(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonPressed(this, args);
            ButtonPressed?.Invoke(this, args);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonClick(this, args);
            ButtonClick?.Invoke(this, args);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            foreach (var button in Properties.Buttons)
            {
                if (button.Shortcut.Key != Keys.None && button.Shortcut.Key == e.KeyData)
                {
                    OnClickButton(button);
                    e.Handled = true;
                    return;
                }
            }
        }
    }

    public class MemoExEdit : ButtonEdit
    {
        public MemoExEdit()
        {
            if (Properties.Buttons.Count == 0)
                Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoExEdit();
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind != ButtonPredefines.Combo)
                return;
            // The popup here is a modal tool window with only an OK button, and closing it any
            // other way discards the edit. DevExpress shows a drop-down popup with OK and Cancel
            // buttons instead.
            using (var form = new Form { Text = string.Empty, FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false })
            {
                var memo = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = Convert.ToString(EditValue), ReadOnly = Properties.ReadOnly };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(memo);
                form.Controls.Add(ok);
                form.AcceptButton = null;
                form.Size = Properties.PopupFormSize.IsEmpty ? new Size(Math.Max(Width, 250), 200) : Properties.PopupFormSize;
                form.Location = PointToScreen(new Point(0, Height));
                if (form.ShowDialog(FindForm()) == DialogResult.OK && !Properties.ReadOnly)
                    SetEditValue(memo.Text, true);
            }
        }
    }
}
