using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__Warehouse.F_SetPriceforWithCurrencyPrice
{
    /// <summary>
    /// Shows a goods item's valuation after its prices were set: each movement with the stock it leaves and that
    /// stock's value (the table the warehouse valuation computes), under the item's code and name.
    /// </summary>
    public class frmShowPrice : Amin8Form
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RightToLeft = RightToLeft.Yes, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        public frmShowPrice(DataTable prices, decimal codeCala, string nameCala, EnSetrr pESetrr, user pCurrentUser)
            : base(pESetrr, pCurrentUser)
        {
            Text = "قیمت کالا: " + codeCala + " - " + nameCala;
            RightToLeft = RightToLeft.Yes;
            Size = new System.Drawing.Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            grid.DataSource = prices;
            // the valuation's columns under their Persian titles
            var titles = new System.Collections.Generic.Dictionary<string, string> { { "Tarikh", "تاریخ" }, { "Anbar_Code", "انبار" }, { "Input", "ورودی" }, { "Output", "خروجی" }, { "Mande", "مانده" }, { "Price", "قیمت" }, { "Mablagh", "مبلغ" } };
            grid.DataBindingComplete += (s, e) => { foreach (DataGridViewColumn c in grid.Columns) if (titles.ContainsKey(c.Name)) c.HeaderText = titles[c.Name]; };
            Controls.Add(grid);
            var close = new Button { Text = "بازگشت", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
