using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_Factor.View
{
    public partial class clsViewFactorHeaderGovTaxe
    {
        public int? BillingID { get; set; }
        public string CNT_NUMBER { get; set; }
        public string codefactor { get; set; }
        public string GOV { get; set; }
        public int ID { get; set; }
        public bool Is_Selected { get; set; }
        public string Number_Of_Return_Factor_Short { get; set; }
        public string supply_name { get; set; }
        public string VENDORNAME1 { get; set; }
        public clsViewFactorHeaderGovTaxe() { }

        private readonly user currentUser;

        /// <summary>The headers read for this user.</summary>
        public clsViewFactorHeaderGovTaxe(user pCurrentUser)
        {
            currentUser = pCurrentUser;
        }

        /// <summary>The rows whose property matches the text by the operand (the screens' shared grid filter).</summary>
        public System.Linq.Expressions.Expression<Func<clsViewFactorHeaderGovTaxe, bool>> filterMethod(string propertyName, string filterString, global::Utilities.FilterOperand filterOperand)
        {
            return ServiceControlers.FilterDynamically.filterMethod<clsViewFactorHeaderGovTaxe>(propertyName, filterString, filterOperand);
        }

        // tax invoices list (govtax): the header's parties and its place in the list, read from the invoice headers
        public int SID { get; set; }
        public string Cost_Owner { get; set; }
        public string SELLERID { get; set; }
        public string SELLERNAME { get; set; }
        public string VENDOR { get; set; }
        /// <summary>The goods or services the invoice is of (its kind), and its description: what the list searches by name and text.</summary>
        public string nkalayekhadamat { get; set; }
        public string dsc { get; set; }

        /// <summary>The current row's header of the grid (a copy), or an empty one.</summary>
        public clsViewFactorHeaderGovTaxe(System.Windows.Forms.DataGridView grid)
        {
            var current = grid == null || grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as clsViewFactorHeaderGovTaxe;
            if (current != null)
                current.CopyTo(this);
        }

        /// <summary>The invoice headers (table headerfactor) as the tax list shows them, in ID order, those meeting the
        /// row filter ("" for all): the invoice's number, kind of supply, other party and the bill it is sent in.</summary>
        public List<clsViewFactorHeaderGovTaxe> GetList(string filter)
        {
            List<clsViewFactorHeaderGovTaxe> rows;
            using (var db = new LinqDataBaseDataContext())
                rows = db.headerfactor.OrderBy(h => h.ID).ToList().Select((h, i) => new clsViewFactorHeaderGovTaxe
                {
                    SID = i + 1,
                    ID = h.ID,
                    codefactor = h.Factor.ToString(),
                    supply_name = h.FactorType,
                    nkalayekhadamat = h.FactorType,
                    dsc = h.Sharh,
                    VENDORNAME1 = h.NameTarafHesab,
                    SELLERNAME = currentUser == null ? null : currentUser.Moassese_Name,
                    BillingID = h.TaxBillParentID,
                }).ToList();
            return string.IsNullOrEmpty(filter) ? rows : new Amin8BindingList<clsViewFactorHeaderGovTaxe>(rows).Where(filter).ToList();
        }

        /// <summary>The list's title: {0} the parties, {1} the kind of items (goods or services), {2} the operation.</summary>
        public string GetTitleVaredSebt()
        {
            return "فهرست صورتحساب های {2} {1} ({0})";
        }

        /// <summary>The header of that invoice ID as the list shows it to the user logged in; null for none.</summary>
        public static clsViewFactorHeaderGovTaxe GetByID(int id)
        {
            return new clsViewFactorHeaderGovTaxe(Elsanex.Program.User).GetList("").FirstOrDefault(h => h.ID == id);
        }

        /// <summary>Copies this header's values onto the other.</summary>
        public void CopyTo(clsViewFactorHeaderGovTaxe other)
        {
            foreach (var property in typeof(clsViewFactorHeaderGovTaxe).GetProperties().Where(p => p.CanRead && p.CanWrite))
                property.SetValue(other, property.GetValue(this, null), null);
        }
    }

    public partial class clsViewFactorKharidForosh
    {
        public F_Factor_Free_Property F_Factor_Free_Property { get; set; } = new F_Factor_Free_Property();
        public bool Select_ { get; set; }

        /// <summary>The titles of the invoice's floating levels (1 to 3).</summary>
        public string OnvanLevel1 { get; set; }
        public string OnvanLevel2 { get; set; }
        public string OnvanLevel3 { get; set; }

        // invoice list of an account: the columns its grid shows, read from the invoice headers
        public string Tarikh { get; set; }
        public int Factor { get; set; }
        public string FactorType { get; set; }
        public string NameTarafHesab { get; set; }
        public long CodeHesab { get; set; }
        public decimal Mablagh { get; set; }
        public string Sharh { get; set; }
        public decimal F_Factor_S7_Sum { get { return F_Factor_Free_Property.F_Factor_S7_Sum; } }
        public decimal F_Factor_S9_Sum { get { return F_Factor_Free_Property.F_Factor_S9_Sum; } }

        /// <summary>
        /// The invoices (table headerfactor) of the account dated in the period, with numbers from azFactor to taFactor
        /// and of the kinds given; an account or number of 0 and no kinds limit nothing. In date and number order.
        /// </summary>
        public List<clsViewFactorKharidForosh> SelectAll(long codeHesab, int azFactor, int taFactor, string azTarikh, string taTarikh, List<string> facType)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.headerfactor.Where(h => (codeHesab == 0 || h.CodeHesab == codeHesab)
                        && (azFactor == 0 || h.Factor >= azFactor) && (taFactor == 0 || h.Factor <= taFactor)
                        && h.Tarikh.CompareTo(azTarikh) >= 0 && h.Tarikh.CompareTo(taTarikh) <= 0).ToList()
                    .Where(h => facType == null || facType.Count == 0 || facType.Contains(h.FactorType))
                    .OrderBy(h => h.Tarikh).ThenBy(h => h.Factor)
                    .Select(h => new clsViewFactorKharidForosh
                    {
                        F_Factor_Free_Property = new F_Factor_Free_Property { CodeFaktor = h.ID, F_Factor_S7_Sum = h.Tedad, F_Factor_S9_Sum = h.Takhfif },
                        Tarikh = h.Tarikh, Factor = h.Factor, FactorType = h.FactorType, NameTarafHesab = h.NameTarafHesab,
                        CodeHesab = h.CodeHesab, Mablagh = h.Mablagh, Sharh = h.Sharh,
                    }).ToList();
        }
    }

    /// <summary>The invoice's own figures in a list of invoices: its code, the sum of its quantities (S7) and of its discounts (S9).</summary>
    public partial class F_Factor_Free_Property
    {
        public long CodeFaktor { get; set; }
        public decimal F_Factor_S7_Sum { get; set; }
        public decimal F_Factor_S9_Sum { get; set; }
    }

    public partial class clsViewRelationPersonalHesab
    {
    }

    public partial class clsViewReportBargKhorojFactor
    {
    }

    public partial class clsViewReportBargKhorojFactor_Hesab
    {
        public long FactorRanandeCode { get; set; }
        public string FactorRanandName { get; set; }
        public long FactorVisitorCode { get; set; }
        public string FactorVisitorName { get; set; }
        public decimal SumBeste { get; set; }
        public double SumTedad { get; set; }
    }

    public partial class clsViewReportBargKhorojFactor_Kala
    {
        public long MasterID { get; set; }
        public string MasterName { get; set; }
        public int ReportBargKhorojKalaSortIndex { get; set; }
        public long StuffGroupCode { get; set; }
        public string StuffGroupName { get; set; }
        public decimal SumBeste { get; set; }
        public double SumTedad { get; set; }
    }

    public partial class clsViewReportForoshWithCity
    {
        [System.Data.Linq.Mapping.Column] public string Mobile3 { get; set; }
        [System.Data.Linq.Mapping.Column] public string MobilePerson2 { get; set; }
        [System.Data.Linq.Mapping.Column] public string Phon1 { get; set; }
        [System.Data.Linq.Mapping.Column] public string Phon2 { get; set; }
        [System.Data.Linq.Mapping.Column] public string Phon3 { get; set; }
    }

    public enum flxAutoSizeModes
    {
        None
    }
}
