using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers.Class.F_Reports
{
    public partial class F_KolVorodkhorojKala
    {
        public partial class ClsViewKolVorodkhorojKala
        {
            /// <summary>The account of the movement's invoice.</summary>
            [System.Data.Linq.Mapping.Column] public decimal CodeHesab { get; set; }

            /// <summary>The goods ledger (daftar kup): the movements of one kind of invoice (kh_for) between the dates, of the
            /// account, goods group, goods (second code) and warehouse where given (0: all), by date and time.</summary>
            public static List<ClsViewKolVorodkhorojKala> SelectDaftarKup(int khFor, string azTarikh, string taTarikh, decimal codeHesab,
                int codeGorouhKala, int codeKala2, int codeAnbar)
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    var q = db.GetTable<ClsViewKolVorodkhorojKala>().Where(v => v.Kh_for == khFor
                        && string.Compare(v.Tarikh, azTarikh) >= 0 && string.Compare(v.Tarikh, taTarikh) <= 0);
                    if (codeHesab != 0) q = q.Where(v => v.CodeHesab == codeHesab);
                    if (codeGorouhKala != 0) q = q.Where(v => db.Kalas.Any(k => k.idKala == v.CodeKala && k.CodeGorouh == codeGorouhKala));
                    if (codeKala2 != 0) q = q.Where(v => v.CodeKala2 == codeKala2);
                    if (codeAnbar != 0) q = q.Where(v => v.CodeAnbar == codeAnbar);
                    return q.OrderBy(v => v.Tarikh).ThenBy(v => v.Zaman).ThenBy(v => v.Kh_code).ToList();
                }
            }
        }
    }
}
