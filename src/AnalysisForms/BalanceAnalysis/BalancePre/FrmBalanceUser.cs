using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Balance;

namespace Elsanex.AnalysisForms.BalanceAnalysis.BalancePre
{
    /// <summary>The drawer of a scale just kept, handed over by its number: its number, name, address, booth and price kind.</summary>
    public class FrmBalanceUser : Form
    {
        private readonly DataGridView grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes };
        private long transActionID;

        public FrmBalanceUser()
        {
            Text = "کشوی ترازو";
            RightToLeft = RightToLeft.Yes;
            Controls.Add(grid);
        }

        /// <summary>The number of the drawer shown; set, the drawer is read again.</summary>
        public long LoadBalanceUserTransActionID
        {
            get { return transActionID; }
            set
            {
                transActionID = value;
                using (var db = new LinqDataBaseDataContext())
                    grid.DataSource = db.GetTable<balancedrawer>().Where(d => d.ID == value).ToList();
            }
        }
    }
}
