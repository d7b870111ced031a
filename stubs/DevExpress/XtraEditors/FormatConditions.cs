// Stands in for the DevExpress WinForms suite (conditional format rules of DevExpress.XtraEditors).
using System;
using System.Collections.ObjectModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum FormatConditionComparisonType { Greater, GreaterOrEqual }
    public enum FormatConditionValueType { Automatic, Number, Percent }

    public abstract class FormatConditionRuleBase
    {
    }

    public abstract class FormatConditionRuleAppearanceBase : FormatConditionRuleBase
    {
        protected FormatConditionRuleAppearanceBase()
        {
            Appearance = new AppearanceObjectEx();
        }

        public AppearanceObjectEx Appearance { get; private set; }
        /// <summary>
        /// In this stub PredefinedName is only stored and never changes Appearance. In DevExpress
        /// it picks a predefined appearance for the rule.
        /// </summary>
        public string PredefinedName { get; set; }
    }

    public class FormatConditionRuleValue : FormatConditionRuleAppearanceBase
    {
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
    }

    public class FormatConditionIconSetIcon
    {
        public string PredefinedName { get; set; }
        public decimal Value { get; set; }
        public FormatConditionComparisonType ValueComparison { get; set; }
    }

    public class FormatConditionIconSet
    {
        public string Name { get; set; }
        public string CategoryName { get; set; }
        public FormatConditionValueType ValueType { get; set; }
        public Collection<FormatConditionIconSetIcon> Icons { get; } = new Collection<FormatConditionIconSetIcon>();
    }

    public class FormatConditionRuleIconSet : FormatConditionRuleBase
    {
        public FormatConditionIconSet IconSet { get; set; }
    }
}
