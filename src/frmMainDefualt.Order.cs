using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // Order payment (sabt-e sefaresh): the order is picked among those not yet settled, then paid in its payment screen.
    public partial class frmMainDefualt
    {
        /// <summary>
        /// The orders not yet settled (account, its title and the payable total) to pick one of; the picked order's payment
        /// screen then opens as a dialog. Returns null: nothing more opens in the main window.
        /// </summary>
        static Form OrderPayment()
        {
            long codeHesab;
            using (var pick = new Amin8Form(EnSetrr.Browse, Program.User) { Name = "frmPickOrder", Text = "سفارش های تسویه نشده", Width = 500, Height = 400 })
            {
                var grid = new DataGridView { Name = "grdOrders", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
                using (var db = new LinqDataBaseDataContext())
                    grid.DataSource = (from f in db.FactorRequests
                                       where !f.Tasvieh
                                       join h in db.GetTable<hesab>() on f.CodeHesab equals h.code into titles
                                       from h in titles.DefaultIfEmpty()
                                       orderby f.CodeHesab
                                       select new { کد_حساب = f.CodeHesab, نام_حساب = h == null ? "" : h.title, مبلغ = f.kol_price }).ToList();
                grid.DataBindingComplete += (s, e) => grid.Columns[2].DefaultCellStyle.Format = "#,0";
                var ok = new UserControls.UCButton { Name = "btnOK", Text = "پرداخت", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                pick.Controls.Add(grid);
                pick.Controls.Add(ok);
                pick.AcceptButton = ok;
                if (pick.ShowDialog() != DialogResult.OK || grid.CurrentRow == null)
                    return null;
                codeHesab = (long)grid.CurrentRow.Cells[0].Value;
            }
            var order = new clsDBFactor(LinqDataBaseDataContext.ConnectionString, Program.User).GetOrder(codeHesab);
            using (var payment = new frmSaveOrderHesabFactor(EnSetrr.New, Program.User, order, codeHesab))
                payment.ShowDialog();
            return null;
        }
    }
}
