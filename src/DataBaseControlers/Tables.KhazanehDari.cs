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
