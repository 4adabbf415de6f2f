/*
 * Builds the distribution-loss report of goods per warehouse. Movements reads stock rows of a
 * period into a table of entries or of exits, and DisplayData takes one table of each, tags
 * entries +1 and exits -1, and sums them per warehouse and goods item into report rows. The two
 * tables passed to DisplayData must have the columns Movements produces, with the same types, or
 * the typed Field reads throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The distribution loss of a goods item in a warehouse over the period: what came in, what went out, the loss
    /// (in less out) and its percent of what came in.</summary>
    public partial class clsViewOftTozieAnbar
    {
        public int Radif { get; set; }
        public string ID_Level1 { get; set; }
        public string ID_Level2 { get; set; }
        public string ID_Level3 { get; set; }
        public string IDLevel1 { get; set; }
        public string IDLevel2 { get; set; }
        public string IDLevel3 { get; set; }
        public string NameLevel1 { get; set; }
        public string NameLevel2 { get; set; }
        public string NameLevel3 { get; set; }
        public string Date { get; set; }
        public int CodeAnbar { get; set; }
        public string NameAnbar { get; set; }
        public int CodeKala { get; set; }
        public string NameKala { get; set; }
        /// <summary>
        /// Total entered in the period for this warehouse and item.
        /// </summary>
        public double? TedadVoroud { get; set; }
        /// <summary>
        /// Total taken out in the period.
        /// </summary>
        public double? TedadKhoroj { get; set; }
        /// <summary>
        /// Entries less exits.
        /// </summary>
        public double? OftTozie { get; set; }
        /// <summary>
        /// Loss as a percent of entries, rounded to two places; 0 when nothing entered.
        /// </summary>
        public double? DarSad { get; set; }

        public clsViewOftTozieAnbar()
        {
        }

        public clsViewOftTozieAnbar(global::Utilities.EnSetrr pESetrr, user pCurrentUser)
        {
        }

        /// <summary>The stock movements in (input) or out of the warehouses in the date range, of the goods group and
        /// warehouse when given (0: all): columns Date, CodeAnbar, NameAnbar, CodeKala, NameKala, Tedad.</summary>
        public static DataTable Movements(string azTarikh, string taTarikh, int codeGorouhKala, int codeAnbar, bool input)
        {
            var table = new DataTable(input ? "Voroud" : "Khoroj");
            table.Columns.Add("Date", typeof(string));
            table.Columns.Add("CodeAnbar", typeof(int));
            table.Columns.Add("NameAnbar", typeof(string));
            table.Columns.Add("CodeKala", typeof(int));
            table.Columns.Add("NameKala", typeof(string));
            table.Columns.Add("Tedad", typeof(double));
            // Goods and warehouse names are loaded whole into dictionaries, so duplicate ids in
            // either table would make ToDictionary throw.
            using (var db = new LinqDataBaseDataContext())
            {
                var kalas = db.Kalas.ToList().ToDictionary(k => k.idKala, k => k.NameKala);
                var anbars = db.Anbars.ToList().ToDictionary(a => a.idAnbar, a => a.NameAnbar);
                // Group and warehouse filters run in SQL; the date filter runs in memory by
                // ordinal comparison, so dates must share one fixed-width, zero-padded form for
                // text order to match calendar order. A null or empty taTarikh leaves the upper
                // bound open.
                var rows = db.Mojoudis.Where(m => (codeGorouhKala == 0 || m.Id_Gorouh == codeGorouhKala) && (codeAnbar == 0 || m.Anbar_Code == codeAnbar)).ToList()
                    .Where(m => string.CompareOrdinal(m.Tarikh, azTarikh ?? "") >= 0 && (string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(m.Tarikh, taTarikh) <= 0));
                foreach (var m in rows)
                {
                    // One stock row may carry both an entry and an exit; only the requested side
                    // is taken, and a zero there drops the row.
                    decimal tedad = input ? m.Input : m.Output;
                    if (tedad != 0)
                        table.Rows.Add(m.Tarikh, m.Anbar_Code, anbars.TryGetValue(m.Anbar_Code, out var a) ? a : "", m.Code_Kala,
                            kalas.TryGetValue(m.Code_Kala, out var k) ? k : "", (double)tedad);
                }
            }
            return table;
        }

        /// <summary>The movements in and out of the period summed by warehouse and goods, of the warehouses chosen (all when
        /// none), dated by the last movement: the loss is what came in less what went out.</summary>
        public IEnumerable<clsViewOftTozieAnbar> DisplayData(global::Utilities.FilterType filterType, DataTable dtSelectedVoroud, DataTable dtSelectedKhoroji,
            string titleExpLevelAfloat, string expLevelAfloat, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3, List<ClsViewStore> lstAnbar)
        {
            // A null or empty warehouse list keeps every warehouse.
            var anbars = lstAnbar == null ? new HashSet<long>() : new HashSet<long>(lstAnbar.Select(a => a.ID));
            // Entries and exits go into one sequence, told apart only by the Sign column that Rows
            // adds.
            var moves = Rows(dtSelectedVoroud, 1).Concat(Rows(dtSelectedKhoroji, -1))
                .Where(r => anbars.Count == 0 || anbars.Contains(r.Field<int>("CodeAnbar")));
            // One report row per warehouse and item pair, ordered by warehouse code then item
            // code.
            return moves.GroupBy(r => new { CodeAnbar = r.Field<int>("CodeAnbar"), CodeKala = r.Field<int>("CodeKala") })
                .OrderBy(g => g.Key.CodeAnbar).ThenBy(g => g.Key.CodeKala)
                .Select(g =>
                {
                    double voroud = g.Where(r => r.Field<int>("Sign") > 0).Sum(r => r.Field<double>("Tedad"));
                    double khoroj = g.Where(r => r.Field<int>("Sign") < 0).Sum(r => r.Field<double>("Tedad"));
                    // For example, 200 in and 150 out give OftTozie 50 and DarSad 50 * 100 / 200 =
                    // 25.
                    return new clsViewOftTozieAnbar
                    {
                        Date = g.Max(r => r.Field<string>("Date")),
                        CodeAnbar = g.Key.CodeAnbar,
                        NameAnbar = g.First().Field<string>("NameAnbar"),
                        CodeKala = g.Key.CodeKala,
                        NameKala = g.First().Field<string>("NameKala"),
                        TedadVoroud = voroud,
                        TedadKhoroj = khoroj,
                        OftTozie = voroud - khoroj,
                        DarSad = voroud == 0 ? 0 : Math.Round((voroud - khoroj) * 100 / voroud, 2),
                    };
                }).ToList();
        }

        private static IEnumerable<DataRow> Rows(DataTable table, int sign)
        {
            if (table == null)
                return Enumerable.Empty<DataRow>();
            // The work is done on a copy, so the caller's table never gains the Sign column; a
            // table that already has a Sign column makes the Add throw.
            var copy = table.Copy();
            copy.Columns.Add("Sign", typeof(int));
            foreach (DataRow r in copy.Rows)
                r["Sign"] = sign;
            return copy.Rows.Cast<DataRow>();
        }
    }
}
