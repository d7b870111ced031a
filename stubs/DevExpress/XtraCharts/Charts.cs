// Stands in for the DevExpress WinForms suite (chart types of DevExpress.XtraCharts).
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, SideBySideStackedBar, SideBySideFullStackedBar, Pie, Doughnut, Funnel, Point, Bubble, Line, StepLine, Spline, ScatterLine, SwiftPlot, Area, StepArea, SplineArea, StackedArea, StackedStepArea, StackedSplineArea, FullStackedArea, FullStackedSplineArea, RangeArea, Stock, CandleStick, SideBySideRangeBar, RangeBar, SideBySideGantt, Gantt, PolarPoint, PolarLine, PolarArea, RadarPoint, RadarLine, RadarArea }

    public class ChartControl : Control
    {
        static readonly string[] AppearanceNames = { "Default", "Light", "Gray", "Dark", "Nature Colors", "Pastel Kit", "In A Fog", "Terracotta Pie", "Northern Lights", "Chameleon", "Mixed", "Slipper" };
        /// <summary>
        /// Any string is stored here, and this stub draws no chart, so no appearance is ever
        /// applied.
        /// </summary>
        public string AppearanceName { get; set; } = "Default";
        public string[] GetAppearanceNames() { return (string[])AppearanceNames.Clone(); }
    }
}
