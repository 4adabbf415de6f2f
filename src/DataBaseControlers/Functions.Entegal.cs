using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    // What the permanent closing of accounts (frmBastanHesabDaem) reads and writes: the accounts by
    // level, the rows added to the new period's opening voucher, the closing's settings.

    /// <summary>The levels of the chart of accounts.</summary>
    public enum LevelHesab
    {
        Kol,
        Moin,
        Tafsili,
    }

    /// <summary>The accounts of a level: general accounts (Kol) have no account above them.</summary>
    public static class DBHesab
    {
        public static List<viewhesab> Select(LevelHesab level)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var all = db.viewhesabs.ToList();
                var parents = new HashSet<decimal>(all.Where(h => h.Code_Hesab_kol != null).Select(h => h.Code_Hesab_kol.Value));
                if (level == LevelHesab.Kol)
                    return all.Where(h => h.Code_Hesab_kol == null).OrderBy(h => h.code).ToList();
                if (level == LevelHesab.Moin)
                    return all.Where(h => h.Code_Hesab_kol != null && parents.Contains(h.code)).OrderBy(h => h.code).ToList();
                return all.Where(h => h.Code_Hesab_kol != null && !parents.Contains(h.code)).OrderBy(h => h.code).ToList();
            }
        }
    }

    public partial class viewhesab
    {
        public string title { get { return onvan; } }
    }

    /// <summary>A user's view of a licensed part of the program (table dbo.user_viewlicenc).</summary>
    [Table(Name = "dbo.user_viewlicenc")]
    public partial class user_viewlicenc
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int UserId { get; set; }
        [Column] public int Licenc { get; set; }
    }

    public partial class user
    {
        /// <summary>A working copy of the user.</summary>
        public user(user other) : this()
        {
            CopyProperty(other);
        }

        /// <summary>Takes the other user's values.</summary>
        public void CopyProperty(user other)
        {
            if (other == null)
                return;
            ID = other.ID; user_name = other.user_name; password = other.password; Name = other.Name; Family = other.Family;
            IsAdmin = other.IsAdmin; year_id = other.year_id; Ostan = other.Ostan; StoreCode = other.StoreCode;
            Moassese_Name = other.Moassese_Name; Branch_Name = other.Branch_Name; MKod = other.MKod;
            StartDate = other.StartDate; EndDate = other.EndDate; Edit = other.Edit;
        }

        /// <summary>Whether the user edits on the screen at hand.</summary>
        public bool Edit { get; set; }
        /// <summary>Full rights: the administrator's.</summary>
        public bool Full { get { return IsAdmin; } }
        /// <summary>Whether the user may carry the accounts over into the new period (the administrator).</summary>
        public bool hasEf { get { return IsAdmin; } }
        public string Username { get { return user_name; } }
    }

    public partial class ClsDBMakseds
    {
        /// <summary>Whether the last closing added the reverse rows (setting "LastMakosed" of dbo.cnf); the default when it never ran.</summary>
        public static bool LastMakosed(bool defaultValue)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                string value = db.cnfs.Where(c => c.code == "LastMakosed").Select(c => c.txt).FirstOrDefault();
                return value == null ? defaultValue : value == "1";
            }
        }
    }

    public partial class ClsDBSelects
    {
        /// <summary>
        /// Shows the account of the code box among accounts (its title, and the next voucher number of
        /// the new period) and returns its balance carried over; 0 when the code is none of them.
        /// </summary>
        public decimal fetchHesabs(List<viewhesab> accounts, ref Elsanex.Fennotro8TextBox txtCode, ref UserControls.UCLabel labTitle,
            ref Elsanex.Fennotro8TextBox txtDate, ref int sanNo, ref Elsanex.Fennotro8TextBox txtSharh)
        {
            decimal code = txtCode.Text.ToDecimal();
            viewhesab found = (accounts ?? new List<viewhesab>()).FirstOrDefault(h => h.code == code);
            if (found == null)
                return 0m;
            labTitle.Text = found.onvan;
            sanNo = (int)Elsanex.san_no.CurrentNumber(null, "423");
            var list = new List<decimal>();
            Elsanex.Function.HappendSelect2(new LinqDataBaseDataContext(), -1, 0, 0, true, 1, ref list, Elsanex.DateTimeDuration.das, null, txtDate.Text.Length == 0 ? null : txtDate.Text);
            int at = list.IndexOf(code);
            return at >= 0 && at % 2 == 0 ? list[at + 1] : 0m;
        }

        /// <summary>The balance of accounts that are no general account: the value given, as no other is held.</summary>
        public decimal fetchHesabsNonMain(decimal balance, object filter)
        {
            return balance;
        }
    }

    public partial class clsDBHesab
    {
        /// <summary>Moves the new period's opening rows of the account to the date and description given (with reverse rows, of the reverse voucher too).</summary>
        public void EslahHesabIsSazmani(bool makos, decimal code, string date, string sharh)
        {
            DBRoozHeader.Query("UPDATE [dbo].[rooz] SET [sharh] = @p0 WHERE [code] = @p1 AND [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = @p2)",
                sharh, code, Elsanex.san_no.NewDorehId);
            DBRoozHeader.Query("UPDATE [dbo].[roozheader] SET [Date] = @p0 WHERE [DorehId] = @p1 AND [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[rooz] WHERE [code] = @p2)",
                date, Elsanex.san_no.NewDorehId, code);
        }
    }

    public partial class clsLog
    {
        /// <summary>Records a failed operation in the error log.</summary>
        public void AddDataException(user currentUser, string where, string data, string message)
        {
            new global::Utilities.ClsErrorLog(where, message, data, currentUser == null ? "" : currentUser.user_name, DateTime.Now);
        }
    }

    public partial class LinqDataBaseDataContext
    {
        public Table<user_viewlicenc> user_viewlicenc { get { return GetTable<user_viewlicenc>(); } }
        /// <summary>The machines (parties' devices) under an account, as the ledger card reads them.</summary>
        public Table<tblMashin> tblMashin { get { return GetTable<tblMashin>(); } }

        /// <summary>The context's connection, which CloseEnd closes and lets go.</summary>
        public ContextConnection connection { get { return new ContextConnection(this); } }

        public class ContextConnection
        {
            private readonly LinqDataBaseDataContext context;
            public ContextConnection(LinqDataBaseDataContext context) { this.context = context; }
            public void CloseEnd() { context.Connection.Close(); context.Dispose(); }
        }

        /// <summary>Adds a row (the account's debit or credit) to the voucher; returns the voucher's code.</summary>
        public long UpDateSanadSubst(long codeRooz, decimal code, decimal bed, decimal bes, string date, string sharh)
        {
            var title = hesabs.Where(h => h.code == code).Select(h => h.title).FirstOrDefault();
            int radif = DBRoozHeader.Query("SELECT COUNT(*) FROM [dbo].[rooz] WHERE [CodeRooz] = @p0", codeRooz).Rows[0][0].ToInt() + 1;
            DBRoozHeader.Query("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan], [sharh], [NoeBorBes]) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                codeRooz, radif, code, title, bed, bes, sharh, EtypeBorBes.bes.ToString());
            return codeRooz;
        }
    }
}
