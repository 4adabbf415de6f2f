using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The treasury's tables (Schema.sql, block "-- treasury").

    public partial class LinqDataBaseDataContext
    {
        public Table<ssharh> ssharhs { get { return GetTable<ssharh>(); } }
    }

    /// <summary>A title of a list of titles (table dbo.ssharh): Sharh_Group 2 holds the banks, 3 their branches.</summary>
    [Table(Name = "dbo.ssharh")]
    public partial class ssharh
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int Code { get; set; }
        [Column] public string Sharh { get; set; }
        [Column] public int Sharh_Group { get; set; }
        // the description texts the pickers show: the text, its title, its kind (Enssharh) and the lists it is offered in
        [Column] public string sshhr { get; set; }
        [Column(Name = "title")] public string Title { get; set; }
        [Column] public string T_CC { get; set; }
        [Column] public bool? sshhrA { get; set; }
        [Column] public bool? sshhrN { get; set; }
        [Column] public bool? sshhrM { get; set; }
        [Column] public bool? sshhrGh { get; set; }
    }

    /// <summary>The column names of ssharh, for the queries that name a column.</summary>
    public static class ssharh_Fields
    {
        public const string Code = "Code";
        public const string Sharh = "Sharh";
        public const string Sharh_Group = "Sharh_Group";
    }
}

namespace DataBaseControlers
{
    /// <summary>
    /// A cheque of an operation (table dbo.AmaliatChek): the bank account it is drawn on (CodeBank, with the bank, the
    /// account number and the cheque book), its number, the voucher it stands in and the voucher of its operation,
    /// the three floating levels (type, code, name) it is booked under, whether it is an electronic cheque, its due date
    /// and its amount.
    /// </summary>
    [Table(Name = "dbo.AmaliatChek")]
    public partial class TFViewAmaliatChekResult
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public decimal CodeBank { get; set; }
        [Column, System.ComponentModel.DisplayName("بانک")] public string Name_Bank { get; set; }
        [Column, System.ComponentModel.DisplayName("شماره حساب")] public string Sh_Hesab { get; set; }
        [Column, System.ComponentModel.DisplayName("دسته چک")] public string OnvanDaftarName { get; set; }
        [Column, System.ComponentModel.DisplayName("شماره چک")] public int Number { get; set; }
        [Column, System.ComponentModel.DisplayName("شماره سند")] public decimal san_no { get; set; }
        [Column, System.ComponentModel.DisplayName("سند عملیات")] public decimal san_noAmaliat { get; set; }
        [Column, System.ComponentModel.DisplayName("نوع سطح ۱")] public string onvanTypeAfloat_l1 { get; set; }
        [Column, System.ComponentModel.DisplayName("کد سطح ۱")] public string ConcatLevel1 { get; set; }
        [Column, System.ComponentModel.DisplayName("نام سطح ۱")] public string nameLevelAfloat_l1 { get; set; }
        [Column, System.ComponentModel.DisplayName("نوع سطح ۲")] public string onvanTypeAfloat_l2 { get; set; }
        [Column, System.ComponentModel.DisplayName("کد سطح ۲")] public string ConcatLevel2 { get; set; }
        [Column, System.ComponentModel.DisplayName("نام سطح ۲")] public string nameLevelAfloat_l2 { get; set; }
        [Column, System.ComponentModel.DisplayName("نوع سطح ۳")] public string onvanTypeAfloat_l3 { get; set; }
        [Column, System.ComponentModel.DisplayName("کد سطح ۳")] public string ConcatLevel3 { get; set; }
        [Column, System.ComponentModel.DisplayName("نام سطح ۳")] public string nameLevelAfloat_l3 { get; set; }
        [Column, System.ComponentModel.DisplayName("چک الکترونیک")] public bool ElectronicCheck { get; set; }
        [Column, System.ComponentModel.DisplayName("تاریخ")] public System.DateTime? Tarikh { get; set; }
        [Column, System.ComponentModel.DisplayName("مبلغ")] public decimal Mablagh { get; set; }
        // the operation it stands in (its title, clsUTChekHeader.OnvanAmaliatChek) and side, the branch, whom it was
        // received from or paid to (account and title), its pass/collection date and voucher, and its description
        [Column, System.ComponentModel.DisplayName("عملیات")] public string NameAmaliatChek { get; set; }
        [Column(DbType = "Int NOT NULL"), System.ComponentModel.DisplayName("دريافت/پرداخت")] public global::Utilities.EnD_P ED_P { get; set; }
        [Column, System.ComponentModel.DisplayName("بانک/شعبه")] public string Shobe { get; set; }
        [Column, System.ComponentModel.DisplayName("دريافت/پرداخت به")] public decimal code_kf { get; set; }
        [Column, System.ComponentModel.DisplayName("عنوان حساب")] public string onvan { get; set; }
        [Column, System.ComponentModel.DisplayName("تاريخ پاس/وصول")] public string Date_pa_vo { get; set; }
        [Column, System.ComponentModel.DisplayName("شماره سند پاس/وصول")] public decimal san_pa_vo { get; set; }
        [Column, System.ComponentModel.DisplayName("شرح")] public string Mem { get; set; }
        // the Sayad code and name the received cheque edit keeps with it
        [Column, System.ComponentModel.DisplayName("شناسه صیاد")] public string SayadCode { get; set; }
        [Column, System.ComponentModel.DisplayName("نام صیاد")] public string SayadName { get; set; }

