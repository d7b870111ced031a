/*
 * Three quick-button actions with explicit values: Plus 0, Minus 1 and Remove 2.
 */
namespace POS2_5.Enums
{
    public enum AddRemoveQuickButtonEnums
    {
        Plus = 0,
        Minus = 1,
        Remove = 2,
    }
}
