/*
 * Lists every operation title with a check box and returns the checked ones. slct_DoIt rebuilds
 * the titles table from the database, sorted by code, and binds it to the grid. It checks each
 * title whose code appears in the table handed to the constructor. After OK,
 * CreateFactorSelectList reads the checks back into a Name/Code table of the same shape, so one
 * pick's result can seed the next.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__BuySale.ReportBuySell
{
    /// <summary>
    /// Picks the kinds of operation (the titles) a report covers: each title with a check box, those of the earlier
    /// pick checked; OK gives the checked ones (name, code).
    /// </summary>
    public class frmSelectCreateFactorType : Amin8Form
    {
        private readonly DataTable selected;
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            RightToLeft = RightToLeft.Yes, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly DataTable titles = new DataTable("Titles");

        public frmSelectCreateFactorType(DataTable selected, int mode, EnSetrr pESetrr, user pCurrentUser) : base(pESetrr, pCurrentUser)
        {
            this.selected = selected;
            Text = "انتخاب نوع عملیات";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 420);
            titles.Columns.Add("انتخاب", typeof(bool));
            titles.Columns.Add("نوع عملیات", typeof(string));
            titles.Columns.Add("کد", typeof(int));
            grid.Name = "grdTitles";
            var ok = new Button { Name = "btnOK", Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // EndEdit commits a check box that is still being edited, so the last click counts
            // when the list is read.
            ok.Click += (s, e) => { grid.EndEdit(); };
            Controls.Add(grid);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>Reads the titles; false when there is none to pick.</summary>
        public bool slct_DoIt()
        {
            // The table is cleared first, so calling this again does not list the titles twice.
            titles.Rows.Clear();
            // Column 1 of the earlier pick is read as the code. For example, earlier rows (A, 3)
            // and (B, 7) give [3, 7], so titles 3 and 7 start checked and title 5 does not. A null
            // table checks nothing.
            var before = selected == null ? new int[0] : selected.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r.ItemArray[1])).ToArray();
            // A title with no name is shown by its code as text.
            using (var db = new LinqDataBaseDataContext())
                foreach (var t in db.GetTable<title>().OrderBy(t => t.Code))
                    titles.Rows.Add(before.Contains(t.Code), t.Name ?? t.Code.ToString(), t.Code);
            grid.DataSource = titles;
            return titles.Rows.Count > 0;
        }

        /// <summary>The checked titles: their name and code.</summary>
        public DataTable CreateFactorSelectList
        {
            get
            {
                var list = new DataTable("CreateFactorSelect");
                list.Columns.Add("Name", typeof(string));
                list.Columns.Add("Code", typeof(int));
                foreach (DataRow r in titles.Rows)
                    if (r[0] is bool && (bool)r[0])
                        list.Rows.Add(r[1], r[2]);
                return list;
            }
        }
    }
}
