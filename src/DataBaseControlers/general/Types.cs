using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.general
{
    /// <summary>The data class a browse screen shows: its title, and a new row of it.</summary>
    public class clsControlerHelper
    {
        public virtual string GetTableName_Browse()
        {
            return "";
        }

        public virtual System.Collections.IList fnNew()
        {
            return new List<object>();
        }
    }

    /// <summary>The program's change history (its versions and what each changed).</summary>
    public partial class clsChangeHistory : clsControlerHelper
    {
        public static clsChangeHistory GetInstance { get; } = new clsChangeHistory();

        public override string GetTableName_Browse()
        {
            return "تاریخچه تغییرات";
        }
    }

    /// <summary>The goods groups.</summary>
    public partial class clsCodClsGorouhKala
    {
        public static clsCodClsGorouhKala GetInstance { get; } = new clsCodClsGorouhKala();

        /// <summary>The name of the goods group of that code ("" where there is none).</summary>
        public string fnSelect_NameGorouhKala(decimal code, bool withCode, object db)
        {
            using (var context = new LinqDataBaseDataContext())
            {
                var group = context.GetTable<GorouheKala>().FirstOrDefault(g => g.idGorouheKala == (int)code);
                string name = group == null ? "" : group.NameGorouheKala;
                return withCode ? code + " - " + name : name;
            }
        }
    }

    public enum clsDefaultRibbonTab
    {
        Edit, View
    }

    /// <summary>The invoices edited after they were saved.</summary>
    public partial class clsFishEdited : clsControlerHelper
    {
        public static clsFishEdited GetInstance { get; } = new clsFishEdited();

        public override string GetTableName_Browse()
        {
            return "فاکتورهای ویرایش شده";
        }
    }

    /// <summary>The sales of an account by its goods (split by subsidiary account).</summary>
    public partial class clsForoushBTafkikMoien : clsControlerHelper
    {
        public static clsForoushBTafkikMoien GetInstance { get; } = new clsForoushBTafkikMoien();

        public override string GetTableName_Browse()
        {
            return "فروش به تفکیک معین";
        }
    }

    public static partial class clsMyExtensionMethod
    {
        /// <summary>The text with its Persian and Arabic digits written as Latin ones.</summary>
        public static string ToLatinNumbersAndAlhpabet(string text)
        {
            if (text == null)
                return null;
            var chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] >= '\u06F0' && chars[i] <= '\u06F9')
                    chars[i] = (char)('0' + chars[i] - '\u06F0');
                else if (chars[i] >= '\u0660' && chars[i] <= '\u0669')
                    chars[i] = (char)('0' + chars[i] - '\u0660');
            }
            return new string(chars);
        }

        /// <summary>Whether the text names the code: its leading number ("12" or "12 - name") is the code.</summary>
        public static bool MyCompare(this long code, string text)
        {
            long value;
            string number = (ToLatinNumbersAndAlhpabet(text) ?? "").Split('-')[0].Trim();
            return long.TryParse(number, out value) && value == code;
        }
    }

    /// <summary>The report queries of the invoice checks.</summary>
    public partial class clsReports
    {
        public static clsReports GetInstance { get; } = new clsReports();

        /// <summary>
        /// The invoices edited between the two dates (Shamsi, inclusive) by the given users; where the selection
        /// table has rows and a Kh_for column, only the invoices of the accounts it lists.
        /// </summary>
        public List<clsViewFishEdited> fnViewFishEdited(string azTarikh, string taTarikh, List<long> listUserID, DataTable dtSelected)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var ids = listUserID.Select(i => (int)i).ToList();
                var rows = db.GetTable<clsViewFishEdited>()
                    .Where(v => string.Compare(v.Date, azTarikh) >= 0 && string.Compare(v.Date, taTarikh) <= 0 && ids.Contains(v.CodeUser))
                    .ToList();
                if (dtSelected != null && dtSelected.Rows.Count > 0 && dtSelected.Columns.Contains("Kh_for"))
                {
                    var accounts = new HashSet<string>(dtSelected.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Kh_for"])));
                    rows = rows.Where(v => accounts.Contains(v.Kh_for.ToString())).ToList();
                }
                return rows;
            }
        }

        /// <summary>
        /// The goods sold to the account (0: every account) of the goods groups listed (none listed: all) in the
        /// warehouse (0 or -1: all) between the two dates (Shamsi, inclusive), in their order (Radif).
        /// </summary>
        public List<clsViewForoushBTafkikMoien> fnViewForoushBTafkikMoien(decimal codeHesab, List<decimal> listCodeGorouhKala, int codeAnbar, string azTarikh, string taTarikh)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewForoushBTafkikMoien>()
                    .Where(v => string.Compare(v.Tarikh, azTarikh) >= 0 && string.Compare(v.Tarikh, taTarikh) <= 0
                        && (codeHesab == 0 || v.CodeHesab == codeHesab) && (codeAnbar <= 0 || v.CodeAnbar == codeAnbar))
                    .ToList();
                if (listCodeGorouhKala != null && listCodeGorouhKala.Count > 0)
                    rows = rows.Where(v => listCodeGorouhKala.Contains(v.CodeGorouhKala)).ToList();
                return rows.OrderBy(v => v.Radif).ToList();
            }
        }

        /// <summary>The selection table with (at least) the named columns: a new empty one where there is none.</summary>
        public static DataTable doReset_DataTable(ref DataTable dt, List<string> columns)
        {
            if (dt == null)
                dt = new DataTable();
            foreach (string column in columns)
                if (!dt.Columns.Contains(column))
                    dt.Columns.Add(column);
            return dt;
        }
    }

    /// <summary>One change of the program: when, by whom, what it changed (for the user, the back office, the
    /// programmer), and in which version and build.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewChangeHistory")]
    public partial class clsViewChangeHistory
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public int CauseChange { get; set; }
        [System.Data.Linq.Mapping.Column] public long Code { get; set; }
        [System.Data.Linq.Mapping.Column] public DateTime Date { get; set; }
        [System.Data.Linq.Mapping.Column] public string Time { get; set; }
        [System.Data.Linq.Mapping.Column] public string DescribtionBacker { get; set; }
        [System.Data.Linq.Mapping.Column] public string DescribtionProgrammer { get; set; }
        [System.Data.Linq.Mapping.Column] public string DescribtionUser { get; set; }
        [System.Data.Linq.Mapping.Column] public string Name { get; set; }
        [System.Data.Linq.Mapping.Column] public bool RowVisible { get; set; }
        [System.Data.Linq.Mapping.Column] public string SvnVersion { get; set; }
        [System.Data.Linq.Mapping.Column] public string PageNumber { get; set; }
        [System.Data.Linq.Mapping.Column] public string Programmer { get; set; }
        [System.Data.Linq.Mapping.Column] public string ExeBuildNumber { get; set; }
        [System.Data.Linq.Mapping.Column] public string ProductVersion { get; set; }
    }

    /// <summary>An invoice edited after it was saved: when, by whom, and whose it is.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewFishEdited")]
    public partial class clsViewFishEdited
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public string Date { get; set; }
        [System.Data.Linq.Mapping.Column] public int FactorRooz { get; set; }
        [System.Data.Linq.Mapping.Column] public int Factor { get; set; }
        [System.Data.Linq.Mapping.Column] public int Kh_for { get; set; }
        [System.Data.Linq.Mapping.Column] public string Namekh_for { get; set; }
        [System.Data.Linq.Mapping.Column] public int CodeUser { get; set; }
    }

    /// <summary>A goods sold to an account: its group and kind, the quantity, packs and unit, the amount, its discounts,
    /// the factors (avamel) added and the net amount, in a warehouse on a date.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewForoushBTafkikMoien")]
    public partial class clsViewForoushBTafkikMoien
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal CodeHesab { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal CodeGorouhKala { get; set; }
        [System.Data.Linq.Mapping.Column] public int CodeAnbar { get; set; }
        [System.Data.Linq.Mapping.Column] public string Tarikh { get; set; }
        [System.Data.Linq.Mapping.Column] public int Radif { get; set; }
        [System.Data.Linq.Mapping.Column] public string CodeKoodeKala { get; set; }
        [System.Data.Linq.Mapping.Column] public string TypeCode { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameGorouhKala { get; set; }
        [System.Data.Linq.Mapping.Column] public int Codecala { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameKala { get; set; }
        [System.Data.Linq.Mapping.Column] public string KoodeKala { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal TedadTotal { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal BasteTotal { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameVahed { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal MablagTotal { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal TakhfifTotal { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal TakhfifHFTotal { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal DarsadTakhfif { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal SumPriceAvamel { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal MablaghKhaleesFakharbTotal { get; set; }
        [System.Data.Linq.Mapping.Column] public string TarikholdNegoo { get; set; }
        [System.Data.Linq.Mapping.Column] public string Onvan { get; set; }
    }
}