        /// <summary>The cheques drawn on the bank account of the code (0: every account), by voucher and cheque number.</summary>
        public static System.Collections.Generic.List<TFViewAmaliatChekResult> GetAll_byCodeHesab(decimal codeHesab)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<TFViewAmaliatChekResult>().Where(c => codeHesab == 0 || c.CodeBank == codeHesab)
                    .OrderBy(c => c.san_no).ThenBy(c => c.Number).ToList();
        }

        /// <summary>The floating levels of the cheque current in the list last bound (BSource_ListViewChekF9), as "type: code name".</summary>
        public static System.Windows.Forms.BindingSource BSource_ChangeCurrentItem { get; } = new System.Windows.Forms.BindingSource { DataSource = new System.Collections.Generic.List<string>() };

        /// <summary>A binding source over the cheques; as its current cheque changes, BSource_ChangeCurrentItem shows that cheque's levels.</summary>
        public static System.Windows.Forms.BindingSource BSource_ListViewChekF9(System.Collections.Generic.List<TFViewAmaliatChekResult> cheques)
        {
            var source = new System.Windows.Forms.BindingSource { DataSource = cheques };
            System.EventHandler show = (s, e) => BSource_ChangeCurrentItem.DataSource = Levels(source.Current as TFViewAmaliatChekResult);
            source.CurrentChanged += show;
            show(source, System.EventArgs.Empty);
            return source;
        }

        private static System.Collections.Generic.List<string> Levels(TFViewAmaliatChekResult c)
        {
            var levels = new System.Collections.Generic.List<string>();
            if (c == null)
                return levels;
            foreach (var l in new[] { new[] { c.onvanTypeAfloat_l1, c.ConcatLevel1, c.nameLevelAfloat_l1 }, new[] { c.onvanTypeAfloat_l2, c.ConcatLevel2, c.nameLevelAfloat_l2 }, new[] { c.onvanTypeAfloat_l3, c.ConcatLevel3, c.nameLevelAfloat_l3 } })
                if (!string.IsNullOrEmpty(l[1]) || !string.IsNullOrEmpty(l[2]))
                    levels.Add(l[0] + ": " + l[1] + " " + l[2]);
            return levels;
        }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public Table<ViewVajNagadVaChekAshkhas> ViewVajNagadVaChekAshkhas { get { return GetTable<ViewVajNagadVaChekAshkhas>(); } }
    }

    /// <summary>
    /// An invoice of a person and how it was settled (table dbo.ViewVajNagadVaChekAshkhas): the person's account, the
    /// invoice's date (yyyy/mm/dd), whether it is a sale (1) or a purchase (2), its amount, and what of it was paid in
    /// cash and in cheques.
    /// </summary>
    [Table(Name = "dbo.ViewVajNagadVaChekAshkhas")]
    public partial class ViewVajNagadVaChekAshkhas
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public decimal CodeHesab { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public int TypeFactor { get; set; }
        [Column] public decimal MablaghFactor { get; set; }
        [Column] public decimal Naghd { get; set; }
        [Column] public decimal Chek { get; set; }
    }

    /// <summary>A person's invoices, cash and cheques over a span of dates, and what is left to settle.</summary>
    public partial class clsViewVajNagadVaChekAshkhas
    {
        [System.ComponentModel.DisplayName("ردیف")] public int Row { get; set; }
        [System.ComponentModel.DisplayName("کد حساب")] public decimal CodeHesab { get; set; }
        [System.ComponentModel.DisplayName("نام حساب")] public string NameHesab { get; set; }
        [System.ComponentModel.DisplayName("مبلغ فاکتور")] public decimal MablaghFactor { get; set; }
        [System.ComponentModel.DisplayName("نقد")] public decimal Naghd { get; set; }
        [System.ComponentModel.DisplayName("چک")] public decimal Chek { get; set; }
        [System.ComponentModel.DisplayName("مانده")] public decimal Mandeh { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public Table<raschek> rascheks { get { return GetTable<raschek>(); } }
        public Table<ViewListChek> ViewListCheks { get { return GetTable<ViewListChek>(); } }
        public Table<CurrentUserCreator> CurrentUserCreators { get { return GetTable<CurrentUserCreator>(); } }
    }

    /// <summary>A cheque receipt (table dbo.raschek): its row, date, voucher, cheque number, amount, branch and account, day and description.</summary>
    [Table(Name = "dbo.raschek")]
    public partial class raschek
    {
        [Column(IsPrimaryKey = true)] public int Radif_Chek { get; set; }
        [Column] public System.DateTime Date_ch { get; set; }
        [Column] public System.DateTime? Date_ch2 { get; set; }
        [Column] public int San_No { get; set; }
        [Column] public int Number_Chek { get; set; }
        [Column] public decimal Mablagh { get; set; }
        [Column] public string shobe { get; set; }
        [Column] public string sh_hesab { get; set; }
        [Column] public int Day { get; set; }
        [Column] public string Description { get; set; }
    }

    /// <summary>A cheque of an operation (table dbo.ViewListChek): received or paid (EnD_P), the operation (EnAmaliatChek), its date (yyyy/mm/dd), number, amount, bank and account.</summary>
    [Table(Name = "dbo.ViewListChek")]
    public partial class ViewListChek
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int D_P { get; set; }
        [Column] public int TypeAmaliat { get; set; }
        [Column, System.ComponentModel.DisplayName("تاریخ")] public string Tarikh { get; set; }
        [Column, System.ComponentModel.DisplayName("شماره چک")] public int Number { get; set; }
        [Column, System.ComponentModel.DisplayName("مبلغ")] public decimal Mablagh { get; set; }
        [Column, System.ComponentModel.DisplayName("بانک")] public string Name_Bank { get; set; }
        [Column, System.ComponentModel.DisplayName("شماره حساب")] public string Sh_Hesab { get; set; }
        [Column, System.ComponentModel.DisplayName("شرح")] public string Description { get; set; }
    }

    /// <summary>What a user did to the records of a month (table dbo.CurrentUserCreator): the action (EnDelChek) and when.</summary>
    [Table(Name = "dbo.CurrentUserCreator")]
    public partial class CurrentUserCreator
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int UserId { get; set; }
        [Column] public int Month { get; set; }
        [Column] public int Action { get; set; }
        [Column] public System.DateTime Tarikh { get; set; }
    }
}

namespace Elsanex
{
    /// <summary>The key of the records an action of a user is recorded against: their month.</summary>
    public class CurrentUserCreator_primeryKey
    {
        public int Month { get; set; }
    }
}
