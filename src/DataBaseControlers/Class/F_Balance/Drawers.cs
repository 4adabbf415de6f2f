using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers.Class.F_Balance
{
    // The scales' drawers (kashou): each drawer of a scale (dbo.balancedrawer) with the goods kept under it
    // (dbo.balancedrawerkala, dbo.balancekalaitem), and the price kinds and goods kinds they are chosen from.

    [Table(Name = "dbo.balancedrawer")]
    public class balancedrawer
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public int OldID { get; set; }
        [Column] public string NameBalance { get; set; }
        [Column] public string BalanceIP { get; set; }
        [Column] public int NumberBooth { get; set; }
        [Column] public decimal TypePirce { get; set; }
    }

    [Table(Name = "dbo.balancedrawerkala")]
    public class balancedrawerkala
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int id { get; set; }
        [Column] public int Chitem { get; set; }
        [Column] public int OldID { get; set; }
        [Column] public int distance { get; set; }
        [Column] public int TypeKala { get; set; }
        [Column] public int TypeProduct { get; set; }
        [Column] public string NameBalance { get; set; }
    }

    [Table(Name = "dbo.balancekalaitem")]
    public class balancekalaitem
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int id { get; set; }
        [Column] public int Chitem { get; set; }
        [Column] public int OldID { get; set; }
        [Column] public int TypeKala { get; set; }
        [Column] public string NameBalance { get; set; }
        [Column] public int CodeKala { get; set; }
    }

    /// <summary>The database's record of a written row: the number it was kept under.</summary>
    public class clsBalanceRecord
    {
        public long TransactionID { get; set; }
    }

    /// <summary>Makes the scales' data classes by their names.</summary>
    public class DBObjectFactory
    {
        public object CreateObject(string name, string connection)
        {
            Type type = typeof(DBObjectFactory).Assembly.GetType(typeof(DBObjectFactory).Namespace + "." + name, true);
            return Activator.CreateInstance(type);
        }
    }

    /// <summary>A table's rows read one after the other: select, then Value of the current row until Eof, MoveNext.</summary>
    public abstract class clsBalanceRecordSet
    {
        private DataTable rows = new DataTable();
        private int position;

        protected abstract string TableName { get; }

        /// <summary>Reads the table's rows (meeting the condition, where given) in the order of the columns named.</summary>
        public void select(string[] orderBy, string where)
        {
            string sql = "SELECT * FROM dbo." + TableName + (string.IsNullOrWhiteSpace(where) ? "" : " WHERE " + where)
                + (orderBy == null || orderBy.Length == 0 ? "" : " ORDER BY " + string.Join(", ", orderBy.Select(c => "[" + c.Replace("]", "") + "]")));
            using (var db = new LinqDataBaseDataContext())
            {
                var connection = db.Connection;
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    rows = new DataTable();
                    using (var reader = command.ExecuteReader())
                        rows.Load(reader);
                }
            }
            position = 0;
        }

        public bool Eof()
        {
            return position >= rows.Rows.Count;
        }

        public object Value(string column)
        {
            return rows.Rows[position][column];
        }

        public void MoveNext()
        {
            position++;
        }
    }

    public partial class clsBalanceTypePrice : clsBalanceRecordSet
    {
        protected override string TableName { get { return "balancetypeprice"; } }
    }

    public partial class clsTypeKala : clsBalanceRecordSet
    {
        protected override string TableName { get { return "balancetypekala"; } }
    }

    public partial class clsDBBalanceKala
    {
        public clsDBBalanceKala() { }

        /// <summary>Keeps the drawer's goods record.</summary>
        public void AddToDataBase()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = new balancedrawerkala { Chitem = Chitem, OldID = OldID, distance = distance, TypeKala = TypeKala, TypeProduct = TypeProduct, NameBalance = NameBalance };
                db.GetTable<balancedrawerkala>().InsertOnSubmit(row);
                db.SubmitChanges();
                id = row.id;
            }
        }
    }

    public partial class clsBalanceKala
    {
        /// <summary>Keeps the goods line of the drawer.</summary>
        public void AddToDataBase()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = new balancekalaitem { Chitem = Chitem, OldID = OldID, TypeKala = TypeKala, NameBalance = NameBalance, CodeKala = CodeKala };
                db.GetTable<balancekalaitem>().InsertOnSubmit(row);
                db.SubmitChanges();
                id = row.id;
            }
        }
    }
}

