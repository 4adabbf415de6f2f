using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>
    /// A sales invoice of the sales balance (mandeh-e forush): its amount and what was added to or taken off it, how it
    /// was paid (cash, voucher, card, cheque, club credit, the courier's cash and card) and what is left of it; with its
    /// date, the user who issued it and its account's levels, by which the report picks it.
    /// </summary>
    [Table(Name = "dbo.ViewMandehForoush")]
    public partial class clsViewMandehForoush
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        public int Radif { get; set; }
        [Column] public string ShFactor { get; set; }
        [Column] public decimal Kh_for { get; set; }
        [Column] public string ShFactor2 { get; set; }
        [Column] public string Date { get; set; }
        [Column] public decimal CodeHesab { get; set; }
        [Column] public string OnvanHesab { get; set; }
        [Column] public decimal MablagFactor { get; set; }
        [Column] public decimal AvamelAfzayandeh { get; set; }
        [Column] public decimal Service { get; set; }
        [Column] public decimal Peyk { get; set; }
        [Column] public decimal NaghdPayk { get; set; }
        [Column] public decimal PosPayk { get; set; }
        [Column] public decimal Maliat { get; set; }
        [Column] public decimal RoundTop { get; set; }
        [Column] public decimal RoundDown { get; set; }
        [Column] public decimal Takhfif { get; set; }
        [Column] public decimal TakhfifDarsad { get; set; }
        [Column] public decimal UseEtbarClub { get; set; }
        [Column] public int San_no { get; set; }
        [Column] public decimal Naghd { get; set; }
        [Column] public decimal NaghdTasviyeh { get; set; }
        [Column] public decimal Bon { get; set; }
        [Column] public decimal Pos { get; set; }
        [Column] public decimal Chek { get; set; }
        [Column] public decimal ChekTasviyeh { get; set; }
        [Column] public decimal MandehFactor { get; set; }
        [Column] public int CodeUser { get; set; }
        [Column] public long IDLevel1 { get; set; }
        [Column] public long IDLevel2 { get; set; }
        [Column] public long IDLevel3 { get; set; }

        /// <summary>
        /// The invoices dated between the two dates (Persian, both ends included) of the account (0: every account),
        /// issued by the users listed (none: anyone), of the levels listed (none listed at a level: all); where the
        /// selection table has rows and a Kh_for column, only the sales accounts it lists. In date and invoice order,
        /// numbered from 1.
        /// </summary>
        public List<clsViewMandehForoush> GetMandehForoush(string azTarikh, string taTarikh, decimal codeHesab, List<user> listUser,
            DataTable dtSelected, List<long> listIDLevel1, List<long> listIDLevel2, List<long> listIDLevel3)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewMandehForoush>()
                    .Where(v => string.Compare(v.Date, azTarikh) >= 0 && string.Compare(v.Date, taTarikh) <= 0 && (codeHesab == 0 || v.CodeHesab == codeHesab))
                    .ToList();
                var users = (listUser ?? new List<user>()).Select(u => u.ID).ToList();
                rows = rows.Where(v => (users.Count == 0 || users.Contains(v.CodeUser)) && InLevel(listIDLevel1, v.IDLevel1)
                    && InLevel(listIDLevel2, v.IDLevel2) && InLevel(listIDLevel3, v.IDLevel3)).ToList();
                if (dtSelected != null && dtSelected.Rows.Count > 0 && dtSelected.Columns.Contains("Kh_for"))
                {
                    var accounts = new HashSet<string>(dtSelected.Rows.Cast<DataRow>().Select(r => System.Convert.ToString(r["Kh_for"])));
                    rows = rows.Where(v => accounts.Contains(v.Kh_for.ToString())).ToList();
                }
                rows = rows.OrderBy(v => v.Date).ThenBy(v => v.San_no).ThenBy(v => v.ID).ToList();
                for (int i = 0; i < rows.Count; i++)
                    rows[i].Radif = i + 1;
                return rows;
            }
        }

        static bool InLevel(List<long> ids, long id)
        {
            return ids == null || ids.Count == 0 || ids.Contains(id);
        }
    }

    /// <summary>A card (POS) payment of the sales balance: the voucher it was entered under, the terminal's account and the amount.</summary>
    [Table(Name = "dbo.ViewMandehForoushPos")]
    public partial class clsViewMandehForoushPos
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Date { get; set; }
        [Column] public int San_no { get; set; }
        [Column] public decimal CodeHesab { get; set; }
        [Column] public string OnvanHesab { get; set; }
        [Column] public decimal Mablag { get; set; }
        [Column] public int CodeUser { get; set; }

        /// <summary>The card payments dated between the two dates (Persian, both ends included) entered by the users listed
        /// (none: anyone), in voucher order.</summary>
        public List<clsViewMandehForoushPos> GetMandehForoushPos(string azTarikh, string taTarikh, List<user> listUser)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var users = (listUser ?? new List<user>()).Select(u => u.ID).ToList();
                return db.GetTable<clsViewMandehForoushPos>()
                    .Where(v => string.Compare(v.Date, azTarikh) >= 0 && string.Compare(v.Date, taTarikh) <= 0)
                    .ToList()
                    .Where(v => users.Count == 0 || users.Contains(v.CodeUser))
                    .OrderBy(v => v.San_no).ThenBy(v => v.ID).ToList();
            }
        }
    }
}
