using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // Sales and purchase: the tables its screens read.
    public partial class LinqDataBaseDataContext
    {
        public Table<barbari> barbaris { get { return GetTable<barbari>(); } }

        /// <summary>The company whose database this is, as the screens' titles show it.</summary>
        public string info
        {
            get
            {
                company c = companies.FirstOrDefault();
                return c == null || string.IsNullOrEmpty(c.Moassese_Name) ? "" : "(" + c.Moassese_Name + ")";
            }
        }

        /// <summary>The field and title of a report column, by its key.</summary>
        public IQueryable<ColumnTitleProperty> GetColumnTitleProperty(string code)
        {
            return GetTable<ColumnTitleProperty>().Where(c => c.Code == code);
        }

        /// <summary>The purchase contracts with the invoice each was made for.</summary>
        public IQueryable<ViewFactorHeaderBon> ViewFactorHeaderBon()
        {
            return GetTable<ViewFactorHeaderBon>().OrderBy(v => v.Code_kf);
        }

        /// <summary>The lines of the receipt of a purchase contract (flag 0: all its lines).</summary>
        public IQueryable<ViewFactFoo> ViewFactFoo(int code_kf, int flag)
        {
            return GetTable<ViewFactFoo>().Where(v => v.Code_kf == code_kf && (flag == 0 || v.Flag == flag)).OrderBy(v => v.Radif);
        }

        /// <summary>The contacts of a group (1: the management).</summary>
        public IQueryable<ViewDrugGorupcontact> ViewDrugGorupcontacts(int groupID)
        {
            return GetTable<ViewDrugGorupcontact>().Where(v => v.GroupID == groupID).OrderBy(v => v.ID);
        }
    }

    /// <summary>A purchase contract (kf), its supplier (kh_for), the invoice it was made for, its type (Flag_for: 1 to 3 sale and return) and total.</summary>
    [Table(Name = "dbo.ViewFactorHeaderBon")]
    public partial class ViewFactorHeaderBon
    {
        [Column(IsPrimaryKey = true)] public int Code_kf { get; set; }
        [Column] public string Code_kfName { get; set; }
        [Column] public int kh_for { get; set; }
        [Column] public string kh_forName { get; set; }
        [Column] public int Factor { get; set; }
        [Column] public int Flag_for { get; set; }
        [Column] public decimal mablaghkol { get; set; }

        /// <summary>The contracts of this supplier made for this invoice.</summary>
        public static List<ViewFactorHeaderBon> Select(int kh_for, int factor)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ViewFactorHeaderBon().Where(v => v.kh_for == kh_for && v.Factor == factor).ToList();
        }
    }

    /// <summary>A line of a purchase contract's receipt: the goods, quantity, price and amount.</summary>
    [Table(Name = "dbo.ViewFactFoo")]
    public partial class ViewFactFoo
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Code_kf { get; set; }
        [Column] public int Flag { get; set; }
        [Column] public int Radif { get; set; }
        [Column] public string NameKala { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal Fee { get; set; }
        [Column] public decimal Mablagh { get; set; }
    }

    /// <summary>A contact of a group: name and mobile.</summary>
    [Table(Name = "dbo.ViewDrugGorupcontacts")]
    public partial class ViewDrugGorupcontact
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int GroupID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string Mobile { get; set; }
    }

    /// <summary>A report column's key, the field it shows and its title.</summary>
    [Table(Name = "dbo.ColumnTitleProperty")]
    public partial class ColumnTitleProperty
    {
        [Column(IsPrimaryKey = true)] public string Code { get; set; }
        [Column] public string FieldName { get; set; }
        [Column] public string Title { get; set; }
    }

    /// <summary>A carrier (barbari) that takes the goods of an invoice: its name, phones, manager and place of work.</summary>
    [Table(Name = "dbo.barbari")]
    public partial class barbari
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int BarbariRadif { get; set; }
        [Column] public string BarbariName { get; set; }
        [Column] public string Tel { get; set; }
        [Column] public string Mobile { get; set; }
        [Column] public string MasoleBarbari { get; set; }
        [Column] public string City { get; set; }
    }

    public partial class ViewBarbari
    {
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string MasoleBarbari { get; set; }
        public string City { get; set; }
    }

    /// <summary>
    /// The rows of a carriers' list. N_factor is the prefix of the list's columns (Barbari: BarbariRadif,
    /// BarbariName), which the picker also sorts on.
    /// </summary>
    public class Controller_T_Barbari<T> where T : ViewBarbari, new()
    {
        public IEnumerable<T> GetAllItemByN_Factor(string N_factor)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                return db.barbaris.OrderBy(b => b.BarbariRadif).ToList().Select(b => new T
                {
                    BarbariRadif = b.BarbariRadif,
                    BarbariName = b.BarbariName,
                    Tel = b.Tel,
                    Mobile = b.Mobile,
                    MasoleBarbari = b.MasoleBarbari,
                    City = b.City,
                }).ToList();
            }
        }
    }
    /// <summary>The price lists as a screen of the given kind reads them.</summary>
    public partial class pricelist
    {
        public pricelist()
        {
        }

        public pricelist(global::Utilities.EnSetrr pESetrr)
        {
        }

        /// <summary>The price lists that match the condition (it may read the unmapped select mark, so it runs on the rows read).</summary>
        public List<pricelist> Fetch(System.Linq.Expressions.Expression<System.Func<pricelist, bool>> where)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<pricelist>().ToList().Where(where.Compile()).ToList();
        }
    }
}

namespace DataBaseControlers
{
    // orders (sefaresh)
    public partial class LinqDataBaseDataContext
    {
        public Table<GirisheSefaresh> GirisheSefareshes { get { return GetTable<GirisheSefaresh>(); } }
    }

    /// <summary>An order of goods (girishe sefaresh): the goods and the quantity ordered, in its main unit.</summary>
    [Table(Name = "dbo.GirisheSefaresh")]
    public partial class GirisheSefaresh
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int CodeKala { get; set; }
        [Column] public decimal Qty { get; set; }
    }

    /// <summary>An invoice's account (its other party's code), the sum of its goods' quantities and its discount (invoice lists).</summary>
    public partial class headerfactor
    {
        [Column] public long CodeHesab { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal Takhfif { get; set; }
    }
}
