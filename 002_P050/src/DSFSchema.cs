using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace P050
{
    /// <summary>
    /// A screen's DataSet, sent to the server as a plain DataSet: the server has no copy of the
    /// screen's class.
    /// </summary>
    [Serializable]
    public class PlainDataSet : DataSet
    {
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.SetType(typeof(DataSet));
        }
    }

    /// <summary>
    /// Builds the tables of the screens' DataSets (DSFnnn) from a short description, so that each
    /// DataSet lists only its tables, columns, keys and relations.
    /// A table is "Name: Col, Col:type, ...". Types: i int, l long, d decimal, f double, t DateTime,
    /// b bool; no type is string. "Col*" is part of the primary key, "Col:b+false" has a default
    /// value, "Col:d=Price * Quantity" is computed from that expression.
    /// </summary>
    internal static class DSFSchema
    {
        static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>
        {
            { "s", typeof(string) }, { "i", typeof(int) }, { "l", typeof(long) }, { "d", typeof(decimal) },
            { "f", typeof(double) }, { "t", typeof(DateTime) }, { "b", typeof(bool) },
        };

        public static DataTable AddTable(DataSet ds, string description)
        {
            int colon = description.IndexOf(':');
            var table = new DataTable(description.Substring(0, colon).Trim());
            var keys = new List<DataColumn>();
            foreach (string item in description.Substring(colon + 1).Split(','))
            {
                string text = item.Trim();
                if (text.Length == 0) continue;
                string expression = null, defaultValue = null;
                int eq = text.IndexOf('=');
                if (eq > 0) { expression = text.Substring(eq + 1).Trim(); text = text.Substring(0, eq).Trim(); }
                int plus = text.IndexOf('+');
                if (plus > 0) { defaultValue = text.Substring(plus + 1).Trim(); text = text.Substring(0, plus).Trim(); }
                string type = "s";
                int typeAt = text.IndexOf(':');
                if (typeAt > 0) { type = text.Substring(typeAt + 1).Trim(); text = text.Substring(0, typeAt).Trim(); }
                bool key = text.EndsWith("*");
                string name = text.TrimEnd('*');
                var column = new DataColumn(name, Types[type]);
                if (expression != null) column.Expression = expression;
                if (defaultValue != null) column.DefaultValue = Convert.ChangeType(defaultValue, column.DataType, System.Globalization.CultureInfo.InvariantCulture);
                table.Columns.Add(column);
                if (key) keys.Add(column);
            }
            if (keys.Count > 0) table.PrimaryKey = keys.ToArray();
            ds.Tables.Add(table);
            return table;
        }

        /// <summary>
        /// A relation by name from "Parent.Col1,Col2" to "Child.Col1,Col2", without constraints,
        /// so that rows load in any order.
        /// </summary>
        public static DataRelation AddRelation(DataSet ds, string name, string parent, string child)
        {
            var relation = new DataRelation(name, Columns(ds, parent), Columns(ds, child), false);
            ds.Relations.Add(relation);
            return relation;
        }

        static DataColumn[] Columns(DataSet ds, string text)
        {
            int dot = text.IndexOf('.');
            DataTable table = ds.Tables[text.Substring(0, dot)];
            var list = new List<DataColumn>();
            foreach (string name in text.Substring(dot + 1).Split(','))
                list.Add(table.Columns[name.Trim()]);
            return list.ToArray();
        }
    }
}
