using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseControlers
{
    /// <summary>A goods item's first (purchase) unit price and its price by the costing pattern, that stock is valued at.</summary>
    public partial class Kala
    {
        [System.Data.Linq.Mapping.Column] public decimal FiAvalieye { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal CostPattern { get; set; }
    }

    /// <summary>A goods item with its stock on hand (inputs less outputs of dbo.Mojoudi) and its unit prices.</summary>
    public class TgoodsRow
    {
        public int idKala { get; set; }
        public string Guid_Kala { get; set; }
        public decimal Mojoodi { get; set; }
        public decimal FiAvalieye { get; set; }
        public decimal CostPattern { get; set; }
    }

    /// <summary>The goods and their stock.</summary>
    public class Tgoods
    {
        /// <summary>
        /// Every goods item (typeGood 1: goods kept one by one, which all goods here are) with its stock up to the date
        /// (yyyy/MM/dd; all movements when null) in the warehouse (0: every warehouse).
        /// </summary>
        public List<TgoodsRow> ToList(int typeGood, string tarikh = null, int codeAnbar = 0)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var moves = db.Mojoudis.Where(m => codeAnbar == 0 || m.Anbar_Code == codeAnbar).ToList()
                    .Where(m => tarikh == null || string.CompareOrdinal(m.Tarikh, tarikh) <= 0)
                    .GroupBy(m => m.Code_Kala).ToDictionary(g => g.Key, g => g.Sum(m => m.Input - m.Output));
                return db.GetTable<Kala>().ToList().Select(k => new TgoodsRow
                {
                    idKala = k.idKala,
                    Guid_Kala = k.idKala.ToString(),
                    Mojoodi = moves.TryGetValue(k.idKala, out var qty) ? qty : 0,
                    FiAvalieye = k.FiAvalieye,
                    CostPattern = k.CostPattern,
                }).ToList();
            }
        }
    }

    public partial class clsMojoodySetrresh
    {
        /// <summary>
        /// The value of the stock on hand at the date (each goods item's stock at its first unit price), written into
        /// the box; the list (when one is given) gets a row a goods item. Stock is kept a goods item, not a serial
        /// (withSerial), and the level is not kept with it.
        /// </summary>
        public static decimal sGetMojodisetrresht_Advance(bool withSerial, string tarikh, Elsanex.Amin8TextBox box, List<clsViewMojoudiAdvance> list,
            Tgoods goods = null, object level = null, int codeAnbar = 0, bool onlyPositive = false)
        {
            var rows = (goods ?? new Tgoods()).ToList(1, tarikh, codeAnbar).Where(r => !onlyPositive || r.Mojoodi > 0).ToList();
            decimal value = rows.Sum(r => r.Mojoodi * r.FiAvalieye);
            box.IntText = value;
            if (list != null)
            {
                list.Clear();
                list.AddRange(rows.Select(r => new clsViewMojoudiAdvance { Guid_Kala = r.Guid_Kala }));
            }
            return value;
        }
    }

    public partial class mReSize
    {
        /// <summary>Lays the control out again, with the controls on it when asked, after its size changed.</summary>
        public void reSizeControl(Control control, bool withChildren)
        {
            if (withChildren)
                foreach (Control child in control.Controls)
                    reSizeControl(child, true);
            control.PerformLayout();
        }
    }
}
