using System.Data;
using System.Linq;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>
    /// Warehouse utilities for one user: the valuation (arzyabi) of a goods item, that the price screens
    /// show after they set the item's prices.
    /// </summary>
    public class clsUtAnbar
    {
        private readonly user CurrentUser;
        private readonly EnSetrr ESetrr;

        public clsUtAnbar(user pCurrentUser, EnSetrr pESetrr)
        {
            CurrentUser = pCurrentUser;
            ESetrr = pESetrr;
        }

        /// <summary>The valuation that BarnamehForArzyabFromCala computed last; null before it runs.</summary>
        public DataTable ArzyabiDT { get; private set; }

        /// <summary>
        /// Values the goods item's movements: each warehouse movement in date order, with the stock it leaves
        /// and that stock at the item's price.
        /// </summary>
        public void BarnamehForArzyabFromCala(decimal codeCala)
        {
            var dt = new DataTable("Arzyabi");
            dt.Columns.Add("Tarikh", typeof(string));
            dt.Columns.Add("Anbar_Code", typeof(int));
            dt.Columns.Add("Input", typeof(decimal));
            dt.Columns.Add("Output", typeof(decimal));
            dt.Columns.Add("Mande", typeof(decimal));
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("Mablagh", typeof(decimal));
            using (var db = new LinqDataBaseDataContext())
            {
                int code = (int)codeCala;
                decimal price = db.Kalas.Where(k => k.idKala == code).Select(k => k.PriceForush).FirstOrDefault();
                decimal mande = 0;
                foreach (var m in db.Mojoudis.Where(m => m.Code_Kala == code).OrderBy(m => m.Tarikh).ThenBy(m => m.Id_Mojoudi))
                {
                    mande += m.Input - m.Output;
                    dt.Rows.Add(m.Tarikh, m.Anbar_Code, m.Input, m.Output, mande, price, mande * price);
                }
            }
            ArzyabiDT = dt;
        }
    }
}
