using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>
    /// Stock on hand of goods per warehouse as of a date: the movements (dbo.Mojoudi) into and out of each
    /// warehouse up to that date, summed. A selection (warehouse, goods, group, dates, condition) is what the
    /// parameter screens hand to the stock reports.
    /// </summary>
    public class clsMojodi
    {
        private Form comMojodi;

        public clsMojodi() { }

        public clsMojodi(int condition, int codeAnbar, int codeGorouhKala, int codeUser, int codeKala, string azTarikh, string darTarikh,
            int userEnum, long codeHesab, string taTarikh, string darTarikhLastPrice, int level1, int level2, int level3, string exp)
        {
            Condition = condition;
            CodeAnbar = codeAnbar;
            CodeGorouhKala = codeGorouhKala;
            CodeUser = codeUser;
            CodeKala = codeKala;
            AzTarikh = azTarikh;
            CodeHesab = codeHesab;
            TaTarikh = taTarikh;
        }

        /// <summary>0 all stock, 1 negative stock, 2 positive stock, 3 zero stock.</summary>
        public int Condition { get; set; }
        /// <summary>0: every warehouse.</summary>
        public int CodeAnbar { get; set; }
        public int CodeGorouhKala { get; set; }
        public int CodeUser { get; set; }
        /// <summary>0: all goods.</summary>
        public int CodeKala { get; set; }
        public string AzTarikh { get; set; }
        public long CodeHesab { get; set; }
        /// <summary>The Shamsi date (yyyy/MM/dd) the stock is taken at; empty: every movement.</summary>
        public string TaTarikh { get; set; }

        /// <summary>The window that shows this selection's stock (SetDataGridView opens it anew).</summary>
        public Form Com_Mojodi
        {
            get { return comMojodi ?? (comMojodi = new Form()); }
        }

        /// <summary>This selection's stock rows, kept by Condition.</summary>
        public List<viewMojodi> GetMojodi()
        {
            var rows = Stock(CodeKala, CodeAnbar, CodeGorouhKala, TaTarikh);
            switch (Condition)
            {
                case 1: return rows.Where(r => r.Tedad < 0).ToList();
                case 2: return rows.Where(r => r.Tedad > 0).ToList();
                case 3: return rows.Where(r => r.Tedad == 0).ToList();
                default: return rows;
            }
        }

        /// <summary>Shows this selection's stock in a grid, in a new window.</summary>
        public void SetDataGridView()
        {
            comMojodi = new Form { Text = "موجودی کالا", RightToLeft = RightToLeft.Yes, RightToLeftLayout = true, Width = 800, Height = 500 };
            comMojodi.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = GetMojodi() });
            comMojodi.Show();
        }

        /// <summary>The stock of one goods in each warehouse (codeAnbar 0: every warehouse) at a date; withZero keeps warehouses whose stock is nil.</summary>
        public static List<viewMojodi> GetMojoudiKalaDarAnbarha(int codeKala, bool withZero, int codeAnbar, user pUser, DateTime date)
        {
            return Stock(codeKala, codeAnbar, 0, date.ToPersianShortDate()).Where(r => withZero || r.Tedad != 0).ToList();
        }

        public static List<viewMojodi> GetDtUnionformMojodiSubForUser(user pUser, bool withZero, int codeAnbar, DateTime date, int codeKala)
        {
            return GetMojoudiKalaDarAnbarha(codeKala, withZero, codeAnbar, pUser, date);
        }

        public static List<viewMojodi> GetDtUnionformMojodiSubForAdmin(user pUser, bool withZero, int codeAnbar, DateTime date, int codeKala)
        {
            return GetMojoudiKalaDarAnbarha(codeKala, withZero, codeAnbar, pUser, date);
        }

        /// <summary>The name of a goods' level (1 to 3) among the floating levels; empty when it has none.</summary>
        public static string GetLevelName(int codeKala, int level, user pUser)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var v = db.ViewLevelAfloats.FirstOrDefault(x => x.code == codeKala);
                if (v == null)
                    return "";
                return (level == 1 ? v.Level1 : level == 2 ? v.Level2 : v.Level3) ?? "";
            }
        }

        /// <summary>Inputs and outputs up to taTarikh summed per warehouse and goods; 0 selects every warehouse, goods or group.</summary>
        public static List<viewMojodi> Stock(int codeKala, int codeAnbar, int codeGorouh, string taTarikh)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var moves = db.Mojoudis.Where(m => (codeKala == 0 || m.Code_Kala == codeKala) && (codeAnbar == 0 || m.Anbar_Code == codeAnbar)
                                                   && (codeGorouh == 0 || m.Id_Gorouh == codeGorouh)).ToList()
                    .Where(m => string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(m.Tarikh ?? "", taTarikh) <= 0);
                var anbars = db.Anbars.ToList().ToDictionary(a => a.idAnbar, a => a.NameAnbar);
                var kalas = db.Kalas.ToList().ToDictionary(k => k.idKala, k => k.NameKala);
                return moves.GroupBy(m => new { m.Anbar_Code, m.Code_Kala })
                    .Select(g => new viewMojodi
                    {
                        Anbar_Code = g.Key.Anbar_Code,
                        Code_Kala = g.Key.Code_Kala,
                        Name = anbars.TryGetValue(g.Key.Anbar_Code, out var an) ? an : "",
                        Kala = kalas.TryGetValue(g.Key.Code_Kala, out var kn) ? kn : "",
                        Input = g.Sum(m => m.Input),
                        Output = g.Sum(m => m.Output),
                        Tedad = g.Sum(m => m.Input - m.Output)
                    })
                    .OrderBy(r => r.Anbar_Code).ThenBy(r => r.Code_Kala).ToList();
            }
        }

        // w3: detailed monetary stock: the stock value per goods at a date, and what its print is made of
        /// <summary>The goods' stock value rows atfetch made (table 0: one row a goods).</summary>
        public System.Data.DataSet SibViewKala { get; private set; }
        /// <summary>What the print of the stock value asks for: its report pack and rows, and who asks.</summary>
        public MojodiReportServer SibServer { get; } = new MojodiReportServer();
        public MojodiReportUser SibUser { get; } = new MojodiReportUser();

        /// <summary>Fills SibViewKala: per goods (of the group and goods named; empty names: all), the stock in the
        /// warehouse (0: all) up to darTarikh, its fee (the goods' sale price) and amount. False when nothing is found.</summary>
        public bool atfetch(EnSetrr kind, int codeAnbar, string nameGorouhKala, string nameKala2, string darTarikh, string darTarikhLastPrice)
        {
            var t = new System.Data.DataTable("Mojoudi");
            foreach (var c in new[] { "code", "id_Kala", "Moien", "Gorouh", "Naam_Kala", "Vahed", "FildLekiPishKharj", "FildPishKharj", "FildLekiLast", "FildLast", "FeeFarp", "Fee", "Mablagh" })
                t.Columns.Add(c, c == "code" || c == "id_Kala" ? typeof(int) : c == "FildPishKharj" || c == "FildLast" || c == "Fee" || c == "Mablagh" ? typeof(decimal) : typeof(string));
            t.Columns.Add("clmSel", typeof(bool));
            using (var db = new LinqDataBaseDataContext())
            {
                var kalas = db.Kalas.ToList().ToDictionary(k => k.idKala);
                var groups = db.GorouheKalas.ToList().ToDictionary(g => g.idGorouheKala, g => g.NameGorouheKala);
                var moves = db.Mojoudis.Where(m => codeAnbar == 0 || m.Anbar_Code == codeAnbar).ToList()
                    .Where(m => string.IsNullOrEmpty(darTarikh) || string.CompareOrdinal(m.Tarikh ?? "", darTarikh) <= 0);
                int i = 0;
                foreach (var g in moves.GroupBy(m => m.Code_Kala).OrderBy(g => g.Key))
                {
                    kalas.TryGetValue(g.Key, out var k);
                    string name = k == null ? "" : k.NameKala ?? "";
                    string group = groups.TryGetValue(g.First().Id_Gorouh, out var gn) ? gn ?? "" : "";
                    if ((!string.IsNullOrEmpty(nameGorouhKala) && group != nameGorouhKala) || (!string.IsNullOrEmpty(nameKala2) && name != nameKala2))
                        continue;
                    decimal qty = g.Sum(m => m.Input - m.Output), fee = k == null ? 0 : k.PriceForush;
                    t.Rows.Add(++i, g.Key, "", group, name, "", "", 0m, "", qty, "", fee, qty * fee, false);
                }
            }
            SibViewKala = new System.Data.DataSet();
            SibViewKala.Tables.Add(t);
            return t.Rows.Count > 0;
        }

        /// <summary>The goods stock list: one row a goods of the codes azCodeKala to taCodeKala (of the group, in the
        /// warehouse; 0: all) with its stock up to taTarikh (Shamsi), which is also the quantity priced, and the stock's amount at the price chosen: the
        /// sale price for the sale, consumer's and marketer's prices, the first unit price for the purchase prices,
        /// none otherwise. The trust, customer, model and production columns stay empty: no table holds them.</summary>
        public static System.Data.DataTable CalaMogh(string taTarikh, decimal azCodeKala, decimal taCodeKala, decimal codeGorouhKala, int codeAnbar, EnSetPriceInListKala price)
        {
            var t = new System.Data.DataTable("CalaMogh");
            t.Columns.Add("CodeKala", typeof(int));
            t.Columns.Add("NameKala", typeof(string));
            t.Columns.Add("NameModelVahedMoadel", typeof(string));
            t.Columns.Add("Moshtari", typeof(string));
            foreach (var c in new[] { "Mojoodi", "Meghdar", "Amanat", "Mablagh", "TedadA", "Tedad_Toolid" })
                t.Columns.Add(c, typeof(decimal));
            Dictionary<int, Kala> kalas;
            using (var db = new LinqDataBaseDataContext())
                kalas = db.Kalas.ToList().ToDictionary(k => k.idKala);
            foreach (var g in Stock(0, codeAnbar, (int)codeGorouhKala, taTarikh).Where(r => r.Code_Kala >= azCodeKala && r.Code_Kala <= taCodeKala).GroupBy(r => r.Code_Kala))
            {
                Kala k;
                kalas.TryGetValue(g.Key, out k);
                decimal fee = k == null ? 0 : price == EnSetPriceInListKala.OstadKharid || price == EnSetPriceInListKala.OstadKharidAAK ? k.FiAvalieye
                    : price == EnSetPriceInListKala.OstadForush || price == EnSetPriceInListKala.OstadMasrafKonandeh || price == EnSetPriceInListKala.OstadBaziabKonandeh ? k.PriceForush : 0;
                decimal mojoodi = g.Sum(r => r.Tedad);
                t.Rows.Add(g.Key, g.First().Kala, "", "", mojoodi, mojoodi, 0m, mojoodi * fee, 0m, 0m);
            }
            return t;
        }
    }
}
