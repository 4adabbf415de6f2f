using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>Picks a payroll code (a payroll parameter) for the payroll voucher settings: its code is the first
    /// part, the others are 0.</summary>
    public class frmItemInfo : Amin8Form
    {
        protected readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RightToLeft = RightToLeft.Yes, Name = "grid" };

        public frmItemInfo(user pCurrentUser, EnSetrr pESetrr) : base(pCurrentUser, pESetrr)
        {
            Text = "انتخاب کد حقوقی";
            Controls.Add(grid);
            grid.CellDoubleClick += (s, e) => Choose();
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Choose(); } };
            grid.DataSource = Rows();
        }

        protected virtual object Rows()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<_parameter>().OrderBy(p => p.ParameterCode).Select(p => new { Code = (long)p.ParameterCode, Name = p.ParameterName }).ToList();
        }

        /// <summary>The current row's code becomes the chosen code and the dialog answers OK.</summary>
        public void Choose()
        {
            if (grid.CurrentRow == null)
                return;
            CodeHoghoghKol = System.Convert.ToInt64(grid.CurrentRow.Cells["Code"].Value);
            DialogResult = DialogResult.OK;
        }

        public long CodeHoghoghKol { get; set; }
        public long CodeHoghoghMoeen { get; set; }
        public long CodeHoghoghTafzili { get; set; }
        public long CodeHoghoghTafziliAlk { get; set; }
    }

    /// <summary>Picks an accounting code (an account) for the payroll voucher settings.</summary>
    public class frmItemInfoHesabdari : frmItemInfo
    {
        public frmItemInfoHesabdari(user pCurrentUser, EnSetrr pESetrr) : base(pCurrentUser, pESetrr)
        {
            Text = "انتخاب کد حسابداری";
        }

        protected override object Rows()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<hesab>().OrderBy(h => h.code).ToList().Select(h => new { Code = (long)h.code, Name = h.title }).ToList();
        }
    }
}
