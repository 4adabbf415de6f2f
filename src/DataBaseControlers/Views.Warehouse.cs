using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>
    /// A goods movement of the detailed stock report: the goods item, the quantity that came in or went out, its
    /// effect on the stock and the stock after it, with the goods' unit cost and sale price.
    /// </summary>
    public partial class clsViewMojoudiAdvanceBRiz
    {
        public int Radif { get; set; }
        public string date { get; set; }
        public string Factor { get; set; }
        public string Name { get; set; }
        public string Barcode { get; set; }
        public string Code_KF { get; set; }
        public int Code_Cala { get; set; }
        public int Code_KKK { get; set; }
        public string ID_Level1 { get; set; }
        public string ID_Level2 { get; set; }
        public string ID_Level3 { get; set; }
        public float Tedad { get; set; }
        public float Cost { get; set; }
        public float Price { get; set; }
        public float Vo_kh { get; set; }
        public float Amat { get; set; }
        public float Tasir { get; set; }
        public float PriceKol { get; set; }
        public float MPrice { get; set; }
        public float MAllPrice { get; set; }
        public float CurTedad { get; set; }
        public float Vaztedad { get; set; }
        public float Vazprice { get; set; }
        public float Vaztotalprice { get; set; }
        public float KouTedad { get; set; }
        public float Kouprice { get; set; }
        public float Koutotalprice { get; set; }

        /// <summary>
        /// The movements (dbo.Mojoudi) up to the date (all when empty) of the goods group, goods item and warehouse
        /// (0: every one), per goods item in date order, numbered from 1: the quantity moved (Tedad), in (1) or out
        /// (-1) (Vo_kh), its effect (Tasir) and the stock after it (CurTedad); valued at the goods' first unit price
        /// (Cost, MPrice) and sale price (Price). The movements carry no invoice, serial or level, and the mode
        /// does not narrow them. forEdit: whether the list takes edits.
        /// </summary>
        public Fennotro8BindingList<clsViewMojoudiAdvanceBRiz> GetValues(bool forEdit, int codeGorouhKala, int codeKala, int codeAnbar, string taTarikh, int mode)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var moves = db.Mojoudis.Where(m => (codeGorouhKala == 0 || m.Id_Gorouh == codeGorouhKala) && (codeKala == 0 || m.Code_Kala == codeKala)
                    && (codeAnbar == 0 || m.Anbar_Code == codeAnbar)).ToList()
                    .Where(m => string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(m.Tarikh, taTarikh) <= 0)
                    .OrderBy(m => m.Code_Kala).ThenBy(m => m.Tarikh).ThenBy(m => m.Id_Mojoudi);
                var kalas = db.Kalas.ToList().ToDictionary(k => k.idKala);
                var rows = new List<clsViewMojoudiAdvanceBRiz>();
                decimal stock = 0;
                int lastKala = int.MinValue;
                foreach (var m in moves)
                {
                    if (m.Code_Kala != lastKala)
                        stock = 0;
                    lastKala = m.Code_Kala;
                    Kala kala;
                    kalas.TryGetValue(m.Code_Kala, out kala);
                    decimal effect = m.Input - m.Output, cost = kala == null ? 0 : kala.FiAvalieye;
                    stock += effect;
                    rows.Add(new clsViewMojoudiAdvanceBRiz
                    {
                        Radif = rows.Count + 1,
                        date = m.Tarikh,
                        Name = kala == null ? "" : kala.NameKala,
                        Name_Cala = kala == null ? "" : kala.NameKala,
                        Barcode = kala == null ? "" : kala.Barcod,
                        Code_Cala = m.Code_Kala,
                        Tedad = (float)(m.Input + m.Output),
                        Vo_kh = effect >= 0 ? 1 : -1,
                        Tasir = (float)effect,
                        Cost = (float)cost,
                        Price = kala == null ? 0 : (float)kala.PriceForush,
                        PriceKol = (float)((m.Input + m.Output) * cost),
                        CurTedad = (float)stock,
                        MPrice = (float)cost,
                        MAllPrice = (float)(stock * cost),
                    });
                }
                return new Fennotro8BindingList<clsViewMojoudiAdvanceBRiz>(rows) { AllowNew = forEdit, AllowEdit = forEdit, AllowRemove = forEdit };
            }
        }
    }
}
