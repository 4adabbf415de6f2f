using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A goods item's buying and selling price on the daily price page.</summary>
    public partial class clsPriceRoozanehOlgo
    {
        [Column] public decimal codeKala { get; set; }
        [Column] public decimal priceKharid { get; set; }
        [Column] public decimal priceforosh { get; set; }
    }

    /// <summary>A row of the daily price page as its list shows it: the goods' name beside its prices.</summary>
    public class PriceRoozanehOlgoRow
    {
        public int code { get; set; }
        public decimal codeKala { get; set; }
        public string nameKala { get; set; }
        public decimal priceKharid { get; set; }
        public decimal priceforosh { get; set; }
    }

    /// <summary>The daily price page, read through the screen's database.</summary>
    public partial class clsViewPriceRoozanehOlgo
    {
        private System.ComponentModel.BindingList<PriceRoozanehOlgoRow> rows;

        public clsViewPriceRoozanehOlgo(LinqDataBaseDataContext theDatabase)
        {
            TheDatabase = theDatabase;
        }

        public LinqDataBaseDataContext TheDatabase { get; set; }

        /// <summary>Forgets the rows read, so that SQL reads them anew.</summary>
        public void Clear()
        {
            rows = null;
        }

        /// <summary>The page's rows in code order, each with its goods' name (a list the grid may delete from).</summary>
        public System.ComponentModel.BindingList<PriceRoozanehOlgoRow> SQL
        {
            get
            {
                if (rows == null)
                {
                    var names = TheDatabase.Kalas.Select(k => new { k.idKala, k.NameKala }).ToList().ToDictionary(k => (decimal)k.idKala, k => k.NameKala);
                    rows = new System.ComponentModel.BindingList<PriceRoozanehOlgoRow>(TheDatabase.clsPriceRoozanehOlgo.OrderBy(p => p.code).ToList().Select(p => new PriceRoozanehOlgoRow
                    {
                        code = p.code,
                        codeKala = p.codeKala,
                        nameKala = names.TryGetValue(p.codeKala, out var n) ? n : p.name,
                        priceKharid = p.priceKharid,
                        priceforosh = p.priceforosh,
                    }).ToList()) { AllowNew = false };
                }
                return rows;
            }
        }

        /// <summary>1 when the row may be deleted, 0 when another part uses it (nothing in the database refers to a
        /// daily price row, so every row may be deleted).</summary>
        public int CanDelete(int code)
        {
            return 1;
        }
    }

    /// <summary>Where the screens reach the database: the program's connection string.</summary>
    public static class dbAccesser
    {
        public static string TheConnectionString
        {
            get { return LinqDataBaseDataContext.ConnectionString; }
        }
    }

    /// <summary>A line of the log of what users deleted: what kind of record, its code and the action.</summary>
    [Table(Name = "dbo.MessageLog")]
    public class CMessageLog
    {
        /// <summary>The kinds of record logged: pk, a row of the daily price page.</summary>
        public enum obj1
        {
            pk,
        }

        public CMessageLog()
        {
        }

        public CMessageLog(obj1 kind, int code, int action)
        {
            Kind = (int)kind;
            Code = code;
            Action = action;
            Date = DateTime.Now;
        }

        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Kind { get; set; }
        [Column] public int Code { get; set; }
        [Column] public int Action { get; set; }
        [Column] public DateTime Date { get; set; }

        /// <summary>Writes the line to the log of the database the connection string names; "" when written, else why not.</summary>
        public static string Log(CMessageLog line, string connectionString)
        {
            try
            {
                using (var db = new LinqDataBaseDataContext(connectionString))
                {
                    db.GetTable<CMessageLog>().InsertOnSubmit(line);
                    db.SubmitChanges();
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
