// Stand-in for the DevExpress WinForms grid: a column's footer summary (type, field, display format), computed from the view's rows; written from this project's callers.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    public class GridColumnSummaryItem
    {
        readonly Action changed;
        SummaryItemType type = SummaryItemType.None;
        string displayFormat = "", fieldName;
        internal GridColumnSummaryItem(Action changed) { this.changed = changed; }

        public SummaryItemType SummaryType { get => type; set { type = value; changed(); } }
        public string DisplayFormat { get => displayFormat; set { displayFormat = value ?? ""; changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value; changed(); } }

        /// <summary>The footer text for the rows of a list: the summary of the field formatted by DisplayFormat.</summary>
        internal string GetText(IList rows, string columnField)
        {
            if (type == SummaryItemType.None) return "";
            // A Custom summary gives a null value in this stub, while DevExpress gets that value
            // from the view's CustomSummaryCalculate event, which this stub's view does not have.
            object value = type == SummaryItemType.Custom ? null : Calculate(rows, string.IsNullOrEmpty(fieldName) ? columnField : fieldName);
            string fmt = string.IsNullOrEmpty(displayFormat) ? "{0}" : displayFormat;
            try { return string.Format(fmt, value); }
            catch (FormatException) { return Convert.ToString(value); }
        }

        object Calculate(IList rows, string field)
        {
            if (type == SummaryItemType.Count) return rows?.Count ?? 0;
            decimal sum = 0, min = 0, max = 0; int n = 0;
            object minObj = null, maxObj = null;
            // The summaries here always run over every row of the bound list, because this stub
            // has no filtering or grouping to narrow the rows as DevExpress does.
            if (rows != null && rows.Count > 0)
            {
                var pd = TypeDescriptor.GetProperties(rows[0]).Find(field, true);
                if (pd == null) return null;
                foreach (var row in rows)
                {
                    object v = pd.GetValue(row);
                    if (v == null || v is DBNull) continue;
                    if (v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool))
                    {
                        decimal d = Convert.ToDecimal(v);
                        if (n == 0 || d < min) min = d;
                        if (n == 0 || d > max) max = d;
                        sum += d; n++;
                    }
                    else if (v is IComparable c)
                    {
                        if (minObj == null || c.CompareTo(minObj) < 0) minObj = v;
                        if (maxObj == null || c.CompareTo(maxObj) > 0) maxObj = v;
                    }
                }
            }
            switch (type)
            {
                case SummaryItemType.Sum: return sum;
                case SummaryItemType.Average: return n == 0 ? (object)null : sum / n;
                case SummaryItemType.Min: return n > 0 ? min : minObj;
                case SummaryItemType.Max: return n > 0 ? max : maxObj;
            }
            return null;
        }
    }
}
