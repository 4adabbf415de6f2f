using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>Edits of a data set's tables, and the fonts they keep as text.</summary>
    public static class DataSetHelper
    {
        /// <summary>Sets the column to the value in every row of the table that meets all the conditions.</summary>
        public static void SetWhereColumnValue(DataTable table, List<clsWhereFields> where, string column, object value)
        {
            if (!table.Columns.Contains(column))
                return;
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => where.All(w => Convert.ToString(r[w.ColumnName]) == Convert.ToString(w.Value))).ToList())
                row[column] = value;
        }

        /// <summary>The font written as text ("Tahoma, 9pt, style=Bold"); the screen's own font when there is none.</summary>
        public static Font GetFontValue(string text)
        {
            return string.IsNullOrEmpty(text) ? Control.DefaultFont : (Font)new FontConverter().ConvertFromInvariantString(text);
        }
    }

    /// <summary>How a control is placed in its parent.</summary>
    public enum FitStyle { Center }

    public static class FitExtensions
    {
        /// <summary>Places the control in the middle of its parent.</summary>
        public static void FitToParent(this Control control, FitStyle style)
        {
            if (control.Parent == null)
                return;
            control.Location = new Point(Math.Max(0, (control.Parent.ClientSize.Width - control.Width) / 2), Math.Max(0, (control.Parent.ClientSize.Height - control.Height) / 2));
        }
    }
}
