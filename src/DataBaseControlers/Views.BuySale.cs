using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The service an invoice was sold with: 1 in the hall (salon), 2 taken out (beron-bar), 3 in person (hozouri).</summary>
    public partial class ViewFactorAmaliat
    {
        [Column] public int TypeService { get; set; }
    }

    /// <summary>The names of the bound properties of the sales-by-service-type list.</summary>
    public static class b_ForoushWithTypeService
    {
        public const string Khales = "Khales";
    }

    /// <summary>A sale of the sales-by-service-type report: the invoice, its account, its net amount and its service.</summary>
    public partial class clsViewForoushWithTypeService
    {
        readonly user currentUser;

        public clsViewForoushWithTypeService() { }

        public clsViewForoushWithTypeService(user pCurrentUser)
        {
            currentUser = pCurrentUser;
        }

        public int Radif { get; set; }
        public string Date { get; set; }
        public string NameOperation { get; set; }
        public string Factor { get; set; }
        public decimal CodeHesab { get; set; }
        public string OnvanHesab { get; set; }
        public int TypeService { get; set; }
        public string ServiceType { get; set; }

        /// <summary>The invoice's service by its code (salon, beron-bar, hozouri).</summary>
        public static string ServiceName(int typeService)
        {
            switch (typeService)
            {
                case 1: return "سالن";
                case 2: return "بیرون بر";
                case 3: return "حضوری";
                default: return "";
            }
        }

        /// <summary>
        /// The invoices dated in the range (Persian dates as text, both ends included) that carry a service,
        /// in date and invoice order; onlyWithService false keeps those without one too.
        /// </summary>
        public DataTable Get_ForoushWithTypeService(string azTarikh, string taTarikh, bool onlyWithService)
        {
            var table = new DataTable("ForoushWithTypeService");
            table.Columns.Add("Date_Factor", typeof(string));
            table.Columns.Add("Name_P_N", typeof(string));
            table.Columns.Add("sh_F", typeof(string));
            table.Columns.Add("Hs_C", typeof(decimal));
            table.Columns.Add("NameHesab", typeof(string));
            table.Columns.Add("Price_Factor", typeof(decimal));
            table.Columns.Add("TypeService", typeof(int));
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.ViewFactorAmaliats.Where(f => string.Compare(f.Date_Factor, azTarikh) >= 0 && string.Compare(f.Date_Factor, taTarikh) <= 0);
                if (onlyWithService)
                    rows = rows.Where(f => f.TypeService != 0);
                foreach (var f in rows.OrderBy(f => f.Date_Factor).ThenBy(f => f.R_F).ToList())
                    table.Rows.Add(f.Date_Factor, f.Name_P_N, f.sh_F, f.Hs_C, f.NameHesab, f.Price_Factor, f.TypeService);
            }
            return table;
        }

        /// <summary>The rows of the table as the report's lines, numbered from 1.</summary>
        public List<clsViewForoushWithTypeService> ListViewForoushWithTypeService(DataTable dtSelected)
        {
            var list = new List<clsViewForoushWithTypeService>();
            if (dtSelected == null)
                return list;
            foreach (DataRow r in dtSelected.Rows)
            {
                int typeService = Convert.ToInt32(r["TypeService"]);
                list.Add(new clsViewForoushWithTypeService
                {
                    Radif = list.Count + 1,
                    Date = r["Date_Factor"] as string,
                    NameOperation = r["Name_P_N"] as string,
                    Factor = r["sh_F"] as string,
                    CodeHesab = Convert.ToDecimal(r["Hs_C"]),
                    OnvanHesab = r["NameHesab"] as string,
                    Khales = (long)Math.Round(Convert.ToDecimal(r["Price_Factor"])),
                    TypeService = typeService,
                    ServiceType = ServiceName(typeService),
                });
            }
            return list;
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A goods' purchases, sales and what is left of them in a warehouse over a date range.</summary>
    public partial class clsViewKhalaseKharidForoush
    {
        public int Radif { get; set; }
        public string CodeKala { get; set; }
        public string NameKala { get; set; }
        public string FanniKalal { get; set; }
        public float TedadKharid { get; set; }
        public float TedadForosh { get; set; }
        public float TedadMandeh { get; set; }

        /// <summary>
        /// Per goods that moved in the warehouse (0: every warehouse) between the dates (Persian, both ends
        /// included): the quantity received (bought), the quantity issued (sold) and the difference, in goods
        /// code order, numbered from 1. forEdit: whether the list takes edits (it is a report: it does not).
        /// </summary>
        public Fennotro8BindingList<clsViewKhalaseKharidForoush> GetValues(bool forEdit, string azTarikh, string taTarikh, int codeAnbar)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var moves = db.Mojoudis.Where(m => (codeAnbar == 0 || m.Anbar_Code == codeAnbar)
                    && string.Compare(m.Tarikh, azTarikh) >= 0 && string.Compare(m.Tarikh, taTarikh) <= 0).ToList();
                var names = db.Kalas.ToList().ToDictionary(k => k.idKala, k => k.NameKala);
                var fanni = db.anbars.Where(a => a.fanni != null).ToList().GroupBy(a => a.code_cala).ToDictionary(g => g.Key, g => g.First().fanni);
                var rows = moves.GroupBy(m => m.Code_Kala).OrderBy(g => g.Key).Select((g, i) =>
                {
                    string name, spec;
                    names.TryGetValue(g.Key, out name);
                    fanni.TryGetValue(g.Key, out spec);
                    decimal bought = g.Sum(m => m.Input), sold = g.Sum(m => m.Output);
                    return new clsViewKhalaseKharidForoush
                    {
                        Radif = i + 1,
                        CodeKala = g.Key.ToString(),
                        NameKala = name,
                        FanniKalal = spec,
                        TedadKharid = (float)bought,
                        TedadForosh = (float)sold,
                        TedadMandeh = (float)(bought - sold),
                    };
                });
                return new Fennotro8BindingList<clsViewKhalaseKharidForoush>(rows.ToList()) { AllowNew = forEdit, AllowEdit = forEdit, AllowRemove = forEdit };
            }
        }
    }

    /// <summary>The rows a purchase and sale summary report prints.</summary>
    public partial class clsReportKhalaseKharidForoush : List<object>
    {
    }
}

