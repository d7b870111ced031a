/*
 * Holds a boolean value together with a reason string; the constructor stores both unchecked, and
 * either can be changed afterwards.
 */
namespace POS2_5
{
    public class BooleanWithReason
    {
        public BooleanWithReason(bool value, string reason)
        {
            Value = value;
            Reason = reason;
        }
        public bool Value { get; set; }
        public string Reason { get; set; }
    }
}
