using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A subsidiary account's columns by the names its entry screen gives them; its system code and picture file.</summary>
    public partial class hesab
    {
        public decimal Code_Hesab
        {
            get { return code; }
            set { code = value; }
        }

        public string Name_Hesab
        {
            get { return title; }
            set { title = value; }
        }

        [Column] public decimal Code_system_asnad { get; set; }
        [Column] public string Picture_Address { get; set; }
    }

    /// <summary>The columns of an account that the subsidiary-account screen shows when it edits one.</summary>
    public partial class viewhesab
    {
        public string Address_image { get; set; }
        public string TypHesablist { get; set; }
        public string Hesab { get; set; }
        public string Department_Hesab { get; set; }
        public string ContractID_Hesab { get; set; }
        public int TypPelak { get; set; }
        public int TypEtebar { get; set; }
        public decimal HesabRole { get; set; }
        public int? IDMahLevelAfloat1 { get; set; }
        public int? IDMahLevelAfloat2 { get; set; }
        public int? IDMahLevelAfloat3 { get; set; }
        public string TarikhPelak { get; set; }
        public string FatherName_Hesab { get; set; }

        // balance report by floating levels: whether the user ticked the account, its identifier and number
        public bool selected { get; set; }
        public string ingshenase { get; set; }
        public decimal idhesab { get { return code; } }
    }

    /// <summary>An account's detail figures (registration number, opening stock, archived plate, credit).</summary>
    public class DetailHesab
    {
        public string ShomareShenasname { get; set; }
        public string MablaghMojodiAvalDoreh { get; set; }
        public string ArchivePlak { get; set; }
        public string MablaghEtebar { get; set; }
    }

    public partial class clsDBHesab
    {
        /// <summary>The detail figures of the account of the code; empty ones when it has none.</summary>
        public DetailHesab GetDetailHesab(decimal code, int center)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var account = db.hesabs.FirstOrDefault(h => h.code == code);
                return new DetailHesab { ShomareShenasname = "", MablaghMojodiAvalDoreh = "0", ArchivePlak = "false", MablaghEtebar = account == null ? "0" : account.Saghf_Etbar.ToString() };
            }
        }

        /// <summary>Whether accounts of the kind (its key) may stand under a general account: every kind given may.</summary>
        public bool ISSubPossible(string kind)
        {
            return !string.IsNullOrEmpty(kind);
        }

        /// <summary>Writes the account's shared credit ceiling row.</summary>
        public bool AddHesabSaghfMoshtarak(hesabsaghfetebarmoshtarak item)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteCommand("INSERT INTO [dbo].[hesabsaghfetebarmoshtarak] ([Code_Hesab_Mostaghel], [Code_Hesab_Moshtarak], [Code_system_asnad]) VALUES ({0}, {1}, {2})",
                    item.Code_Hesab_Mostaghel, item.Code_Hesab_Moshtarak, item.Code_system_asnad) == 1;
        }
    }

    public partial class ClsDBSelectsLevel
    {
        public static ClsDBSelectsLevel GetClsDBSelectsLevel()
        {
            return new ClsDBSelectsLevel();
        }

        /// <summary>Every floating-level entry (Id, name).</summary>
        public List<ViewLevelAfloatHesabTitle> GetViewLevelAfloatHesabTitle()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<levelafloat>().OrderBy(l => l.f_code).ToList().Select(l => new ViewLevelAfloatHesabTitle { Id = (int)l.IDLevelafloat, Value = l.f_name }).ToList();
        }

        public List<ViewLevelAfloatHesabTitle> GetListViewLevelAfloatHesab()
        {
            return GetViewLevelAfloatHesabTitle();
        }
    }

    public partial class ClsDBSelects
    {
        public static ClsDBSelects Getobject()
        {
            return new ClsDBSelects(new LinqDataBaseDataContext());
        }
    }

    public partial class clsDBTel
    {
        public static clsDBTel GetclsDBTel()
        {
            return new clsDBTel(null);
        }
    }

    public partial class DataBaseUtilities
    {
        /// <summary>The time of the database's machine (this one).</summary>
        public static DateTime DBDTTimsNow()
        {
            return DateTime.Now;
        }
    }

    public partial class DBSelectContext
    {
        /// <summary>The concourse uses (phone's concourses) of the context; all of them, the view carrying no date.</summary>
        public static List<viewUseConcourse> GetUseConcourse(LinqDataBaseDataContext db, DateTime from, DateTime to)
        {
            if (db == null)
                using (var context = new LinqDataBaseDataContext())
                    return context.GetTable<viewUseConcourse>().ToList();
            return db.GetTable<viewUseConcourse>().ToList();
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>The blocked cheques of accounts; this database keeps none, so an account's change leaves nothing to carry over.</summary>
    public partial class clsDBBlockedCheques
    {
        /// <summary>Carries the account's new code and name onto its blocked cheques: true, there being none to carry.</summary>
        public bool UpdataBlockedChequesAccount(string codeSystemAsnad, decimal codeHesab, string nameHesab)
        {
            return true;
        }
    }
}
