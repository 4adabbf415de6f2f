using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A value of a basic-information list (the pay months, the kinds of day): its number and name.</summary>
    [Table(Name = "dbo.BasicInfo")]
    public partial class BasicInfo
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int TableType { get; set; }
        [Column] public int RecordID { get; set; }
        [Column] public string Name { get; set; }
    }

    /// <summary>The base value of a pay month for a kind of day.</summary>
    [Table(Name = "dbo.ParaRelation")]
    public partial class ParaRelation
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int ParaMonth { get; set; }
        [Column] public int ParaDay { get; set; }
        [Column] public double Base { get; set; }
    }

    public partial class BasicInfoController
    {
        /// <summary>The values of the list (RecordID, Name), in their order.</summary>
        public static DataTable FetchData(EnBasicInfoTable table, global::Utilities.EnMarkazi markazi, bool withEmpty)
        {
            var result = new DataTable(table.ToString());
            result.Columns.Add("RecordID", typeof(int));
            result.Columns.Add("Name", typeof(string));
            if (withEmpty)
                result.Rows.Add(0, "");
            using (var db = new LinqDataBaseDataContext())
                foreach (var v in db.GetTable<BasicInfo>().Where(b => b.TableType == (int)table).OrderBy(b => b.RecordID))
                    result.Rows.Add(v.RecordID, v.Name);
            return result;
        }

        /// <summary>The base values of the month, of the kind of day given (0: of every kind): their row, month, base,
        /// kind of day and the kind's name (Column1, which the screen fills).</summary>
        public static DataTable FetchRelationData(int paraMonth, int paraDayType)
        {
            var result = new DataTable("ParaRelation");
            result.Columns.Add("rCode1", typeof(int));
            result.Columns.Add("rParaMonth", typeof(int));
            result.Columns.Add("rBase", typeof(double));
            result.Columns.Add("rCode2", typeof(int));
            result.Columns.Add("rParaDay", typeof(int));
            result.Columns.Add("Column1", typeof(string));
            using (var db = new LinqDataBaseDataContext())
                foreach (var r in db.GetTable<ParaRelation>().Where(r => r.ParaMonth == paraMonth && (paraDayType == 0 || r.ParaDay == paraDayType)).OrderBy(r => r.ParaDay))
                    result.Rows.Add(r.ID, r.ParaMonth, r.Base, r.ParaDay, r.ParaDay, "");
            return result;
        }

        /// <summary>Saves the base value of the month for the day (a new row where there is none); true when saved.</summary>
        public static bool EditRelationData(int paraMonth, int paraDay, double baseValue)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.GetTable<ParaRelation>().FirstOrDefault(r => r.ParaMonth == paraMonth && r.ParaDay == paraDay);
                if (row == null)
                {
                    row = new ParaRelation { ParaMonth = paraMonth, ParaDay = paraDay };
                    db.GetTable<ParaRelation>().InsertOnSubmit(row);
                }
                row.Base = baseValue;
                db.SubmitChanges();
                return true;
            }
        }

        /// <summary>Deletes the base value of the month for the day; false when there was none.</summary>
        public static bool DelRelationData(int paraMonth, int paraDay)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.GetTable<ParaRelation>().FirstOrDefault(r => r.ParaMonth == paraMonth && r.ParaDay == paraDay);
                if (row == null)
                    return false;
                db.GetTable<ParaRelation>().DeleteOnSubmit(row);
                db.SubmitChanges();
                return true;
            }
        }
    }
}
