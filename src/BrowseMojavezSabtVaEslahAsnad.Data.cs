using System;
using System.Data;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The screen's two lists (the permission requests and the vouchers they name) and its tab pages.</summary>
    public partial class BrowseMojavezSabtVaEslahAsnad
    {
        /// <summary>The permission requests, one row a request.</summary>
        private readonly JadvalBindingSource AbJadvalDataVM = new JadvalBindingSource("Mojavez");

        /// <summary>The vouchers the requests name, one row a voucher.</summary>
        private readonly JadvalBindingSource AbJadvalDataVB = new JadvalBindingSource("Asnad");

        private readonly TabControl UCTabControlMain = new TabControl();

        private void UCTabControlMain_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>Shows only the grid's columns named, under their captions and widths.</summary>
        private static void ShowColumns(DataGridView grid, params Utilities.ClsColumnProperties[] shown)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                var properties = System.Array.Find(shown, p => p.DataPropertyName == column.DataPropertyName);
                column.Visible = properties != null;
                if (properties == null)
                    continue;
                column.HeaderText = properties.HeaderText;
                column.Width = properties.Width;
                column.DisplayIndex = System.Array.IndexOf(shown, properties);
            }
        }
    }

    /// <summary>One data table, bound by its name (as BindingContext[this, name]), with the position of its rows.</summary>
    public class JadvalBindingSource : DataSet
    {
        private readonly BindingContext context = new BindingContext();

        public JadvalBindingSource(string tableName)
        {
            Tables.Add(tableName);
        }

        public DataTable Table
        {
            get { return Tables[0]; }
        }

        public CurrencyManager CurrencyManager
        {
            get { return (CurrencyManager)context[this, Table.TableName]; }
        }

        /// <summary>Reads the table anew: the rows the query gives for its numbers from @az to @ta.</summary>
        public void Fill(string sql, decimal az, decimal ta)
        {
            var parameters = new System.Collections.Generic.Dictionary<string, string>
            {
                { "az", az.ToString(System.Globalization.CultureInfo.InvariantCulture) },
                { "ta", ta.ToString(System.Globalization.CultureInfo.InvariantCulture) }
            };
            Table.Clear();
            Table.Columns.Clear();
            new DataBaseControlers.DataBaseAccess().Run(sql, CommandType.Text, parameters, cmd =>
            {
                using (var reader = cmd.ExecuteReader())
                    Table.Load(reader);
                return 0;
            });
        }
    }
}
