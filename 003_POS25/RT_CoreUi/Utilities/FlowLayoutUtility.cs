using System.Windows.Forms;

namespace RT_CoreUi.Utilities
{
    /// <summary>
    /// Follows a top-down flow panel as panels are added: gives each its tab index in the order
    /// added and counts the columns the panels fill at the panel's height, so the flow panel can be
    /// made as wide as its content.
    /// </summary>
    public class FlowLayoutUtility
    {
        private readonly int _maxHeight;
        private readonly int _columnWidth;
        private int _columnHeight;
        private int _columns;
        private int _tabIndex;

        public FlowLayoutUtility(int maxHeight, int columnWidth)
        {
            _maxHeight = maxHeight;
            _columnWidth = columnWidth;
        }

        /// <summary>The width the columns filled so far take, margins included.</summary>
        public int ContentWidth { get; private set; }

        public void AddTablePanel(Control panel)
        {
            panel.TabIndex = _tabIndex++;
            var height = panel.Height + panel.Margin.Vertical;
            if (_columns == 0 || (_columnHeight + height > _maxHeight && _columnHeight > 0))
            {
                _columns++;
                _columnHeight = 0;
                ContentWidth = _columns * (_columnWidth + panel.Margin.Horizontal);
            }
            _columnHeight += height;
        }
    }
}
