using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_Reports
{
    public partial class F_KolVorodkhorojKala
    {
        /// <summary>A goods movement (an invoice's row, in or out): its invoice, account, date and time, the goods
        /// with its barcode and maker, the quantity and the total price; and the goods' second code, the
        /// warehouse and its three group levels, which the report filters on.</summary>
        [System.Data.Linq.Mapping.Table(Name = "dbo.ViewKolVorodkhorojKala")]
        public partial class ClsViewKolVorodkhorojKala
        {
            [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public int Kh_code { get; set; }
            [System.Data.Linq.Mapping.Column] public int Kh_for { get; set; }
            [System.Data.Linq.Mapping.Column] public int Factor { get; set; }
            [System.Data.Linq.Mapping.Column] public string Tarikh { get; set; }
            [System.Data.Linq.Mapping.Column] public string Zaman { get; set; }
            [System.Data.Linq.Mapping.Column] public decimal CodeKala { get; set; }
            [System.Data.Linq.Mapping.Column] public string NameKala { get; set; }
            [System.Data.Linq.Mapping.Column] public string BarCode { get; set; }
            [System.Data.Linq.Mapping.Column] public string NameKalaManufaction { get; set; }
            [System.Data.Linq.Mapping.Column] public decimal Meghdar { get; set; }
            [System.Data.Linq.Mapping.Column] public decimal PriceKol { get; set; }
            [System.Data.Linq.Mapping.Column] public int CodeKala2 { get; set; }
            [System.Data.Linq.Mapping.Column] public int CodeAnbar { get; set; }
            [System.Data.Linq.Mapping.Column] public long IDLevel1 { get; set; }
            [System.Data.Linq.Mapping.Column] public long IDLevel2 { get; set; }
            [System.Data.Linq.Mapping.Column] public long IDLevel3 { get; set; }

            /// <summary>The movements up to the date, of the goods (0: all goods), and of the second code, the
            /// warehouse and the group levels where given (null: not filtered), by date and time.</summary>
            public static List<ClsViewKolVorodkhorojKala> SelectAll(string taTarikh, decimal codeKala, int? codeKala2, int? codeAnbar,
                List<long> idLevel1, List<long> idLevel2, List<long> idLevel3)
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    var q = db.GetTable<ClsViewKolVorodkhorojKala>().Where(v => string.Compare(v.Tarikh, taTarikh) <= 0);
                    if (codeKala != 0) q = q.Where(v => v.CodeKala == codeKala);
                    if (codeKala2 != null) q = q.Where(v => v.CodeKala2 == codeKala2.Value);
                    if (codeAnbar != null) q = q.Where(v => v.CodeAnbar == codeAnbar.Value);
                    if (idLevel1 != null) q = q.Where(v => idLevel1.Contains(v.IDLevel1));
                    if (idLevel2 != null) q = q.Where(v => idLevel2.Contains(v.IDLevel2));
                    if (idLevel3 != null) q = q.Where(v => idLevel3.Contains(v.IDLevel3));
                    return q.OrderBy(v => v.Tarikh).ThenBy(v => v.Zaman).ThenBy(v => v.Kh_code).ToList();
                }
            }
        }
    }
}
