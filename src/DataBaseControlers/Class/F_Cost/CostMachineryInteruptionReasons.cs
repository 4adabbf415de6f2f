using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A reason a machine stops (table dbo.CostMachineryInteruptionReason): its name and the accounts its
    /// stoppage is booked to (ToghofHesabdari) and against (ToghofBHesabdari).</summary>
    [Table(Name = "dbo.CostMachineryInteruptionReason")]
    public partial class CostMachineryInteruptionReason
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string ToghofName { get; set; }
        [Column] public int ToghofHesabdari { get; set; }
        [Column] public int ToghofBHesabdari { get; set; }
    }

    public partial class LinqDataBaseDataContext
    {
        public System.Data.Linq.Table<CostMachineryInteruptionReason> CostMachineryInteruptionReasons { get { return GetTable<CostMachineryInteruptionReason>(); } }
    }

    /// <summary>The database a cost domain works on: the program's, by its connection string.</summary>
    public partial class data_base1
    {
        public data_base1(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }
    }

    public partial class user
    {
        /// <summary>The user's cost settings: the cost group the user works in, and whether the user may delete.</summary>
        public CostUser tbluser { get { return new CostUser { CurrentCostGroup = 0, AllowDelete = IsAdmin }; } }

        public class CostUser
        {
            public int CurrentCostGroup { get; set; }
            public bool AllowDelete { get; set; }
        }
    }
}

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>The databases a cost screen reads.</summary>
    public static class CommonData
    {
        public enum DamaDataBase { C_Cost }
    }

    /// <summary>The cost screens, as their data names them.</summary>
    public static class CommondataMenu
    {
        public enum SysMenu { FrmCostCnfHesab }
    }

    /// <summary>The cost screens' data: the domain of a database and cost group.</summary>
    public static class DomainFactory
    {
        public static object GetDomain(CommonData.DamaDataBase dataBase, data_base1 connection, int costGroup)
        {
            return new costdomain { Connection = connection, CostGroup = costGroup };
        }
    }

    /// <summary>The cost data of a cost group: the settings' accounts and the machinery stoppage reasons.</summary>
    public partial class costdomain
    {
        public data_base1 Connection { get; set; }
        public int CostGroup { get; set; }

        /// <summary>The control accounts of the cost settings.</summary>
        public List<ViewCnfHesab> GetLstViewHesab(CommonData.DamaDataBase dataBase, CommondataMenu.SysMenu menu)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<ViewCnfHesab>().ToList();
        }

        /// <summary>The stoppage reasons of that code, name and accounts (an empty text or 0 takes any), with their
        /// accounts' titles.</summary>
        public List<clsViewCostMachineryInteruptionReason> GetListCostMachineryInteruptionReason(CommonData.DamaDataBase dataBase, string id, string name,
            int hesabdari, int bHesabdari)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var titles = db.hesabs.ToList().GroupBy(h => h.code).ToDictionary(g => g.Key, g => g.First().title);
                return db.CostMachineryInteruptionReasons.ToList()
                    .Where(r => string.IsNullOrEmpty(id) || r.ID.ToString() == id)
                    .Where(r => string.IsNullOrEmpty(name) || (r.ToghofName ?? "").Contains(name))
                    .Where(r => hesabdari == 0 || r.ToghofHesabdari == hesabdari)
                    .Where(r => bHesabdari == 0 || r.ToghofBHesabdari == bHesabdari)
                    .Select(r => new clsViewCostMachineryInteruptionReason
                    {
                        costmachineryinteruptionreason_id = r.ID,
                        costmachineryinteruptionreason_toghofname = r.ToghofName,
                        costmachineryinteruptionreason_toghofhesabdari = r.ToghofHesabdari,
                        cnfhesabPName = titles.ContainsKey(r.ToghofHesabdari) ? titles[r.ToghofHesabdari] : "",
                        costmachineryinteruptionreason_toghofBHesabdari = r.ToghofBHesabdari,
                        cnfhesabBName = titles.ContainsKey(r.ToghofBHesabdari) ? titles[r.ToghofBHesabdari] : ""
                    }).ToList();
            }
        }

        /// <summary>Adds the stoppage reason; it gets its new code.</summary>
        public bool InsertMachineryInteruptionReason(CommonData.DamaDataBase dataBase, clsAmin8CostMachineryInteruptionReason reason)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = new CostMachineryInteruptionReason
                {
                    ToghofName = reason.costmachineryinteruptionreason_toghofname,
                    ToghofHesabdari = reason.costmachineryinteruptionreason_toghofhesabdari,
                    ToghofBHesabdari = reason.costmachineryinteruptionreason_toghofBHesabdari
                };
                db.CostMachineryInteruptionReasons.InsertOnSubmit(row);
                db.SubmitChanges();
                reason.costmachineryinteruptionreason_id = row.ID;
                return true;
            }
        }

        /// <summary>Writes the stoppage reason's name and accounts over the row of its code; false when there is none.</summary>
        public bool UpdateMachineryInteruptionReason(clsAmin8CostMachineryInteruptionReason reason)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.CostMachineryInteruptionReasons.SingleOrDefault(r => r.ID == reason.costmachineryinteruptionreason_id);
                if (row == null)
                    return false;
                row.ToghofName = reason.costmachineryinteruptionreason_toghofname;
                row.ToghofHesabdari = reason.costmachineryinteruptionreason_toghofhesabdari;
                row.ToghofBHesabdari = reason.costmachineryinteruptionreason_toghofBHesabdari;
                db.SubmitChanges();
                return true;
            }
        }

        /// <summary>Deletes the stoppage reason of that code; result is the count of rows deleted, false when there was none.</summary>
        public bool DeleteMachineryInteruptionReason(CommonData.DamaDataBase dataBase, int id, ref int result)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.CostMachineryInteruptionReasons.Where(r => r.ID == id).ToList();
                db.CostMachineryInteruptionReasons.DeleteAllOnSubmit(rows);
                db.SubmitChanges();
                result = rows.Count;
                return rows.Count > 0;
            }
        }
    }
}
