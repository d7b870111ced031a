/*
 * Declares four SimpleButton subclasses that differ only in the background colour each passes to
 * ButtonStyles.Apply in its constructor. Every one sets white text. The overload taking an
 * IContainer runs the default constructor first, so the colour is in place before the button joins
 * the container.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// The shared coloured buttons: each is a SimpleButton that carries its colour, so a screen
    /// only picks the button for its kind of action.
    /// </summary>
    public class SimpleButton_Primary : SimpleButton
    {
        public SimpleButton_Primary()
        {
            // The colour is applied once, at construction. A later assignment to BackColor, from
            // the designer or from code, overrides it.
            ButtonStyles.Apply(this, Color.FromArgb(0, 114, 198));
        }

        public SimpleButton_Primary(IContainer container) : this()
        {
            // Adds the button to the container when one is given, which ties its disposal to the
            // container. A null container is skipped.
            container?.Add(this);
        }
    }

    public class SimpleButton_Danger : SimpleButton
    {
        public SimpleButton_Danger()
        {
            ButtonStyles.Apply(this, Color.FromArgb(205, 50, 50));
        }

        public SimpleButton_Danger(IContainer container) : this()
        {
            container?.Add(this);
        }
    }

    public class SimpleButton_Question : SimpleButton
    {
        public SimpleButton_Question()
        {
            ButtonStyles.Apply(this, Color.FromArgb(90, 100, 115));
        }

        public SimpleButton_Question(IContainer container) : this()
        {
            container?.Add(this);
        }
    }

    public class SimpleButton_Success : SimpleButton
    {
        public SimpleButton_Success()
        {
            ButtonStyles.Apply(this, Color.FromArgb(40, 150, 70));
        }

        public SimpleButton_Success(IContainer container) : this()
        {
            container?.Add(this);
        }
    }

    internal static class ButtonStyles
    {
        /// <summary>
        /// The only place that sets the shared look. Changing ForeColor here changes it for all
        /// four button types at once.
        /// </summary>
        internal static void Apply(SimpleButton button, Color backColor)
        {
            button.BackColor = backColor;
            button.ForeColor = Color.White;
        }
    }
}
