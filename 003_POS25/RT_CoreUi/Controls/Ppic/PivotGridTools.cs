using DevExpress.XtraPivotGrid;

namespace RT_CoreUi.Controls.Ppic
{
    /// <summary>Helpers for the report pivot grids.</summary>
    public static class PivotGridTools
    {
        /// <summary>Hides the field and keeps the user from bringing it back.</summary>
        public static void FullyHideField(PivotGridField field)
        {
            field.Visible = false;
            field.Options.AllowHide = DevExpress.Utils.DefaultBoolean.False;
            field.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            field.Options.AllowDragInCustomizationForm = DevExpress.Utils.DefaultBoolean.False;
        }
    }
}
