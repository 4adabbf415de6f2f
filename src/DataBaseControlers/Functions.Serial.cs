using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers
{
    // Warehouse: the stone serials in stock.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// The stone serials in stock: the goods movements (dbo.Mojoudi) that carry a serial, per goods item, warehouse and
        /// serial, where more came in than went out; each with its tracking code and size (length, thickness, width, as its
        /// first movement gives them) and its area: the pieces left times length times width. A group or warehouse of 0 and
        /// an empty goods name, serial or tracking code leave every one in; the texts are looked for within. In the order of goods,
        /// warehouse and serial, numbered from 1.
        /// </summary>
        public List<clsViewMojoudiSeriallSang> MojoudiSeriallSang(int codeGorouhKala, string nameKala, string seri, string codeRahgiri, int codeAnbar)
        {
            var kalas = Kalas.ToList().ToDictionary(k => k.idKala);
            var stores = GetTable<store>().ToList().ToDictionary(s => s.Code, s => s.Name);
            var rows = Mojoudis.Where(m => m.Serial != null && m.Serial != "" && (codeGorouhKala == 0 || m.Id_Gorouh == codeGorouhKala)
                && (codeAnbar == 0 || m.Anbar_Code == codeAnbar)).ToList()
                .GroupBy(m => new { m.Code_Kala, m.Anbar_Code, m.Serial })
                .Where(g => g.Sum(m => m.Input - m.Output) > 0)
                .OrderBy(g => g.Key.Code_Kala).ThenBy(g => g.Key.Anbar_Code).ThenBy(g => g.Key.Serial)
                .Select(g =>
                {
                    var first = g.OrderBy(m => m.Id_Mojoudi).First();
                    decimal left = g.Sum(m => m.Input - m.Output);
                    kalas.TryGetValue(g.Key.Code_Kala, out var kala);
                    return new clsViewMojoudiSeriallSang
                    {
                        code_cala = g.Key.Code_Kala,
                        name_kala = kala == null ? "" : kala.NameKala,
                        GroupID = first.Id_Gorouh,
                        NameAnbar = stores.TryGetValue(g.Key.Anbar_Code, out var store) ? store : "",
                        Seri = g.Key.Serial,
                        Rahgiri = first.Rahgiri ?? "",
                        Tul = first.Tul,
                        Gotr = first.Gotr,
                        Arzz = first.Arzz,
                        Masahat = left * first.Tul * first.Arzz,
                    };
                })
                .Where(r => Within(r.name_kala, nameKala) && Within(r.Seri, seri) && Within(r.Rahgiri, codeRahgiri))
                .ToList();
            for (int i = 0; i < rows.Count; i++)
                rows[i].Radif = i + 1;
            return rows;
        }

        private static bool Within(string value, string part)
        {
            return string.IsNullOrEmpty(part) || (value ?? "").Contains(part);
        }
    }
}
