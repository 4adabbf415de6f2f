using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    /// <summary>The parties of the tax invoice header in hand: the seller, the buyer and the bill it is sent in.</summary>
    public class CtlFactorGovTaxeAddressInformation : UserControl
    {
        private readonly Label parties = new Label { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
        private clsViewFactorHeaderGovTaxe currentItem;

        public CtlFactorGovTaxeAddressInformation()
        {
            Height = 24;
            Controls.Add(parties);
        }

        public clsViewFactorHeaderGovTaxe CurrentItem
        {
            get { return currentItem; }
            set
            {
                currentItem = value;
                parties.Text = value == null ? "" : string.Join("  |  ", new[] { value.SELLERNAME, value.VENDORNAME1, value.GOV }.Where(t => !string.IsNullOrEmpty(t)));
            }
        }
    }

    /// <summary>The invoices of a tax header's bill (the headers whose bill is its bill, or the header alone), read from
    /// the invoice headers.</summary>
    public class clsViewListsFactorGov : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes };

        public clsViewListsFactorGov(clsViewFactorHeaderGovTaxe header)
        {
            Text = "فاکتورهای صورتحساب " + header.codefactor;
            RightToLeft = RightToLeft.Yes;
            Size = new System.Drawing.Size(640, 360);
            Controls.Add(grid);
            int bill = header.BillingID ?? header.ID;
            using (var db = new LinqDataBaseDataContext())
                grid.DataSource = db.headerfactor.Where(h => h.TaxBillParentID == bill || h.ID == header.ID).OrderBy(h => h.ID).ToList()
                    .Select(h => new { h.ID, h.Factor, h.FactorType, h.Tarikh, h.NameTarafHesab, h.Mablagh }).ToList();
        }
    }
}
