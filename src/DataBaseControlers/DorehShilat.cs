using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace DataBaseControlers
{
    // Fishery periods (dorehshilat) under the floating level tree: their entries, log, and the helpers their
    // screen calls.

    /// <summary>An entry of a period (table dbo.drperioddoreh): the activity it stands for.</summary>
    [Table(Name = "dbo.drperioddoreh")]
    public partial class drperioddoreh
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int iddoreh { get; set; }
        [Column] public int idperioddorehact { get; set; }

        public drperioddorehact drperioddorehact
        {
            get
            {
                using (var db = new LinqDataBaseDataContext())
                    return db.GetTable<drperioddorehact>().FirstOrDefault(a => a.ID == idperioddorehact) ?? new drperioddorehact();
            }
        }
    }

    /// <summary>An activity of a period's entry (table dbo.drperioddorehact) and the actor it names.</summary>
    [Table(Name = "dbo.drperioddorehact")]
    public partial class drperioddorehact
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int? idactor { get; set; }
    }

    /// <summary>The log of closed periods (table dbo.dorehshilatlog).</summary>
    [Table(Name = "dbo.dorehshilatlog")]
    public partial class dorehshilatlog
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int IDDoreh { get; set; }
    }

    public partial class dorehshilat
    {
        /// <summary>The entries of the period.</summary>
        public List<drperioddoreh> drperioddorehs
        {
            get
            {
                using (var db = new LinqDataBaseDataContext())
                    return db.GetTable<drperioddoreh>().Where(p => p.iddoreh == IDManage).ToList();
            }
        }

        /// <summary>Deletes the period with its entries; with log its closing log rows go too.</summary>
        public void DeleteAll(bool log)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<drperioddoreh>().DeleteAllOnSubmit(db.GetTable<drperioddoreh>().Where(p => p.iddoreh == IDManage));
                if (log)
                    db.GetTable<dorehshilatlog>().DeleteAllOnSubmit(db.GetTable<dorehshilatlog>().Where(l => l.IDDoreh == IDManage));
                db.dorehshilats.DeleteAllOnSubmit(db.dorehshilats.Where(d => d.IDManage == IDManage));
                db.SubmitChanges();
            }
        }
    }

    /// <summary>A list of rows as the level screens keep them.</summary>
    public partial class listex<T> : List<T>
    {
        public listex() { }
        public listex(IEnumerable<T> rows) : base(rows) { }
    }

    public static class ListexExtensions
    {
        public static listex<T> ToListex<T>(this IEnumerable<T> rows)
        {
            return new listex<T>(rows);
        }

        /// <summary>A copy of the row (of the table's type), as it stood before it is edited.</summary>
        public static T CopyObject<T>(this T self, T source, Table<T> table, string mode) where T : class
        {
            return (T)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(source, null);
        }
    }

    /// <summary>The database a period's log is kept in.</summary>
    public class clsDBDatabases
    {
        public database GetDataByJMDataBase(user currentUser)
        {
            return new database();
        }
    }

    public partial class clsDBDorehShilat
    {
        public user CurrentUser { get; set; }

        public clsDBDorehShilat(user currentUser)
        {
            CurrentUser = currentUser;
            idb = new clsDBDatabases();
        }

        public clsDBDatabases idb { get; set; }

        /// <summary>Whether the period stands in the log of closed periods.</summary>
        public bool ExistInLog(database jmDatabase, int idManage)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<dorehshilatlog>().Any(l => l.IDDoreh == idManage);
        }
    }

    public partial class clsDBLevelAfloats
    {
        /// <summary>Splits a level's dotted code: its last part is the level's IDManage; Tafsil is that level's row (null when none).</summary>
        public static Elsanex.clsLevelAfloat SeparationCodeLevel(string code)
        {
            string last = code.Contains('.') ? code.Substring(code.LastIndexOf('.') + 1) : code;
            long id = last.ToInt32();
            using (var db = new LinqDataBaseDataContext())
                return new Elsanex.clsLevelAfloat { IDManage = id, Tafsil = db.GetTable<levelafloat>().FirstOrDefault(l => l.IDManage == id) };
        }
    }

    public partial class clsDBSubAgent
    {
        public user Requirement { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }

        public void SetRequiremrnt(user requirement, DateTime fromDate, DateTime toDate)
        {
            Requirement = requirement;
            FromDate = fromDate;
            ToDate = toDate;
        }

        /// <summary>Whether sub-units (sub-agents) stand under that code.</summary>
        public bool ExistSubUnit(string code)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.drsubagents.Any(s => s.codeafloat == code);
        }

        /// <summary>Whether members (sub-agents) stand in the branch of that code.</summary>
        public static bool ExistBrandMembers(string code, int levelNumber)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.drsubagents.Any(s => s.codeafloat == code || s.codeafloat.StartsWith(code + "."));
        }
    }

    public partial class clsPublic
    {
        public static string GetTreeviewRoot(TreeView tree)
        {
            return "سطوح شناور";
        }

        public static bool FindTNByTag(UserControls.UCTreeView tree, long tag)
        {
            return tree.SetNodebyTag(tag);
        }

        /// <summary>Whether the user may do that on the screen: any logged-in user may; else says so when asked.</summary>
        public static bool ExistMessage(AccessState access, user currentUser, string form, bool showMessage = true)
        {
            if (currentUser != null)
                return true;
            if (showMessage)
                ShowMessage("شما به این عملیات دسترسی ندارید", form, tipoMessage: TipoMessage.ErrorHand);
            return false;
        }

        public static DialogResult ShowMessage(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.None, TipoMessage tipoMessage = TipoMessage.Information)
        {
            return UserControls.UCMessageBox.Show(text, caption, buttons, tipoMessage == TipoMessage.ErrorHand ? MessageBoxIcon.Hand : icon);
        }

        public static DialogResult ShowMessage(IWin32Window owner, string text, TipoMessage tipoMessage = TipoMessage.Information)
        {
            return ShowMessage(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, tipoMessage);
        }

        public static string GetMessage(AmunitionPublic.Message message)
        {
            switch (message)
            {
                case AmunitionPublic.Message.NotHaveChildInLevelAfloat:
                    return "سطح {0} زیرمجموعه دارد و کد آن قابل اصلاح نیست";
                case AmunitionPublic.Message.DeleteTafsil:
                    return "آیا از حذف اطمینان دارید؟";
                default:
                    return "اطلاعات وارد شده تکراری است";
            }
        }

        /// <summary>Empties every text box of the form.</summary>
        public static void ClearTextBox(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TextBox)
                    control.Text = "";
                ClearTextBox(control);
            }
        }
    }
}
