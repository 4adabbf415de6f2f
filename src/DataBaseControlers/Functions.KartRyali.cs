using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using DataBaseControlers.Class.F_Factor.View;
using Utilities;

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public Table<clsViewKartRyaliKala> KartRyaliKalas { get { return GetTable<clsViewKartRyaliKala>(); } }

        /// <summary>Refills the item value card (dbo.KartRyaliKala): per warehouse and goods, the receipts and
        /// issues up to taTarikh and their balance, priced at the goods' sale price. codeKala 0 takes every
        /// goods, codeAnbar 0 every warehouse; group ids in the level lists keep only those groups.</summary>
        public int KartRyaliKala_Fill(string taTarikh, int codeKala, int codeAnbar, IEnumerable<long> groups)
        {
            var gr = new HashSet<long>(groups);
            var moves = Mojoudis.Where(m => (codeKala == 0 || m.Code_Kala == codeKala) && (codeAnbar == 0 || m.Anbar_Code == codeAnbar)).ToList()
                .Where(m => (string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(m.Tarikh ?? "", taTarikh) <= 0)
                            && (gr.Count == 0 || gr.Contains(m.Id_Gorouh)));
            var anbars = Anbars.ToList().ToDictionary(a => a.idAnbar, a => a.NameAnbar);
            var kalas = Kalas.ToList().ToDictionary(k => k.idKala);
            KartRyaliKalas.DeleteAllOnSubmit(KartRyaliKalas.ToList());
            SubmitChanges();
            int i = 0;
            foreach (var g in moves.GroupBy(m => new { m.Anbar_Code, m.Code_Kala }).OrderBy(g => g.Key.Anbar_Code).ThenBy(g => g.Key.Code_Kala))
            {
                kalas.TryGetValue(g.Key.Code_Kala, out var k);
                decimal? price = k == null ? null : k.PriceForush;
                int inp = (int)g.Sum(m => m.Input), outp = (int)g.Sum(m => m.Output);
                KartRyaliKalas.InsertOnSubmit(new clsViewKartRyaliKala
                {
                    RowIndex = ++i,
                    code_cala = g.Key.Code_Kala.ToString(),
                    name_cala = k == null ? null : k.NameKala,
                    name_anbar = anbars.TryGetValue(g.Key.Anbar_Code, out var an) ? an : "",
                    InitAnbar = 0,
                    InpCount = inp,
                    OutCount = outp,
                    Total = inp - outp,
                    InpPrace = price,
                    OutPrace = price,
                    NewForoshAmount = price
                });
            }
            SubmitChanges();
            return i;
        }
    }

    public partial class user
    {
        /// <summary>The three codes that name the user to the report procedures: user, company and branch.</summary>
        public int UserCode1 { get { return ID; } }
        public long UserCode2 { get { return CompanyID; } }
        public long UserCode3 { get { return BranchID; } }
    }

    /// <summary>The report procedures that fill the report tables the browse screens read.</summary>
    public static class Class_GetList
    {
        public static class F_ReportWarehouse
        {
            /// <summary>Every goods of the warehouse up to taTarikh.</summary>
            public static int User_Browse_Gr_Kala(string taTarikh, int codeAnbar, int userCode1, long userCode2, long userCode3,
                EnTypeCalaInBrowse typeCala, EnHesabDariFlagOfTables flag, List<long> level1, List<long> level2, List<long> level3)
            {
                return Fill(taTarikh, 0, codeAnbar, level1, level2, level3);
            }

            /// <summary>One goods (by its code) of the warehouse up to taTarikh.</summary>
            public static int Cala1_User_Browse_Gr_Kala_DateRange(string taTarikh, int codeCala, int codeAnbar, int userCode1, long userCode2, long userCode3,
                EnTypeCalaInBrowse typeCala, EnHesabDariFlagOfTables flag, List<long> level1, List<long> level2, List<long> level3)
            {
                return Fill(taTarikh, codeCala, codeAnbar, level1, level2, level3);
            }

            /// <summary>One goods named by its second (substitute) code, which is its goods code here.</summary>
            public static int Kala2_User_Browse_Gr_Kala_DateRange(string taTarikh, int codeKala2, int codeAnbar, int userCode1, long userCode2, long userCode3,
                EnTypeCalaInBrowse typeCala, EnHesabDariFlagOfTables flag, List<long> level1, List<long> level2, List<long> level3)
            {
                return Fill(taTarikh, codeKala2, codeAnbar, level1, level2, level3);
            }

            private static int Fill(string taTarikh, int codeKala, int codeAnbar, List<long> l1, List<long> l2, List<long> l3)
            {
                using (var db = new LinqDataBaseDataContext())
                    return db.KartRyaliKala_Fill(taTarikh, codeKala, codeAnbar, l1.Concat(l2).Concat(l3));
            }
        }
    }
}
