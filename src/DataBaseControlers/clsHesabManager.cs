using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>
    /// The general accounts (clsKol) of the chart of accounts over dbo.hesab, and their merge nodes (clsN, dbo.hesabn).
    /// A general account's Id is its code. A general account is one of class 1, or one whose parent is a group
    /// account (an account without parent). Added and updated accounts are written by Commit; a merge node is
    /// written as it is added, so that its Id can be kept.
    /// </summary>
    public class clsHesabManager
    {
        LinqDataBaseDataContext db;

        LinqDataBaseDataContext Db
        {
            get { return db ?? (db = new LinqDataBaseDataContext()); }
        }

        IQueryable<hesab> Kols
        {
            get
            {
                var accounts = Db.hesabs;
                return accounts.Where(h => h.TypeClass == 1 || accounts.Any(g => g.code == h.Code_Hesab_kol && g.Code_Hesab_kol == null && g.TypeClass != 1));
            }
        }

        static clsKol ToKol(hesab h)
        {
            return new clsKol
            {
                Id = (int)h.code, Code = h.code.ToString(), Onvan = h.title ?? "", OwnerKol = h.OwnerKol, OwnerN = h.OwnerN, Mali = h.Mali,
                LevelAfloatID1 = h.LevelAfloatID1, LevelAfloatID2 = h.LevelAfloatID2, LevelAfloatID3 = h.LevelAfloatID3,
                Saghf_Etbar = h.Saghf_Etbar, Saghf_EtbarMojoodi = h.Saghf_EtbarMojoodi, MahHesab = h.MahHesab, TypeClass = h.TypeClass
            };
        }

        static void SetHesab(hesab h, clsKol kol)
        {
            h.title = kol.Onvan;
            h.OwnerKol = kol.OwnerKol;
            h.OwnerN = kol.OwnerN;
            h.Mali = kol.Mali;
            h.LevelAfloatID1 = kol.LevelAfloatID1;
            h.LevelAfloatID2 = kol.LevelAfloatID2;
            h.LevelAfloatID3 = kol.LevelAfloatID3;
            h.Saghf_Etbar = kol.Saghf_Etbar;
            h.Saghf_EtbarMojoodi = kol.Saghf_EtbarMojoodi;
            h.MahHesab = kol.MahHesab;
            h.TypeClass = kol.TypeClass;
        }

        static clsKol NotFound()
        {
            return new clsKol { Id = -1, Code = "", Onvan = "" };
        }

        /// <summary>The code of a code text; of a merge code "code,detail" its first part; -1 when it is none.</summary>
        static decimal CodeOf(string code)
        {
            decimal value;
            return decimal.TryParse((code ?? "").Split(',')[0].Trim(), out value) ? value : -1;
        }

        /// <summary>Every general account, by code.</summary>
        public System.Collections.Generic.List<clsKol> get_list()
        {
            return Kols.OrderBy(h => h.code).ToList().Select(ToKol).ToList();
        }

        /// <summary>The highest code of a general account; 0 when there is none.</summary>
        public int get_lastkey()
        {
            return (int)(Kols.Select(h => (decimal?)h.code).Max() ?? 0);
        }

        /// <summary>The general account of the highest code; null when there is none.</summary>
        public clsKol get_lastobj()
        {
            var last = Kols.OrderByDescending(h => h.code).FirstOrDefault();
            return last == null ? null : ToKol(last);
        }

        /// <summary>The general account of the code (of a merge code, its first part); an account of Id -1 when there is none.</summary>
        public clsKol get_objByCode(string code)
        {
            decimal value = CodeOf(code);
            var found = Kols.FirstOrDefault(h => h.code == value);
            return found == null ? NotFound() : ToKol(found);
        }

        public clsKol get_objByID(int id)
        {
            var found = Kols.FirstOrDefault(h => h.code == id);
            return found == null ? NotFound() : ToKol(found);
        }

        /// <summary>Adds the general account of its code (as class 1 when it has no parent).</summary>
        public void add(clsKol kol)
        {
            var h = new hesab { code = CodeOf(kol.Code) };
            SetHesab(h, kol);
            Db.hesabs.InsertOnSubmit(h);
        }

        /// <summary>Writes the merge node and gives its Id.</summary>
        public int add(clsN node)
        {
            var row = new hesabn { Onvan = node.Onvan, Code = node.Code, TypeClass = node.TypeClass, Level = node.Level, OwnerKol = node.OwnerKol, OwnerN = node.OwnerN, MapId = node.MapId };
            using (var context = new LinqDataBaseDataContext())
            {
                context.GetTable<hesabn>().InsertOnSubmit(row);
                context.SubmitChanges();
            }
            node.Id = row.Id;
            return row.Id;
        }

        /// <summary>
        /// Writes the account's columns over the stored account of its Id (its code). A changed code first moves the
        /// account there, with the accounts and voucher rows under it; a code that is taken or no number keeps it under its own.
        /// </summary>
        public void update(clsKol kol)
        {
            decimal code = CodeOf(kol.Code);
            if (code != kol.Id && !(code > 0 && new Elsanex.clsHesab().ConvertHesab(kol.Id, (long)code, kol.Onvan)))
                code = kol.Id;
            var h = Db.hesabs.FirstOrDefault(a => a.code == code);
            if (h != null)
                SetHesab(h, kol);
        }

        /// <summary>Removes the account of the Id (its code).</summary>
        public void remove(clsKol kol)
        {
            var h = Db.hesabs.FirstOrDefault(a => a.code == kol.Id);
            if (h != null)
                Db.hesabs.DeleteOnSubmit(h);
        }

        /// <summary>Whether accounts stand under the account of the code.</summary>
        public bool has_children(int id)
        {
            return Db.hesabs.Any(h => h.Code_Hesab_kol == id);
        }

        /// <summary>Writes what was added, updated and removed; later reads see the stored accounts anew.</summary>
        public void Commit()
        {
            if (db == null)
                return;
            try
            {
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
                db = null;
            }
        }
    }

    public partial class clsKol : System.ICloneable
    {
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public partial class clsN
    {
        public clsN(int id, string onvan, string code, int typeClass, int level, int ownerKol, int ownerN)
        {
            Id = id;
            Onvan = onvan;
            Code = code;
            TypeClass = typeClass;
            Level = level;
            OwnerKol = ownerKol;
            OwnerN = ownerN;
        }

        public int Id { get; set; }
        public string Onvan { get; set; }
        public string Code { get; set; }
        public int TypeClass { get; set; }
        public int Level { get; set; }
        public int OwnerKol { get; set; }
        public int OwnerN { get; set; }
    }

    public partial class clsMahiat
    {
        /// <summary>The natures a general account may have (Id, Name), the first being the default.</summary>
        public static DataTable Get_ShomarandehKol()
        {
            var table = new DataTable("Mahiat");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(0, "بدهکار - بستانکار");
            table.Rows.Add(1, "بدهکار");
            table.Rows.Add(2, "بستانکار");
            return table;
        }
    }
}
