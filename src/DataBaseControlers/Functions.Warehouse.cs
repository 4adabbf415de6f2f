using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    // Warehouse: the stored procedures and lists its screens call.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>The floating level titles per table and record type (tablename, type, code, name).</summary>
        public DataTable dtLevelsAfloat
        {
            get { return LevelsAfloats.ToList().ToDataTable(); }
        }

        /// <summary>The name of the record with the code in the table the screen names, narrowed by its condition; the old text when none.</summary>
        public string GetName(string oldName, int code, string table, string condition, string caption)
        {
            string name = ExecuteQuery<string>("SELECT name FROM dbo." + table + " WHERE code = {0}" + condition, code).FirstOrDefault();
            return name ?? oldName;
        }

        /// <summary>
        /// Quantity totals of the goods movements (dbo.Mojoudi) between two dates: what came in (edafe), went out (kam)
        /// and is left (mojodi), per goods, group and warehouse. A code of 0 or an empty date does not narrow.
        /// The movements carry no invoice, account or floating level, so those arguments do not narrow.
        /// </summary>
        public List<MojodiAreUedResult> MojodiAreUed(string azTarikh, string taTarikh, int azFactor, int taFactor, decimal codeHesab,
            int codeGorouh, int codeGorouh2, int codeGorouh3, int codeKala, int codeAnbar, int codeAnbar2,
            string level1, string level2, string level3, string exp, bool showLevel1, bool showLevel2, bool showLevel3, int type1, int type2)
        {
            var rows = Mojoudis.Where(m => (codeGorouh == 0 || m.Id_Gorouh == codeGorouh) && (codeGorouh2 == 0 || m.Id_Gorouh == codeGorouh2)
                && (codeGorouh3 == 0 || m.Id_Gorouh == codeGorouh3) && (codeKala == 0 || m.Code_Kala == codeKala)
                && (codeAnbar == 0 || m.Anbar_Code == codeAnbar) && (codeAnbar2 == 0 || m.Anbar_Code == codeAnbar2)).ToList()
                .Where(m => (string.IsNullOrEmpty(azTarikh) || string.CompareOrdinal(m.Tarikh, azTarikh) >= 0)
                    && (string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(m.Tarikh, taTarikh) <= 0));
            var kalas = Kalas.ToList().ToDictionary(k => k.idKala);
            var groups = GorouheKalas.ToList().ToDictionary(g => g.idGorouheKala);
            return rows.GroupBy(m => new { m.Code_Kala, m.Id_Gorouh, m.Anbar_Code })
                .Select(g =>
                {
                    Kala kala;
                    GorouheKala group;
                    kalas.TryGetValue(g.Key.Code_Kala, out kala);
                    groups.TryGetValue(g.Key.Id_Gorouh, out group);
                    decimal edafe = g.Sum(m => m.Input), kam = g.Sum(m => m.Output);
                    return new MojodiAreUedResult
                    {
                        codekala = g.Key.Code_Kala,
                        namekala = kala == null ? "" : kala.NameKala,
                        code = g.Key.Id_Gorouh,
                        name = group == null ? "" : group.NameGorouheKala,
                        codeanbar = g.Key.Anbar_Code,
                        edafe = edafe,
                        kam = kam,
                        mojodi = edafe - kam,
                        priceForosh = kala == null ? 0 : kala.PriceForush,
                    };
                })
                .OrderBy(r => r.codekala).ThenBy(r => r.codeanbar).ToList();
        }

        /// <summary>The same totals for several groups at once: the group code of 0 leaves every group in.</summary>
        public List<MojodiAreUedResult> MojodiAreUedChand(string azTarikh, string taTarikh, int azFactor, int taFactor, decimal codeHesab,
            int codeGorouh, int codeKala, int codeAnbar, int codeAnbar2,
            string level1, string level2, string level3, string exp, bool showLevel1, bool showLevel2, bool showLevel3, int type1, int type2)
        {
            return MojodiAreUed(azTarikh, taTarikh, azFactor, taFactor, codeHesab, codeGorouh, 0, 0, codeKala, codeAnbar, codeAnbar2,
                level1, level2, level3, exp, showLevel1, showLevel2, showLevel3, type1, type2);
        }

        /// <summary>The first-level goods groups (no parent).</summary>
        public List<PriceGroupResult> sp_PriceGroup1()
        {
            return PriceGroups(1);
        }

        /// <summary>The second-level goods groups.</summary>
        public List<PriceGroupResult> sp_PriceGroup2()
        {
            return PriceGroups(2);
        }

        /// <summary>The third-level goods groups.</summary>
        public List<PriceGroupResult> sp_PriceGroup3()
        {
            return PriceGroups(3);
        }

        /// <summary>The groups that goods are listed under.</summary>
        public List<PriceGroupResult> sp_PriceGroupKala()
        {
            var used = Kalas.Select(k => k.CodeGorouh).Distinct().ToList();
            return GorouheKalas.Where(g => used.Contains(g.idGorouheKala)).OrderBy(g => g.idGorouheKala).ToList()
                .Select(g => new PriceGroupResult { Code = g.idGorouheKala, Name = g.NameGorouheKala }).ToList();
        }

        private List<PriceGroupResult> PriceGroups(int level)
        {
            var groups = GorouheKalas.ToList().ToDictionary(g => g.idGorouheKala);
            return groups.Values.Where(g => GroupLevel(groups, g) == level).OrderBy(g => g.idGorouheKala)
                .Select(g => new PriceGroupResult { Code = g.idGorouheKala, Name = g.NameGorouheKala }).ToList();
        }

        private static int GroupLevel(Dictionary<int, GorouheKala> groups, GorouheKala group)
        {
            int level = 1;
            GorouheKala parent;
            while (level < 3 && group.ParentId != 0 && groups.TryGetValue(group.ParentId, out parent))
            {
                group = parent;
                level++;
            }
            return level;
        }

        /// <summary>
        /// The price list of the goods on a date in a currency: each goods item with its sale price and the names
        /// of its group and the groups above it (first, second and third level), in goods code order.
        /// </summary>
        public List<PriceKala2Result> sp_PriceKala2(string date, string currency)
        {
            var groups = GorouheKalas.ToList().ToDictionary(g => g.idGorouheKala);
            return Kalas.OrderBy(k => k.idKala).ToList().Select(k =>
            {
                var names = new List<string>();
                GorouheKala group;
                int code = k.CodeGorouh;
                while (names.Count < 3 && code != 0 && groups.TryGetValue(code, out group))
                {
                    names.Insert(0, group.NameGorouheKala);
                    code = group.ParentId;
                }
                while (names.Count < 3)
                    names.Add("");
                return new PriceKala2Result
                {
                    CodeKala = k.idKala,
                    NameKala = k.NameKala,
                    PriceGroup1 = names[0],
                    PriceGroup2 = names[1],
                    PriceGroup3 = names[2],
                    Price = k.PriceForush,
                    Currency = currency,
                    Date = date
                };
            }).ToList();
        }
    }

    /// <summary>A goods group of the price list: its code and name.</summary>
    public class PriceGroupResult
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A line of the goods price list.</summary>
    public class PriceKala2Result
    {
        public int CodeKala { get; set; }
        public string NameKala { get; set; }
        public string PriceGroup1 { get; set; }
        public string PriceGroup2 { get; set; }
        public string PriceGroup3 { get; set; }
        public decimal Price { get; set; }
        public string Currency { get; set; }
        public string Date { get; set; }
    }

    /// <summary>A line of the quantity totals: goods, group, warehouse, in, out, left and the goods' prices.</summary>
    public class MojodiAreUedResult
    {
        public int codekala { get; set; }
        public string namekala { get; set; }
        public int code { get; set; }
        public string name { get; set; }
        public int codeanbar { get; set; }
        public decimal edafe { get; set; }
        public decimal kam { get; set; }
        public decimal mojodi { get; set; }
        public decimal priceForosh { get; set; }
        public decimal priceKharid { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        /// <summary>Procedure GetMaxIDAnbarRang: the greatest ID of the goods' colour links, 0 while there is none.</summary>
        public int GetMaxIDAnbarRang()
        {
            return AnbarRangs.Select(r => (int?)r.ID).Max() ?? 0;
        }
    }
}
