/*
 * Adds or renames a group, keyed by its numeric code. The constructor proposes the next free code,
 * and Save checks the code and the name. Save then passes them to the virtual SaveGroup inside a
 * new context, submits the changes and closes the form. The base SaveGroup refuses a code already
 * in use, queues the insert and adds a matching row to the list's grid. Edit_Group reuses this
 * form with the code read-only, and its SaveGroup renames the existing group instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Enters a new group (code and name) from the groups list; the group saved joins the list's grid.
    /// </summary>
    public class Add_Group : Amin8Form
    {
        protected readonly Amin8TextBox txtCode = new Amin8TextBox { Name = "txtCode", Dock = DockStyle.Top };
        protected readonly Amin8TextBox txtName = new Amin8TextBox { Name = "txtName", Dock = DockStyle.Top };
        protected readonly UserControls.UCButton btnSave = new UserControls.UCButton { Name = "btnSave", Text = "ثبت", Dock = DockStyle.Top };
        private readonly NewAmin8DataGridView grid;

        public Add_Group(user pCurrentUser, EnSetrr pESetrr, NewAmin8DataGridView grid) : base(pCurrentUser, pESetrr)
        {
            this.grid = grid;
            Name = "Add_Group";
            Text = "گروه جدید";
            RightToLeft = RightToLeft.Yes;
            Controls.Add(btnSave);
            Controls.Add(txtName);
            Controls.Add(new UserControls.UCLabel { Text = "نام گروه", Dock = DockStyle.Top });
            Controls.Add(txtCode);
            Controls.Add(new UserControls.UCLabel { Text = "کد گروه", Dock = DockStyle.Top });
            btnSave.Click += (s, e) => Save();
            DefineKeyDown(Keys.Escape, Close);
            // The proposed code is the highest existing code plus one. For example, codes 3 and 7
            // give "8". An empty table makes Max return null, which becomes 0, so the first code
            // is "1".
            using (var db = new LinqDataBaseDataContext())
                txtCode.Text = ((db.clsGroup.Select(g => (int?)g.codeGroup).Max() ?? 0) + 1).ToString();
        }

        /// <summary>Checks the code and name and saves the group; false, with the reason shown, when they are refused.</summary>
        public bool Save()
        {
            int code;
            // Text such as "0", "-5" or "abc" is refused; surrounding spaces are trimmed before
            // parsing.
            if (!int.TryParse(txtCode.Text.Trim(), out code) || code <= 0)
                return Refuse(txtCode, "کد گروه را درست وارد کنید");
            if (txtName.Text.Trim() == "")
                return Refuse(txtName, "نام گروه را وارد کنید");
            using (var db = new LinqDataBaseDataContext())
            {
                // A false from SaveGroup has already shown its message, so nothing is submitted
                // and the form stays open for correction.
                if (!SaveGroup(db, code, txtName.Text.Trim()))
                    return false;
                db.SubmitChanges();
            }
            Close();
            return true;
        }

        /// <summary>
        /// It always returns false, so callers can return its result directly.
        /// </summary>
        protected bool Refuse(Control box, string message)
        {
            UserControls.UCMessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            box.Focus();
            return false;
        }

        protected virtual bool SaveGroup(LinqDataBaseDataContext db, int code, string name)
        {
            if (db.clsGroup.Any(g => g.codeGroup == code))
                return Refuse(txtCode, "این کد گروه قبلا ثبت شده است");
            db.clsGroup.InsertOnSubmit(new clsGroup { codeGroup = code, NameGroup = name });
            // Edit_Group passes a null grid, so the grid gets a row only when a new group is
            // added.
            if (grid != null && grid.BindingSource != null)
                grid.BindingSource.Add(new clsViewGroup { codeGroup = code, NameGroup = name });
            return true;
        }
    }

    /// <summary>Edits the name of a group of the groups list; the list's row shows the new name.</summary>
    public class Edit_Group : Add_Group
    {
        private readonly clsViewGroup group;

        public Edit_Group(clsViewGroup group, user pCurrentUser, EnSetrr pESetrr) : base(pCurrentUser, pESetrr, null)
        {
            this.group = group;
            Name = "Edit_Group";
            Text = "ویرایش گروه";
            txtCode.Text = group.codeGroup.ToString();
            txtCode.ReadOnly = true;
            txtName.Text = group.NameGroup;
        }

        protected override bool SaveGroup(LinqDataBaseDataContext db, int code, string name)
        {
            // The lookup uses the edited group's own code, not the parsed code. Single throws if
            // no row, or more than one row, has that code.
            db.clsGroup.Single(g => g.codeGroup == group.codeGroup).NameGroup = name;
            // The rename is submitted here, so the SubmitChanges in Save finds nothing pending.
            db.SubmitChanges();
            // a row the list read stays unchanged for its context (its view takes no update): it reads the new name back
            if (LinqDataBaseDataContext.CurrentContext.clsViewGroup.GetOriginalEntityState(group) != null)
                LinqDataBaseDataContext.CurrentContext.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, group);
            else
                group.NameGroup = name;
            return true;
        }
    }
}
