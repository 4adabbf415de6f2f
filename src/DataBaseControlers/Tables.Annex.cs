/*
 * Maps the voucher list view and the voucher annex table for LINQ to SQL, and reads, adds and
 * deletes annex files. An annex belongs to a voucher row by its voucher number and row number, and
 * each operation opens and closes its own data context.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A voucher row of the vouchers list (view dbo.ViewListAsnad over dbo.rooz and dbo.roozheader).</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewListAsnad")]
    public partial class ViewListAsnad
    {
        [System.Data.Linq.Mapping.Column] public long ID { get; set; }
        [System.Data.Linq.Mapping.Column] public int Radif { get; set; }
        [System.Data.Linq.Mapping.Column] public string Date { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal code_hesab { get; set; }
        [System.Data.Linq.Mapping.Column] public string Onvan { get; set; }
        [System.Data.Linq.Mapping.Column] public string sharh2 { get; set; }
    }

    /// <summary>An annex file of a voucher (table dbo.roozannex).</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.roozannex")]
    public partial class roozannex
    {
        /// <summary>
        /// The database assigns the ID, and SubmitChanges writes it back into the object.
        /// </summary>
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal san_no { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Radif { get; set; }
        [System.Data.Linq.Mapping.Column] public string AnnexName { get; set; }
        /// <summary>
        /// The whole file is held in memory as one byte array.
        /// </summary>
        [System.Data.Linq.Mapping.Column(DbType = "VarBinary(MAX)")] public byte[] Annex { get; set; }
    }

    /// <summary>The annex files of the vouchers: read, add and delete.</summary>
    public partial class clsDBRoozAnnex
    {
        /// <summary>The annex files of one voucher row.</summary>
        public List<roozannex> Fetch(decimal san_no, decimal Radif)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<roozannex>().Where(p => p.san_no == san_no && p.Radif == Radif).OrderBy(p => p.ID).ToList();
        }

        public void Insert(decimal san_no, decimal Radif, string AnnexName, byte[] Annex)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // ID is left at 0 for the database to fill in.
                db.GetTable<roozannex>().InsertOnSubmit(new roozannex { san_no = san_no, Radif = Radif, AnnexName = AnnexName, Annex = Annex });
                db.SubmitChanges();
            }
        }

        public void Delete(long ID)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<roozannex>();
                // The matching row is loaded and then deleted on submit; an unknown ID deletes
                // nothing and raises no error.
                table.DeleteAllOnSubmit(table.Where(p => p.ID == ID));
                db.SubmitChanges();
            }
        }
    }
}
