/*
 * Keeps the titles of user reports in tblReportTitle, and each screen opens its own data context
 * for each read or write. frmUserReport creates or renames a title row, and frmDeleteReport reuses
 * its layout but replaces the save with a delete. frmShowReport finds the report's title, then the
 * chart template of the same title, then that template's fields.
 */
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>Makes a user report, or renames the one of the number given: OK saves its name.</summary>
    public class frmUserReport : Amin8Form
    {
        /// <summary>
        /// Protected so that frmDeleteReport can make the box read-only and relabel the button.
        /// </summary>
        protected readonly TextBox txtName = new TextBox { Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes, Name = "txtName" };
        protected readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "قبول", Name = "btnOk" };
        /// <summary>
        /// A number with no title row, such as the default 0, means a new report; Save then
        /// replaces it with the assigned number, which the caller can read after OK.
        /// </summary>
        public int NumReport { get; private set; }

        public frmUserReport(user pCurrentUser, EnSetrr pESetrr, int numReport = 0) : base(pCurrentUser, pESetrr)
        {
            NumReport = numReport;
            Text = "گزارش کاربر";
            Controls.Add(txtName);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            btnOk.Click += (s, e) => Save();
            // Loads the existing name; when the number has no row, the box starts empty.
            using (var db = new LinqDataBaseDataContext())
                txtName.Text = db.GetTable<tblReportTitle>().Where(r => r.NumReport == numReport).Select(r => r.NameReport).FirstOrDefault() ?? "";
        }

        /// <summary>Saves the name (none: refused with a message) and answers OK.</summary>
        protected virtual void Save()
        {
            if (txtName.Text.Trim() == "")
            {
                UserControls.UCMessageBox.Show("نام گزارش را وارد کنید", Text);
                txtName.Focus();
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            {
                var report = db.GetTable<tblReportTitle>().FirstOrDefault(r => r.NumReport == NumReport);
                if (report == null)
                {
                    // The cast to int? makes Max return null on an empty table, so the first
                    // report gets 1; with numbers 1, 2 and 5 already present, the new one gets 6.
                    NumReport = (db.GetTable<tblReportTitle>().Select(r => (int?)r.NumReport).Max() ?? 0) + 1;
                    report = new tblReportTitle { NumReport = NumReport };
                    db.GetTable<tblReportTitle>().InsertOnSubmit(report);
                }
                report.NameReport = txtName.Text.Trim();
                db.SubmitChanges();
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Deletes the user report of the number given once OK is pressed.</summary>
    public class frmDeleteReport : frmUserReport
    {
        public frmDeleteReport(user pCurrentUser, EnSetrr pESetrr, int numReport) : base(pCurrentUser, pESetrr, numReport)
        {
            Text = "حذف گزارش";
            txtName.ReadOnly = true;
            btnOk.Text = "حذف";
        }

        /// <summary>
        /// Replaces the base save, so OK deletes without the empty-name check; when no row has the
        /// number, nothing is deleted but the answer is still OK.
        /// </summary>
        protected override void Save()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<tblReportTitle>().DeleteAllOnSubmit(db.GetTable<tblReportTitle>().Where(r => r.NumReport == NumReport));
                db.SubmitChanges();
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Shows the user report of the number given under its name: the columns the column designer picked for the design of that name, in their order.</summary>
    public class frmShowReport : Amin8Form
    {
        /// <summary>
        /// AutoGenerateColumns is off, so only the two columns added in the constructor appear.
        /// </summary>
        protected readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, RightToLeft = RightToLeft.Yes, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Name = "grid" };

        public frmShowReport(user pCurrentUser, EnSetrr pESetrr, int numReport) : base(pCurrentUser, pESetrr)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Sort", DataPropertyName = "Sort", HeaderText = "ترتیب" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Title", DataPropertyName = "Title", HeaderText = "ستون" });
            Controls.Add(grid);
            using (var db = new LinqDataBaseDataContext())
            {
                Text = db.GetTable<tblReportTitle>().Where(r => r.NumReport == numReport).Select(r => r.NameReport).FirstOrDefault() ?? "";
                // The template is matched by the report's name; when none matches, FirstOrDefault
                // gives 0, and the grid lists the fields whose template ID is 0.
                int design = db.tblchktemplates.Where(t => t.Title == Text).Select(t => t.TblChkTemplateId).FirstOrDefault();
                grid.DataSource = db.GetTable<tblChartField>().Where(f => f.ChkTemplate_ID == design).OrderBy(f => f.Sort).ToList();
            }
        }
    }

    /// <summary>Shows the program's own report of the name given.</summary>
    public class frmReportSelect : Amin8Form
    {
        public frmReportSelect(string nameReport, user pCurrentUser, EnSetrr pESetrr) : base(pCurrentUser, pESetrr)
        {
            // Only the window title is set from the name given.
            Text = nameReport;
        }
    }
}
