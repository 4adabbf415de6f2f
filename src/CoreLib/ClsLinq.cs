using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Elsanex;

namespace CoreLib
{
    /// <summary>Joins a grid to the rows it shows: its columns from a list of fields, then the rows themselves.</summary>
    public static class ClsLinq
    {
        /// <summary>
        /// Makes the grid's columns from the fields, in their order, each bound to the property of its name; the
        /// rows come with <see cref="MakeLink{T}"/>, so nothing is bound yet (null).
        /// </summary>
        public static dynamic MakeLink(ref NewAmin8DataGridView grid, Field[] fields, int fontSize)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
            foreach (var field in fields)
            {
                var column = new DataGridViewTextBoxColumn
                {
                    Name = field.Name, DataPropertyName = field.Name, HeaderText = field.Title, ValueType = field.DataType,
                    Visible = field.Visible, ReadOnly = field.ReadOnly, Width = System.Math.Max(field.Width, 2),
                };
                column.DefaultCellStyle.Alignment = field.TextAlign;
                column.DefaultCellStyle.Format = field.Format;
                grid.Columns.Add(column);
            }
            grid.setColumns = fields;
            return null;
        }

        /// <summary>Shows the rows in the grid, in the grid's first order where it has one; the list the grid shows.</summary>
        public static Amin8BindingList<T> MakeLink<T>(ref NewAmin8DataGridView grid, List<T> rows)
        {
            var list = new Amin8BindingList<T>(rows ?? new List<T>());
            grid.DataSource = list;
            var sort = grid.DefultSortField;
            if (sort != null && grid.Columns.Contains(sort.Property) && list.Count > 0)
                grid.Sort(grid.Columns[sort.Property], sort.Direction);
            return list;
        }
    }
}
