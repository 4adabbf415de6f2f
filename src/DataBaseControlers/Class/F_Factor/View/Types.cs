using System;
using System.Collections.Generic;
using System.Data;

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
    }

    public partial class clsViewFactorKharidForosh
    {
        public F_Factor_Free_Property F_Factor_Free_Property { get; set; } = new F_Factor_Free_Property();
        public bool Select_ { get; set; }

        /// <summary>The titles of the invoice's floating levels (1 to 3).</summary>
        public string OnvanLevel1 { get; set; }
        public string OnvanLevel2 { get; set; }
        public string OnvanLevel3 { get; set; }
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
