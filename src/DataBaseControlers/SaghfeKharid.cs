using System;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The purchase ceiling of a goods group: the stock value (in rials) up to which goods of the group may be bought.</summary>
    public partial class GorouheKala
    {
        [Column] public long SaghfeKharid { get; set; }
    }

    /// <summary>The goods groups with their purchase ceiling, stock value, and what may still be bought or is over the ceiling.</summary>
    public partial class clsViewSaghfeKharid
    {
        public clsViewSaghfeKharid()
        {
        }

        public clsViewSaghfeKharid(global::Utilities.EnSetrr pESetrr, user pCurrentUser)
        {
        }

        /// <summary>One row a group: CodeGorouhKala, NameGorouhKala, SaghfeKharid, MojodiRiyali (stock quantity times the
        /// goods' price), Mojaz (ceiling less stock value, when above it) and MojazNa (stock value over the ceiling).</summary>
        public DataTable DisplayData(global::Utilities.FilterType filterType, DataTable dt)
        {
            var table = new DataTable("SaghfeKharid");
            table.Columns.Add("CodeGorouhKala", typeof(int));
            table.Columns.Add("NameGorouhKala", typeof(string));
            table.Columns.Add("SaghfeKharid", typeof(decimal));
            table.Columns.Add("MojodiRiyali", typeof(decimal));
            table.Columns.Add("Mojaz", typeof(decimal));
            table.Columns.Add("MojazNa", typeof(decimal));
            using (var db = new LinqDataBaseDataContext())
            {
                var prices = db.Kalas.Select(k => new { k.idKala, k.PriceForush }).ToList().ToDictionary(k => k.idKala, k => k.PriceForush);
                var value = db.Mojoudis.Select(m => new { m.Id_Gorouh, m.Code_Kala, m.Input, m.Output }).ToList()
                    .GroupBy(m => m.Id_Gorouh)
                    .ToDictionary(g => g.Key, g => g.Sum(m => (m.Input - m.Output) * (prices.TryGetValue(m.Code_Kala, out var p) ? p : 0m)));
                foreach (var g in db.GetTable<GorouheKala>().OrderBy(g => g.idGorouheKala).ToList())
                {
                    decimal riyali = value.TryGetValue(g.idGorouheKala, out var v) ? v : 0m;
                    table.Rows.Add(g.idGorouheKala, g.NameGorouheKala, (decimal)g.SaghfeKharid, riyali,
                        Math.Max(g.SaghfeKharid - riyali, 0m), Math.Max(riyali - g.SaghfeKharid, 0m));
                }
            }
            return table;
        }
    }

    /// <summary>Saves the purchase ceilings of the goods groups.</summary>
    public class ClsSaghfeKharid
    {
        /// <summary>Sets each group's ceiling (columns CodeGorouhKala, SaghfeKharid) in one transaction; the number of
        /// groups saved, null when the save failed.</summary>
        public int? SaveUpdateTransaction(DataTable dt)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Connection.Open();
                using (var transaction = db.Connection.BeginTransaction())
                {
                    db.Transaction = transaction;
                    try
                    {
                        int saved = 0;
                        foreach (DataRow row in dt.Rows)
                        {
                            int code = Convert.ToInt32(row["CodeGorouhKala"]);
                            var group = db.GetTable<GorouheKala>().SingleOrDefault(g => g.idGorouheKala == code);
                            if (group == null)
                                continue;
                            group.SaghfeKharid = row["SaghfeKharid"] == DBNull.Value ? 0 : Convert.ToInt64(row["SaghfeKharid"]);
                            saved++;
                        }
                        db.SubmitChanges();
                        transaction.Commit();
                        return saved;
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return null;
                    }
                }
            }
        }
    }

    /// <summary>Tells the user, in the screen's status line, how a save went.</summary>
    public class PosValidations
    {
        public void ValidateUpdateSaghfeKharid(int? result, global::Utilities.EnSetrr pESetrr, Action<string, bool, bool> status)
        {
            if (result == null)
                status("سقف خرید ثبت نشد", true, true);
            else
                status("سقف خرید " + result + " گروه کالا ثبت شد", false, false);
        }
    }
}