namespace DataBaseControlers
{
    using DataBaseControlers.Class.F_Balance;

    public partial class clsViewBalanceKala
    {
        /// <summary>Keeps the drawer as a new one; its number becomes the ID.</summary>
        public void AddToDataBase()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = new balancedrawer { OldID = OldID, NameBalance = NameBalance, BalanceIP = BalanceIP, NumberBooth = NumberBooth, TypePirce = TypePirce };
                db.GetTable<balancedrawer>().InsertOnSubmit(row);
                db.SubmitChanges();
                ID = row.ID;
                objclsDataBase.TransactionID = row.ID;
            }
        }

        /// <summary>Writes the drawer's name, address, booth and price kind over the drawer of its ID.</summary>
        public void SaveToDataBase()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var row in db.GetTable<balancedrawer>().Where(d => d.ID == ID))
                {
                    row.NameBalance = NameBalance;
                    row.BalanceIP = BalanceIP;
                    row.NumberBooth = NumberBooth;
                    row.TypePirce = TypePirce;
                }
                db.SubmitChanges();
            }
        }

        public void RemoveFromDataBase()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<balancedrawer>().DeleteAllOnSubmit(db.GetTable<balancedrawer>().Where(d => d.ID == ID));
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// The drawers, each with its goods record (the first kept under its drawer number, else one naming only the drawer),
        /// whose records meet the conditions of the filter, in its order.
        /// </summary>
        public List<clsViewBalanceKala> FillListByOldID(clsDBBalanceKala filter)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var goods = db.GetTable<balancedrawerkala>().ToList();
                var drawers = db.GetTable<balancedrawer>().ToList().Select(d =>
                {
                    var kept = goods.FirstOrDefault(g => g.OldID == d.OldID);
                    var record = kept == null
                        ? new clsDBBalanceKala { OldID = d.OldID }
                        : new clsDBBalanceKala { id = kept.id, Chitem = kept.Chitem, OldID = kept.OldID, distance = kept.distance, TypeKala = kept.TypeKala, TypeProduct = kept.TypeProduct, NameBalance = kept.NameBalance };
                    record.ViewID = d.ID;
                    record.NameBalance = record.NameBalance ?? d.NameBalance;
                    return new clsViewBalanceKala
                    {
                        ID = d.ID, OldID = d.OldID, NameBalance = d.NameBalance, BalanceIP = d.BalanceIP, NumberBooth = d.NumberBooth, TypePirce = d.TypePirce,
                        objclsDBBalanceKala = record
                    };
                });
                return global::Utilities.LogicalParameters.Apply(drawers, v => v.objclsDBBalanceKala, filter.whereList, filter.orderBy);
            }
        }
    }

    public partial class clsViewBalanceSetting
    {
        /// <summary>The scales, each with its settings record (numbered by the scale), whose records meet the conditions of the filter.</summary>
        public List<clsViewBalanceSetting> FillListByOldID(clsDBBalanceSetting filter)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var scales = db.clsViewBalanceSettings.ToList();
                foreach (var scale in scales)
                    scale.objclsDBBalanceSetting = new clsDBBalanceSetting { OldID = (int)scale.ID, ViewID = scale.ID, NameBalance = scale.NameBalance };
                return global::Utilities.LogicalParameters.Apply(scales, s => s.objclsDBBalanceSetting, filter.whereList, filter.orderBy);
            }
        }
    }
}
