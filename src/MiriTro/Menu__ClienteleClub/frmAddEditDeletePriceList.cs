/*
 * Edits the pricelist table through a DataTable copy bound to a grid. The DataTable's row states
 * record what the user did. On OK those states become deletes, inserts and updates on the one data
 * context opened with the form, all sent in a single SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    /// <summary>
    /// The price lists (code, title, price, active) in a grid, written small from the club menu's
    /// PriceList_AddEditDelete: New adds a line, Delete takes the current one out; on OK a new line with a title is
    /// added under the next code, a changed line is kept and a deleted line goes.
    /// </summary>
    public class frmAddEditDeletePriceList : Elsanex.Amin8Form
    {
        /// <summary>
        /// Lives as long as the form; the entities in kept come from it, so changes made to them on
        /// OK are tracked and sent.
        /// </summary>
        private readonly LinqDataBaseDataContext db = new LinqDataBaseDataContext();
        /// <summary>
        /// Holds the rows as loaded, ordered by code; OK looks entities up here by code and takes
        /// the highest code from this list.
        /// </summary>
        private readonly List<pricelist> kept;
        private readonly DataTable lists = new DataTable("pricelist");
        private readonly Amin8DataGridView grid = new Amin8DataGridView { Name = "grid", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false };
        private readonly Button btnNew = new Button { Name = "btnNew", Text = "جدید", Dock = DockStyle.Bottom };
        private readonly Button btnDelete = new Button { Name = "btnDelete", Text = "حذف", Dock = DockStyle.Bottom };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "ثبت", Dock = DockStyle.Bottom };

        public frmAddEditDeletePriceList(EnSetrr pESetrr, user pCurrentUsers)
        {
            ESetrr = pESetrr;
            CurrentUser = pCurrentUsers;
            Text = "تعریف لیست قیمت";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new System.Drawing.Size(560, 400);
            kept = db.GetTable<pricelist>().OrderBy(p => p.code).ToList();
            lists.Columns.Add("code", typeof(int));
            lists.Columns.Add("title", typeof(string));
            lists.Columns.Add("price", typeof(decimal));
            lists.Columns.Add("status", typeof(bool));
            foreach (pricelist p in kept)
                lists.Rows.Add(p.code, p.title, p.price, p.status);
            // Marks the loaded rows Unchanged, so only the user's edits show as Added, Modified or
            // Deleted.
            lists.AcceptChanges();
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "code", DataPropertyName = "code", HeaderText = "کد", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "title", DataPropertyName = "title", HeaderText = "عنوان", Width = 250 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "price", DataPropertyName = "price", HeaderText = "قیمت", Width = 150 });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "status", DataPropertyName = "status", HeaderText = "فعال" });
            grid.DataSource = lists;
            btnNew.Click += (s, e) => grid.CurrentCell = grid.Rows[lists.Rows.IndexOf(lists.Rows.Add())].Cells["title"];
            // Deleting a row added since loading removes it from the table outright, so OK never
            // sees it; a loaded row is only marked Deleted.
            btnDelete.Click += (s, e) => { if (grid.CurrentRow != null) ((DataRowView)grid.CurrentRow.DataBoundItem).Row.Delete(); };
            btnOK.Click += btnOK_Click;
            Controls.Add(grid);
            Controls.AddRange(new Control[] { btnNew, btnDelete, btnOK });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being typed, so its value is in the row before the row states
            // are read.
            grid.EndEdit();
            var table = db.GetTable<pricelist>();
            // New codes follow the highest loaded code, or 0 when the table was empty; with codes
            // 1, 2 and 5, two new lines get 6 and 7.
            int next = kept.Select(p => p.code).DefaultIfEmpty().Max();
            foreach (DataRow r in lists.Rows)
            {
                // A deleted row's current values cannot be read, so its code is taken from the
                // Original version.
                if (r.RowState == DataRowState.Deleted)
                    table.DeleteOnSubmit(kept.Single(p => p.code == (int)r["code", DataRowVersion.Original]));
                else if (r.RowState == DataRowState.Added && r["title"] is string)
                {
                    // An added row whose title was never typed holds DBNull, fails the string test
                    // and takes no code.
                    var p = new pricelist { code = ++next };
                    table.InsertOnSubmit(p);
                    Keep(p, r);
                }
                else if (r.RowState == DataRowState.Modified)
                    Keep(kept.Single(p => p.code == (int)r["code"]), r);
            }
            db.SubmitChanges();
            DialogResult = DialogResult.OK;
        }

        private static void Keep(pricelist p, DataRow r)
        {
            p.title = r["title"] as string;
            // An empty price cell becomes 0 and an empty status becomes false; an empty title
            // becomes null.
            p.price = r["price"] as decimal? ?? 0;
            p.status = r["status"] as bool? ?? false;
        }
    }
}
