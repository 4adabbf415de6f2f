/*
 * A dialog built in code for one payroll parameter. The constructor either loads an existing
 * parameter or builds a new one, fills the three text boxes from it, and wires OK to Save. Save is
 * the only place the typed text goes back into the parameter. It hands the parameter's Parent to
 * saveChanges, not the parameter itself, so every parameter needs a Parent before Save runs. For a
 * new parameter the constructor makes that Parent; for a loaded one, Parent is whatever
 * getParameterProperties returned.
 */
using System;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Adds a payroll parameter, or edits the one of the code given: its name, year and month. OK writes it through
    /// its parent's list of children (clsDB_parameter.saveChanges) and closes with DialogResult.OK.
    /// </summary>
    public class parameterFrm : Amin8Form
    {
        private readonly _parameter parameter;
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox txtYear = new TextBox { Dock = DockStyle.Top, MaxLength = 4 };
        private readonly TextBox txtMonth = new TextBox { Dock = DockStyle.Top, MaxLength = 2 };

        public parameterFrm(user pCurrentUser, EnSetrr pESetrr) : this(pCurrentUser, pESetrr, 0) { }

        public parameterFrm(user pCurrentUser, EnSetrr pESetrr, long id) : base(pCurrentUser, pESetrr)
        {
            // An id of 0 means a new parameter. A non-zero id whose lookup gives null also falls
            // through to the new-parameter branch, so the form opens blank instead of failing.
            if (id != 0)
                parameter = clsDB_parameter.getParameterProperties(id, LinqDataBaseDataContext.ConnectionString);
            if (parameter == null)
            {
                parameter = new _parameter();
                // The new parent holds every top-level parameter (ParentID null, ParameterCode 0),
                // so the sibling list goes to saveChanges with the new entry appended.
                parameter.Parent = new _parameter { Childs = clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.All, null, LinqDataBaseDataContext.ConnectionString).FindAll(p => p.ParentID == null && p.ParameterCode == 0) };
                // Save passes only the parent, so the new parameter reaches saveChanges only
                // through this list.
                parameter.Parent.Childs.Add(parameter);
            }
            Text = parameter.ID == 0 ? "پارامتر جدید" : "ویرایش پارامتر";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 150);
            txtName.Text = parameter.ParameterName;
            txtYear.Text = parameter.Year;
            txtMonth.Text = parameter.Month;
            var ok = new Button { Text = "تایید", Dock = DockStyle.Right, Width = 90 };
            var cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Left, Width = 90 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // Docking places the last-added control first, at the outer edge. That is why these
            // are added in reverse: from the top down they show as name label, name box, year,
            // then month, with the button panel at the bottom.
            Controls.Add(txtMonth);
            Controls.Add(new Label { Text = "ماه", Dock = DockStyle.Top });
            Controls.Add(txtYear);
            Controls.Add(new Label { Text = "سال", Dock = DockStyle.Top });
            Controls.Add(txtName);
            Controls.Add(new Label { Text = "نام پارامتر", Dock = DockStyle.Top });
            Controls.Add(buttons);
            // OK has no DialogResult of its own, so the form stays open when validation or saving
            // fails. Cancel closes the form through its DialogResult and needs no handler.
            AcceptButton = ok;
            CancelButton = cancel;
            ok.Click += (s, e) => Save();
        }

        private void Save()
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                UserControls.UCMessageBox.Show("نام پارامتر: مقدار نباید خالی باشد", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }
            parameter.ParameterName = txtName.Text.Trim();
            // A blank year or month is stored as null rather than as an empty string.
            parameter.Year = string.IsNullOrWhiteSpace(txtYear.Text) ? null : txtYear.Text.Trim();
            parameter.Month = string.IsNullOrWhiteSpace(txtMonth.Text) ? null : txtMonth.Text.Trim();
            // On false the form stays open with the edits already written into parameter, and no
            // message is shown here.
            if (clsDB_parameter.saveChanges(parameter.Parent, LinqDataBaseDataContext.ConnectionString))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
