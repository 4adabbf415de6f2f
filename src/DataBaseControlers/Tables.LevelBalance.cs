using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // The accounts and floating-level entries as the balance report by floating levels reads them.

    /// <summary>An account with its identifier (view dbo.AmHesab).</summary>
    [Table(Name = "dbo.AmHesab")]
    public class AmHesab
    {
        [Column(IsPrimaryKey = true)] public decimal id { get; set; }
        [Column] public string ingShenase { get; set; }
    }

    /// <summary>A floating-level entry (view dbo.AmHesaf2): its type (floatLevel), whether entries hang under it,
    /// and its contact details.</summary>
    [Table(Name = "dbo.AmHesaf2")]
    public class AmHesaf2
    {
        [Column(IsPrimaryKey = true)] public int id { get; set; }
        [Column] public string name { get; set; }
        [Column] public string codeinLevelAfloat { get; set; }
        [Column] public bool IsLevelAfloat { get; set; }
        [Column] public int floatLevel { get; set; }
        [Column] public bool haveChild { get; set; }
        [Column] public string mobileNo { get; set; }
        [Column] public string mobileNo2 { get; set; }
        [Column] public string telNo { get; set; }
        [Column] public string fax { get; set; }
        [Column] public string mem { get; set; }
    }

    /// <summary>Reads the rows of a table or view of the database of a fiscal-year kind (one kind here).</summary>
    public class Agent
    {
        public Agent(int yearType, object connection = null)
        {
            YearType = yearType;
        }

        public int YearType { get; private set; }

        public IQueryable<T> GetQuery<T>() where T : class
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<T>().ToList().AsQueryable();
        }
    }

    /// <summary>The floating-level types.</summary>
    public static class AmLevelafloat
    {
        /// <summary>The name of the floating-level entry that heads the type (its id), "" when there is none.</summary>
        public static string GetName(int type)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<levelafloat>().Where(l => l.IDLevelafloat == type).Select(l => l.f_name).FirstOrDefault() ?? "";
        }
    }

    /// <summary>An account's debit and credit turnover.</summary>
    public class FiiliMandehInfo
    {
        public decimal t_size { get; set; }
        public decimal s_size { get; set; }
    }

    public static class AmHesabdariUtilities
    {
        /// <summary>The balance from the turnover: the larger side keeps the difference, the other is left empty.</summary>
        public static void CalcMandehFromFiiliMandeh(global::Utilities.EnSetrr setrr, FiiliMandehInfo info)
        {
            decimal balance = info.t_size - info.s_size;
            info.t_size = balance > 0 ? balance : new clDB().clNull();
            info.s_size = balance < 0 ? -balance : new clDB().clNull();
        }
    }

    public partial class clDB
    {
        /// <summary>The amount shown as empty.</summary>
        public decimal clNull()
        {
            return 0;
        }
    }

    public static class QueryTotals
    {
        /// <summary>Sums each number of the part taken from every row (the part is an object of numbers, such as an
        /// anonymous one) and makes the result from the totals and the rows.</summary>
        public static TResult Sum<T, TPart, TResult>(this IQueryable<T> rows, Func<T, TPart> part, Func<TPart, IEnumerable<T>, TResult> result)
        {
            var list = rows.ToList();
            var parts = list.Select(part).ToList();
            var properties = typeof(TPart).GetProperties();
            var totals = properties.Select(p => (object)parts.Sum(x => Convert.ToDecimal(p.GetValue(x, null)))).ToArray();
            var constructor = typeof(TPart).GetConstructor(properties.Select(p => p.PropertyType).ToArray());
            var total = (TPart)constructor.Invoke(properties.Select((p, i) => Convert.ChangeType(totals[i], p.PropertyType)).ToArray());
            return result(total, list);
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A voucher row with the floating-level entries it is posted to (dbo.viewKartLevelfloat), as the
    /// floating-level ledger card reads it; mandeh and R_number are the card's running balance and row number.</summary>
    [Table(Name = "dbo.viewKartLevelfloat")]
    public partial class viewKartLevelfloat
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long RecordID { get; set; }
        [Column] public decimal code { get; set; }
        [Column] public decimal san_no { get; set; }
        [Column] public int radif { get; set; }
        [Column] public string Date { get; set; }
        [Column] public string sharh { get; set; }
        [Column] public decimal bedeh { get; set; }
        [Column] public decimal bestan { get; set; }
        [Column] public int faktor { get; set; }
        [Column] public string kh_for { get; set; }
        [Column] public long IDLevel1 { get; set; }
        [Column] public long IDLevel2 { get; set; }
        [Column] public long IDLevel3 { get; set; }
        public decimal mandeh { get; set; }
        public int R_number { get; set; }
    }
}
