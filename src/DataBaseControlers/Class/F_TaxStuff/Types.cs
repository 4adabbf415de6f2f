using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_TaxStuff
{
    public partial class ViewBodySendInvoiceToGovTax
    {
        public long Barcode { get; set; }
        public string FirstSerial { get; set; }
        public global::Utilities.EnGovTaxFactorState GovTaxOperationState { get; set; }
        public string ID { get; set; }
        public decimal id_Lng { get; set; }
        public string Moshakhasat { get; set; }
        public string NameCala { get; set; }
        public int NumberCala { get; set; }
        public int NumberTax { get; set; }
        public long ParentID { get; set; }
        public int PriceTaxLogic { get; set; }
        public int PriceUCalaCurren { get; set; }
        public string Santimetr { get; set; }
        public string TaxStuffID { get; set; }
    }

    public partial class ViewHeadreSendInvoiceToGovTax
    {
        public string AqtsadiNumber { get; set; }
        public string CreateDateTime { get; set; }
        public string FactorID { get; set; }
        public string FactorMoveID { get; set; }
        public global::Utilities.EnGovTaxFactorState GovTaxOperationState { get; set; }
        public long ID { get; set; }
        public string IDOrSerial { get; set; }
        public bool Selected { get; set; }
        public string SentDateTime { get; set; }
        public string Tax { get; set; }
        public long TaxBillParentID { get; set; }
    }

    public partial class clsClass
    {
    }

    public partial class clsDBTaxStuff
    {
        public clsDBTaxStuff() { }
    }

    public partial class clsViewGovTaxReport
    {
        public string convertedTaxPayerKind { get; set; }
        public string shenasaySabt { get; set; }
        public string shenaseKhodro { get; set; }
        public string TaxBillStatus { get; set; }
        public string TaxpayerName { get; set; }
    }

    public partial class clsViewReportTax
    {
    }
}
