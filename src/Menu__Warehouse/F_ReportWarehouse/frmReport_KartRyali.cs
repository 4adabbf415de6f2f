/*
 * Shows a read-only grid of warehouse movements, filtered and sorted by date in the database and
 * then trimmed to date, item code, input and output.
 */
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__Warehouse.F_ReportWarehouse
{
    /// <summary>The item value card's detail: the goods' movements (date, in, out) in the warehouse, one a row.</summary>
    public class frmReport_KartRyali : Amin8Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public frmReport_KartRyali(int codeCala, string nameCala, int codeKala2, string nameKala2, int codeAnbar, string nameAnbar, user pCurrentUser, EnSetrr ESetrr)
        {
            this.CurrentUsers = pCurrentUser;
            this.ESetrr = ESetrr;
            Text = nameCala + " / " + nameAnbar;
            RightToLeft = RightToLeft.Yes;
            Controls.Add(grid);
            // An item code of -20 becomes 0, and 0 for the item or the warehouse drops that
            // filter; for example, -20 with warehouse 3 lists every item in warehouse 3.
            int code = codeCala == -20 ? 0 : codeCala;
            // The first ToList runs the query before the context is disposed, so the projection
            // and the grid work only on rows already loaded.
            using (var db = new LinqDataBaseDataContext())
                grid.DataSource = db.Mojoudis.Where(m => (code == 0 || m.Code_Kala == code) && (codeAnbar == 0 || m.Anbar_Code == codeAnbar))
                    .OrderBy(m => m.Tarikh).ToList()
                    .Select(m => new { m.Tarikh, m.Code_Kala, m.Input, m.Output }).ToList();
        }
    }
}