namespace DataBaseControlers
{
    /// <summary>A picked floating level as a report's condition names it: its title, the comparison and the IDs it stands for.</summary>
    public partial class ViewLevelAfloat
    {
        public string LevelAfloatTitle { get { return title ?? nameLevelAfloat; } }
        public string Operator { get { return "="; } }
        public List<long> ListIDLevelAfloat { get { return new List<long> { IDLevelAfloat }; } }
    }

    /// <summary>A loss line (oft) of a warehouse: the goods, the invoice type and bank it came through, its date and quantities.</summary>
    [Table(Name = "dbo.infoAnbarOft")]
    public partial class infoAnbarOft
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Year { get; set; }
        [Column] public int Code_Anbar { get; set; }
        [Column] public string DateAddvand { get; set; }
        [Column] public int Code_Kala { get; set; }
        [Column] public int Code_Type_Factor { get; set; }
        [Column] public int Type_Factor { get; set; }
        [Column] public int Bank_Shoemare { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal Oft { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        /// <summary>The invoice statistics rows, per warehouse, account and level code.</summary>
        public System.Data.Linq.Table<viewReportAmarFactor> viewReportAmarFactor { get { return GetTable<viewReportAmarFactor>(); } }
    }

    /// <summary>
    /// An invoice statistics row: the warehouse, the account (kHesab) and its subsidiary account, the level code,
    /// the invoice's date, type and number, its amount and the count of invoices it stands for.
    /// </summary>
    [Table(Name = "dbo.viewReportAmarFactor")]
    public partial class viewReportAmarFactor
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int CodeAnbar { get; set; }
        [Column] public long CodeHesab { get; set; }
        [Column] public string levelAfliat { get; set; }
        [Column] public long kHesab { get; set; }
        [Column] public long kHesabftf { get; set; }
        [Column] public string CaptionHesabT { get; set; }
        [Column] public string DateCheq { get; set; }
        [Column] public string CaptionType { get; set; }
        [Column] public int No_Cheq { get; set; }
        [Column] public decimal Price { get; set; }
        [Column] public int TedadFactor { get; set; }
    }

    public partial class factor
    {
        /// <summary>The invoice's row (radif), that its lines point at as their parent.</summary>
        [Column] public int Radif { get; set; }
    }

    /// <summary>An invoice line whose parent row is missing: the row (Radif1), its invoice and date, its goods' code and name.</summary>
    [Table(Name = "dbo.clsViewNotParentRadif")]
    public partial class clsViewNotParentRadif
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int Radif1 { get; set; }
        [Column] public string Factor1 { get; set; }
        [Column] public string Date1 { get; set; }
        [Column] public int Selfcode1 { get; set; }
        [Column] public string Namekala1 { get; set; }

        /// <summary>The lines without parent among the rows given, in row order.</summary>
        public static List<clsViewNotParentRadif> SelectAll(List<int> radifs)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<clsViewNotParentRadif>().Where(v => radifs.Contains(v.Radif1)).OrderBy(v => v.Radif1).ThenBy(v => v.ID).ToList();
        }
    }

    /// <summary>A sales target line: its date, account, warehouse and goods, its count, unit, price, invoice and kinds.</summary>
    [Table(Name = "dbo.viewHadafFrosh")]
    public partial class viewHadafFrosh
    {
        [Column] public string Date { get; set; }
        [Column] public decimal code_hesab { get; set; }
        [Column] public int code_anbar { get; set; }
        [Column] public int code_cala { get; set; }
    }

    public partial class clsDBOtherControler
    {
        /// <summary>
        /// The sales target lines dated in the range (both ends in; the dates as the report takes them, MM/dd/yyyy),
        /// of the goods, account and warehouse given (0: of every one), in line order; the names are for the report's title.
        /// </summary>
        public static List<viewHadafFrosh> GetDataHadafFrosh(string date1, string date2, int code_cala, string name_cala, decimal code_hesab,
            string name_hesab, int code_anbar, string name_anbar)
        {
            date1 = YearFirst(date1);
            date2 = YearFirst(date2);
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<viewHadafFrosh>().Where(v => string.Compare(v.Date, date1) >= 0 && string.Compare(v.Date, date2) <= 0
                    && (code_cala == 0 || v.code_cala == code_cala) && (code_hesab == 0 || v.code_hesab == code_hesab)
                    && (code_anbar == 0 || v.code_anbar == code_anbar)).OrderBy(v => v.recIndex).ToList();
        }

        /// <summary>An MM/dd/yyyy date as yyyy/MM/dd, as the lines keep it.</summary>
        private static string YearFirst(string date)
        {
            return date != null && date.Length == 10 && date[2] == '/' && date[5] == '/' ? date.Substring(6, 4) + "/" + date.Substring(0, 5) : date;
        }
    }

    public static class ViewPropertiesExtensions
    {
        /// <summary>The public properties of the row type (also for no row).</summary>
        public static List<System.Reflection.PropertyInfo> PropertiesToList<T>(this T row)
        {
            return typeof(T).GetProperties().ToList();
        }
    }
}
