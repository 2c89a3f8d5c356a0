using System;
using System.Data;
using System.Text.RegularExpressions;

namespace ClientUtility
{
    /// <summary>
    /// Fills a receipt template (FOR_PosPrintTemplate): a field is {name} or {name:format}, the
    /// format being a .NET one (e.g. {Amount:0.00}, {SheetDate:yyyy-MM-dd}). Fields left unfilled
    /// are taken out by ClientSys.Driver.RemoveNullFiled.
    /// </summary>
    public static class TextTemplate
    {
        /// <summary>Fills the fields named after the row's columns (case-insensitive) with its values.</summary>
        public static string TemplateReplce(string template, DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
                template = PrintColumnReplace(template, column.ColumnName, row[column]);
            return template;
        }

        /// <summary>Fills the fields called name with value; null and DBNull as "".</summary>
        public static string PrintColumnReplace(string content, string name, object value)
        {
            if (string.IsNullOrEmpty(content)) return content ?? "";
            return Regex.Replace(content, @"\{" + Regex.Escape(name) + @"(?::([^{}]*))?\}", m =>
            {
                if (value == null || value == DBNull.Value) return "";
                IFormattable formattable = value as IFormattable;
                return m.Groups[1].Success && formattable != null ? formattable.ToString(m.Groups[1].Value, null) : value.ToString();
            }, RegexOptions.IgnoreCase);
        }
    }
}
