/*
 * Computes a period-over-period comparison for one data field of a pivot grid, and supplies
 * display, sort and filter handlers for that grid. For each fieldUnitPrice2 cell, the custom-value
 * handler keeps the cell's row values and every outer column value. It steps the innermost column
 * value back to its next lower unique value through UpdateValue. When that value is already the
 * first, it wraps to the last value and steps the next outer column field back by one. The handler
 * then reads the cell at those coordinates and replaces the current value with its relative change
 * from that prior value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using EntityServices.Utilities;
using Newtonsoft.Json;
using RT2_5.Models.Unmapped;
using RT_CoreUi.RT_CoreEvents;
namespace POS2_5.Reporting.Forms
{
    public partial class ProductSalesCompReportsForm : XtraForm
    {
        /// <summary>
        /// Subscribes to the widget's SendLayout event, then gives the widget the shared
        /// persistence manager, the core form parameters and _reportName.
        /// </summary>
        private void ProductSalesCompReportsForm_Load(object sender, EventArgs e)
        {
            layoutWidget1.SendLayout += LayoutWidget1_SendLayout;
            layoutWidget1.SetProps(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), _reportName);
        }

        /// <summary>
        /// Quarters map to starting month (q-1)*3+1: quarter 2 starts April 1, adding three months
        /// gives July 1, and one day less gives June 30. A quarterNumber outside 1 to 4 produces an
        /// invalid month, which makes the DateTime constructor throw.
        /// </summary>
        private DateTime GetLastDayOfQuarter(int year, int quarterNumber)
        {
            // Calculate the first day of the quarter
            DateTime firstDayOfQuarter = new DateTime(year, (quarterNumber - 1) * 3 + 1, 1);

            // Calculate the last day of the quarter by adding 3 months and subtracting 1 day
            DateTime lastDayOfQuarter = firstDayOfQuarter.AddMonths(3).AddDays(-1);

            return lastDayOfQuarter;
        }

        private void pivotReportInventory_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
        }

        /// <summary>
        /// A null field yields an empty list. The default sort order means that a value's index
        /// minus one is the next lower value.
        /// </summary>
        private List<object> GetFieldValues(PivotGridField field)
        {
            List<object> result = new List<object>();
            if(field != null)
            {
                foreach(var item in field.GetUniqueValues())
                {
                    result.Add(item);
                }
            }

            result.Sort();

            return result;
        }

        /// <summary>
        /// Finds the column value one step before the cell's value of field. If the value is not
        /// first, the result holds just that value. If it is first and columnPrev is given, the
        /// result holds the last value of field followed by the stepped value of columnPrev. With
        /// Quarter values [1,2,3,4] and Year values [2020,2021], cell (2021, 1) gives [4, 2020],
        /// while cell (2020, 1) sets ContinueOn to false.
        /// </summary>
        private MethodResult<object> UpdateValue(PivotGridField field, int index, PivotCellDisplayTextEventArgs e, PivotGridField columnPrev)
        {
            MethodResult<object> result = new MethodResult<object>();
            result.ResultList = new List<object>();
            object fieldValue = e.GetFieldValue(field, index);
            var fieldValues = GetFieldValues(field);
            int idx = fieldValues.IndexOf(fieldValue);
            if (idx > 0)
            {
                fieldValue = fieldValues[idx - 1];
                result.ResultList.Add(fieldValue);
                result.ContinueOn = true;
            }
            else if (idx == 0 && columnPrev != null)
            {
                // Passing null as columnPrev limits the wrap to one outer field.
                MethodResult<object> newValue = UpdateValue(columnPrev, index, e, null);
                if (newValue?.ContinueOn ?? false)
                {
                    fieldValue = fieldValues.Last();
                    result.ResultList.Add(fieldValue);
                    result.ResultList.Add(newValue.ResultList[0]);
                    result.ContinueOn = true;
                }
                else
                {
                    result.ContinueOn = false;
                }
            }
            else
            {
                result.ContinueOn = false;
            }

            return result;
        }

        /// <summary>
        /// Only fieldUnitPrice2 cells are rewritten; every other data field keeps the grid's own
        /// value.
        /// </summary>
        private void pivotReportInventory_CustomCellValue(object sender, PivotCellValueEventArgs e)
        {
            PivotGridControl pivotGridControl = sender as PivotGridControl;
            if (e.DataField == this.fieldUnitPrice2)
            {
                List<object> rows = new List<object>();
                foreach (PivotGridField f in e.GetRowFields())
                    rows.Add(e.GetFieldValue(f, e.RowIndex));

                List<object> columns = new List<object>();
                PivotGridField[] columnFields = e.GetColumnFields();
                int count = 0;
                PivotGridField previousField = null;
                bool noPriorValue = false;
                // Every column field except the last keeps the cell's own value; only the
                // innermost one is stepped back.
                foreach (PivotGridField f in columnFields)
                {
                    count++;
                    if (count == columnFields.Count())
                    {
                        MethodResult<object> prior = UpdateValue(f, e.ColumnIndex, e, previousField);
                        if (prior.ContinueOn)
                        {
                            if (prior.ResultList.Count > 1)
                            {
                                // On a wrap, the outer value just added is swapped for its
                                // stepped-back value, so [2021] becomes [2020, 4].
                                columns.RemoveAt(columns.Count - 1);
                                columns.Add(prior.ResultList[1]);
                            }
                            columns.Add(prior.ResultList[0]);
                        }
                        else
                        {
                            // The placeholder keeps the coordinate count intact, and noPriorValue
                            // later blanks the cell when the lookup returns nothing.
                            columns.Add("0");
                            noPriorValue = true;
                        }
                    }
                    else
                    {
                        columns.Add(e.GetFieldValue(f, e.ColumnIndex));
                    }
                    previousField = f;
                }

                var result = e.GetCellValue(columns.ToArray(), rows.ToArray(), e.DataField);
                // A failed parse leaves 0, so a missing or non-numeric value counts as zero.
                decimal.TryParse(e.Value?.ToString() ?? String.Empty, out decimal currentValue);
                decimal.TryParse(result?.ToString() ?? String.Empty, out decimal priorValue);
                // Current 120 against prior 100 gives 0.2, and 80 against 100 gives -0.2. A zero
                // prior with a nonzero current gives 1 or -1 by the sign of current. Two zeros
                // blank the cell.
                if (result == null && noPriorValue)
                    e.Value = null;
                else if (priorValue == 0 && currentValue == 0)
                    e.Value = null;
                else if (priorValue == 0 && currentValue != 0)
                    e.Value = currentValue / Math.Abs(currentValue);
                else if (priorValue == currentValue)
                    e.Value = 0;
                else
                    e.Value = (currentValue / Math.Abs(priorValue)) - 1;
            }
        }

        /// <summary>
        /// Same stepping logic as the overload above, reading values from PivotCellValueEventArgs
        /// for the custom-value handler.
        /// </summary>
        private MethodResult<object> UpdateValue(PivotGridField field, int index, PivotCellValueEventArgs e, PivotGridField columnPrev)
        {
            MethodResult<object> result = new MethodResult<object>();
            result.ResultList = new List<object>();
            object fieldValue = e.GetFieldValue(field, index);
            var fieldValues = GetFieldValues(field);
            int idx = fieldValues.IndexOf(fieldValue);
            if (idx > 0)
            {
                fieldValue = fieldValues[idx - 1];
                result.ResultList.Add(fieldValue);
                result.ContinueOn = true;
            }
            else if (idx == 0 && columnPrev != null)
            {
                MethodResult<object> newValue = UpdateValue(columnPrev, index, e, null);
                if (newValue?.ContinueOn ?? false)
                {
                    fieldValue = fieldValues.Last();
                    result.ResultList.Add(fieldValue);
                    result.ResultList.Add(newValue.ResultList[0]);
                    result.ContinueOn = true;
                }
                else
                {
                    result.ContinueOn = false;
                }
            }
            else
            {
                result.ContinueOn = false;
            }

            return result;
        }

        private void pivotReportInventory_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            // String forms of both values go to NaturalSort.NatCompare. Handled skips the grid's
            // default comparison, and fields not starting with "Sku" keep the default order.
            if (e.Field?.FieldName?.StartsWith("Sku") ?? false)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }

        private void pivotReportInventory_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            if (e.Field == this.fieldEndDate5)
            {
                // The value is read as an hour of the day on a fixed date, so 14 shows "2:00 PM"
                // and an unparsable value becomes 0, shown as "12:00 AM".
                int.TryParse(e.Value?.ToString() ?? string.Empty, out int num);
                DateTime time = new DateTime(2020, 1, 1, num, 0, 0);
                string str = time.ToString("h:mm tt");
                e.DisplayText = str;
            }
        }

        private void pivotReportInventory_ActiveFilterCriteriaChanged(object sender, EventArgs e)
        {
            // Any change to the grid's filter lets the current layout be saved.
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose then
            // releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
