// Stand-in for the DevExpress WinForms suite: value formatting (display/edit formats) and key shortcuts, written from this project's callers.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString);

        /// <summary>The value as text by FormatType/FormatString ("n2" or "{0:n2}" style).</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            object v = value;
            if (FormatType == FormatType.Numeric && v is string s && decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d)) v = d;
            if (FormatType == FormatType.DateTime && v is string s2 && DateTime.TryParse(s2, out DateTime t)) v = t;
            return FormatValue(v, FormatString);
        }

        internal static string FormatValue(object v, string format, IFormatProvider provider = null)
        {
            try
            {
                if (format.Contains("{0")) return string.Format(provider ?? CultureInfo.CurrentCulture, format, v);
                if (v is IFormattable f) return f.ToString(format, provider ?? CultureInfo.CurrentCulture);
            }
            catch (FormatException) { }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut() : this(Keys.None) { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
        public static readonly KeyShortcut Empty = new KeyShortcut();
    }
}
