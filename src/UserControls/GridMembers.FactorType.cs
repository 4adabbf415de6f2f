using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    // invoice types' list (Browse_FactorType): its heading, its row check boxes, its search fields and its view's helpers
    public partial class Amin8DataGridView
    {
        private readonly List<string> searchFields = new List<string>();
        private ViewHelper viewHelper;

        /// <summary>The grid's heading, shown by the group panel over it.</summary>
        public string HeaderText { get; set; }

        /// <summary>The helpers over the rows the grid shows (its DataView).</summary>
        public ViewHelper VH
        {
            get { return viewHelper ?? (viewHelper = new ViewHelper(this)); }
        }

        /// <summary>The grid's first look: right to left, columns filling its width.</summary>
        public void SetSuggestedinitialSettings()
        {
            RightToLeft = RightToLeft.Yes;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            AutoGenerateColumns = false;
        }

        /// <summary>Shows the columns as saved for the screen's role (a width of 0 hides one); the settings are the site's, the same for every user.</summary>
        public void ExSetAppertinenceColumn(int userCode, Utilities.FormsRoles role)
        {
            GridCode = (int)role;
            LoadSetting();
        }

        /// <summary>The fields (bound column names) a filter of the grid's rows looks in.</summary>
        public void SetSearchColumns(string[] fields)
        {
            searchFields.Clear();
            if (fields != null)
                searchFields.AddRange(fields);
        }

        /// <summary>
        /// Whether the rows carry a check box to choose them: the bound table gets a column Selected (false for every
        /// row) shown first as a check box, the only column the user edits.
        /// </summary>
        public bool CheckBoxes
        {
            get { return Columns.Contains("Selected"); }
            set
            {
                var table = ViewHelper.TableOf(DataSource);
                if (value && !Columns.Contains("Selected") && table != null)
                {
                    if (!table.Columns.Contains("Selected"))
                    {
                        table.Columns.Add("Selected", typeof(bool)).DefaultValue = false;
                        foreach (DataRow row in table.Rows)
                            if (row.RowState != DataRowState.Deleted)
                                row["Selected"] = false;
                    }
                    ReadOnly = false;
                    foreach (DataGridViewColumn column in Columns)
                        column.ReadOnly = true;
                    Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = "Selected", DataPropertyName = "Selected", Width = 40 });
                }
                else if (!value && Columns.Contains("Selected"))
                    Columns.Remove("Selected");
            }
        }

        /// <summary>The helpers over the rows a grid shows.</summary>
        public class ViewHelper
        {
            private readonly Amin8DataGridView grid;

            public ViewHelper(Amin8DataGridView grid)
            {
                this.grid = grid;
            }

            internal static DataTable TableOf(object source)
            {
                return source is DataView ? ((DataView)source).Table : source as DataTable;
            }

            /// <summary>The number of rows the grid shows (with the new-row line where withNewRow).</summary>
            public int totalRowsCount(bool withNewRow)
            {
                return grid.Rows.Cast<DataGridViewRow>().Count(r => withNewRow || !r.IsNewRow);
            }

            /// <summary>Takes the grid's pending check into the table, and gives the table's row a Selected value (false
            /// when it has none, the column Selected added where the rows carry no check box).</summary>
            public void ActionWhenSelectedChanged(int row)
            {
                grid.EndEdit();
                var table = TableOf(grid.DataSource);
                if (table == null || row >= table.Rows.Count)
                    return;
                if (!table.Columns.Contains("Selected"))
                    table.Columns.Add("Selected", typeof(bool)).DefaultValue = false;
                if (table.Rows[row]["Selected"] == DBNull.Value)
                    table.Rows[row]["Selected"] = false;
            }

            /// <summary>Keeps the view's rows whose search fields hold the text (all rows for an empty text); the filter set.</summary>
            public string filterDataView(string text, DataView view)
            {
                string filter = "";
                if (!string.IsNullOrEmpty(text))
                {
                    string like = text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                    filter = string.Join(" OR ", grid.searchFields.Where(f => view.Table.Columns.Contains(f))
                        .Select(f => "Convert([" + f + "], 'System.String') LIKE '%" + like + "%'"));
                }
                view.RowFilter = filter;
                return filter;
            }

            /// <summary>The look of a list to pick from: read only, whole rows selected.</summary>
            public void dgvProperties()
            {
                grid.DoStandardSetting();
            }
        }
    }
}
