/*
 * Reads and writes Personel rows and personalmonths rows through a LinqDataBaseDataContext that
 * each step opens and disposes on its own. The entry screen looks up its ID once when built, to
 * fill the boxes, and again on save, where it either updates that row or inserts a new one. The
 * balance screen builds a parameter-name table in memory and joins it to the employee's rows for
 * display.
 */
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The employee screens the daily-function settings open: an employee's entry (add or edit), and their balance of
    // parameters.

    /// <summary>Adds an employee, or edits the one of the ID: code, name and family name.</summary>
    public class frmSearchShakhs : Amin8Form
    {
        /// <summary>
        /// The ID used both to fill the boxes and to pick the row to update; when no Personel has
        /// it, the boxes stay empty and saving inserts a new row.
        /// </summary>
        private readonly int id;
        private readonly TextBox txtCode = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox txtFamily = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnOk = new Button { Text = "ثبت", Dock = DockStyle.Bottom };

        /// <summary>Who opened the screen: ConstStr.TXT_Add or ConstStr.TXT_Edit.</summary>
        public string whoIsCalling { get; set; }

        /// <summary>
        /// Passes an ID of 0, so the screen works as an add screen unless a Personel row has that
        /// ID.
        /// </summary>
        public frmSearchShakhs(user pCurrentUser, EnSetrr pESetrr) : this(pCurrentUser, pESetrr, 0)
        {
        }

        public frmSearchShakhs(user pCurrentUser, EnSetrr pESetrr, int id) : base(pESetrr, pCurrentUser)
        {
            this.id = id;
            Text = "کارمند";
            RightToLeft = RightToLeft.Yes;
            Width = 320;
            Height = 180;
            // Top-docked boxes are added in reverse, because the last control added is docked
            // first, so the screen shows code, name and family from the top.
            Controls.Add(txtFamily);
            Controls.Add(txtName);
            Controls.Add(txtCode);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            btnOk.Click += (s, e) => DoSave();
            using (var db = new LinqDataBaseDataContext())
            {
                var person = db.Personels.FirstOrDefault(p => p.ID == id);
                if (person != null)
                {
                    txtCode.Text = person.CodeKar;
                    txtName.Text = person.Name;
                    txtFamily.Text = person.Family;
                }
            }
        }

        /// <summary>Saves the employee; a code is required.</summary>
        public void DoSave()
        {
            // Only the code is required; text of only spaces counts as empty, while name and
            // family may be left blank.
            if (txtCode.Text.Trim() == "")
            {
                MsgBox.ShowError("کد کارمند وارد نشده است");
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // The row is looked up again in a new context, because the one used when loading
                // was already disposed.
                var person = db.Personels.FirstOrDefault(p => p.ID == id);
                if (person == null)
                    db.Personels.InsertOnSubmit(person = new Personel());
                person.CodeKar = txtCode.Text.Trim();
                person.Name = txtName.Text.Trim();
                person.Family = txtFamily.Text.Trim();
                db.SubmitChanges();
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>The parameters an employee has been given, by kind, year and month.</summary>
    public class frm_Movajodi : Amin8Form
    {
        public frm_Movajodi(user pCurrentUser, EnSetrr pESetrr, int personalId) : base(pESetrr, pCurrentUser)
        {
            Text = "موجودی";
            RightToLeft = RightToLeft.Yes;
            Width = 480;
            Height = 300;
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes };
            Controls.Add(grid);
            using (var db = new LinqDataBaseDataContext())
            {
                // The names are read into memory first, so the lookup below runs on the client and
                // is not translated into SQL.
                var names = db.GetTable<_parameter>().ToList().ToDictionary(p => p.ID, p => p.ParameterName);
                // The rows are listed before the projection, so the dictionary can be used; a
                // parameter ID with no name shows an empty cell, and the anonymous type's property
                // names become the column headers.
                grid.DataSource = db.personalmonths.Where(p => p.PersonalId == personalId && p.Code >= 6).OrderBy(p => p.Code).ToList()
                    .Select(p => new { نوع = p.Code, سال = p.Year, ماه = p.Month, پارامتر = names.ContainsKey(p.ParameterId) ? names[p.ParameterId] : "" }).ToList();
            }
        }
    }
}
