using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>How a list of records is opened: to choose records from it.</summary>
    public enum eMode
    {
        Choose
    }

    /// <summary>
    /// The templates to choose from (dbo.tblchktemplate): the user ticks templates and accepts; their IDs join the
    /// caller's list.
    /// </summary>
    public class BrowseTemplate2 : Amin8Form
    {
        private readonly List<int> chosen;
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, Name = "grid" };
        private readonly Button btnOk = new Button { Text = "قبول", Dock = DockStyle.Bottom, Name = "btnOk" };

        public BrowseTemplate2(user currentUser, EnSetrr setrr, string mode, string kind, eMode openMode, List<int> chosen)
        {
            CurrentUser = currentUser;
            ESetrr = setrr;
            this.chosen = chosen;
            Text = "الگوها";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Check", HeaderText = "انتخاب", Width = 50 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "ID", HeaderText = "کد", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Title", HeaderText = "عنوان", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            using (var db = new LinqDataBaseDataContext())
                foreach (tblchktemplate template in db.tblchktemplates.OrderBy(t => t.TblChkTemplateId))
                    grid.Rows.Add(chosen.Contains(template.TblChkTemplateId), template.TblChkTemplateId, template.Title);
            btnOk.Click += (s, e) => DoEnter();
            Controls.Add(grid);
            Controls.Add(btnOk);
        }

        /// <summary>Adds the ticked templates to the caller's list, once each, and closes.</summary>
        public void DoEnter()
        {
            grid.EndEdit();
            foreach (DataGridViewRow row in grid.Rows)
                if (Equals(row.Cells["Check"].Value, true) && !chosen.Contains((int)row.Cells["ID"].Value))
                    chosen.Add((int)row.Cells["ID"].Value);
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// The program's users to choose one from (dbo.user); opened as a dialog over its owner when asked, it keeps the
    /// ID of the user chosen (null when none is).
    /// </summary>
    public class BrowseUser : Amin8Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Name = "grid" };

        public BrowseUser(Form owner, bool showDialog, Orders order, EnSetrr setrr, user currentUser, string table, string filter)
        {
            CurrentUser = currentUser;
            ESetrr = setrr;
            Text = "کاربران";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "ID", HeaderText = "کد" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "UserName", HeaderText = "نام کاربری" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "FullName", HeaderText = "نام", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            using (var db = new LinqDataBaseDataContext())
                foreach (user u in db.user.OrderBy(u => u.ID))
                    grid.Rows.Add(u.ID, u.user_name, u.fullname);
            grid.CellDoubleClick += (s, e) => DoEnter();
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; DoEnter(); } };
            Controls.Add(grid);
            if (showDialog)
                ShowDialog(owner);
        }

        /// <summary>The ID of the user chosen.</summary>
        public object SelectedId { get; private set; }

        /// <summary>Takes the current row's user and closes.</summary>
        public void DoEnter()
        {
            if (grid.CurrentRow != null)
                SelectedId = grid.CurrentRow.Cells["ID"].Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
