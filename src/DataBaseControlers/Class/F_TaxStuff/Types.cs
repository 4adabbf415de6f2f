using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_TaxStuff
{
    public partial class ViewBodySendInvoiceToGovTax
    {
        public long Barcode { get; set; }
        public string FirstSerial { get; set; }
        public global::Utilities.EnGovTaxFactorState GovTaxOperationState { get; set; }
        public string ID { get; set; }
        /// <summary>The header's ID as a number: given, else read from ParentID (the sending pairs lines to headers by it).</summary>
        public decimal id_Lng
        {
            get { decimal parent; return idLng ?? (decimal.TryParse(ParentID, out parent) ? parent : 0m); }
            set { idLng = value; }
        }
        private decimal? idLng;
        public string Moshakhasat { get; set; }
        public string NameCala { get; set; }
        public int NumberCala { get; set; }
        public int NumberTax { get; set; }
        public string ParentID { get; set; }
        public int PriceTaxLogic { get; set; }
        public int PriceUCalaCurren { get; set; }
        public string Santimetr { get; set; }
        public string TaxStuffID { get; set; }

        // the line's fields of the tax office's invoice format: amounts, the insurance and customs parts, the contract
        // and the answer of the tax office, and the failed tries of sending it
        public decimal Cost { get; set; }
        public decimal Off { get; set; }
        public decimal PriceNoVAT { get; set; }
        public decimal PriceVAT { get; set; }
        public decimal PriceTotal { get; set; }
        public decimal Quantity { get; set; }
        public decimal Max { get; set; }
        public decimal NegLmt { get; set; }
        public decimal PosLmt { get; set; }
        public int Ins { get; set; }
        public int InsType { get; set; }
        public int OInsType { get; set; }
        public int SModTyp { get; set; }
        public int CenTyp { get; set; }
        public int AccTyp { get; set; }
        public int CBadTry { get; set; }
        public string SModID { get; set; }
        public string CusN { get; set; }
        public string CusID { get; set; }
        public string CusR { get; set; }
        public string CenID { get; set; }
        public string AccID { get; set; }
        public string CntRelID { get; set; }
        public string CFormNum { get; set; }
        public string CFormDate { get; set; }
        public string CFormName { get; set; }
        public string CstNo { get; set; }
        public string CodCtrl { get; set; }
        public string GovtTraceNumber { get; set; }
        public string GovtNotificationId { get; set; }
    }

    public partial class ViewHeadreSendInvoiceToGovTax
    {
        public string AqtsadiNumber { get; set; }
        public string CreateDateTime { get; set; }
        public string FactorID { get; set; }
        public string FactorMoveID { get; set; }
        public global::Utilities.EnGovTaxFactorState GovTaxOperationState { get; set; }
        public string ID { get; set; }
        public string IDOrSerial { get; set; }
        public bool Selected { get; set; }
        public string SentDateTime { get; set; }
        public string Tax { get; set; }
        public string TaxBillParentID { get; set; }

        // the header's fields of the tax office's invoice format: the seller's tax ID, the buyer's name and number, the
        // invoice's settlement kind and subject, the date and time it is sent, and the failed tries of sending it
        public string Stf { get; set; }
        public string LName { get; set; }
        public string FNum { get; set; }
        public string Tas { get; set; }
        public string Soor { get; set; }
        public string CurrentDate { get; set; }
        public string CurrentTime { get; set; }
        public int CBadTry { get; set; }

        /// <summary>The value of the named field, as text (the search reads the sort column of the current row).</summary>
        public string this[string fieldName]
        {
            get
            {
                var property = GetType().GetProperty(fieldName);
                var value = property == null ? null : property.GetValue(this, null);
                return value == null ? null : value.ToString();
            }
        }
    }

    /// <summary>One invoice of a packet for the tax office: its header ID, its JSON and the office's answer.</summary>
    public partial class clsClass
    {
        public string ID { get; set; }
        public string Json { get; set; }
        public string ReferenceNumber { get; set; }
        public List<string> Errors { get; set; } = new List<string>();
        public bool Sent { get; set; }
    }

    /// <summary>The ID of an invoice handed back (cancelled) at the tax office.</summary>
    public class AClassID
    {
        public string ID { get; set; }
    }

    public partial class clsDBTaxStuff
    {
        public clsDBTaxStuff() { }

        // the tax office's goods and service codes (number, description, date, kind, VAT percentage) that the add/edit
        // dialog keeps in dbo.TaxStuff, the table the codes' list reads; the date is kept in Persian, as the list shows it
        /// <summary>Whether a record of that number is kept.</summary>
        public bool ExistDBTaxSeyadBB(decimal id)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<TaxStuff>().Any(t => t.ID == id);
        }

        /// <summary>Keeps a new record; false when the database refuses it.</summary>
        public bool AddNewTaxSeyadBB(decimal id, string descriptionOfID, string date, string type, byte vat, string userName)
        {
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<TaxStuff>().InsertOnSubmit(new TaxStuff { ID = id, DescriptionOfID = descriptionOfID, Date = global::Utilities.PublicFunctions.MiladiToShamsi(date), Type = type, Vat = vat });
                    db.SubmitChanges();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Writes the record kept under oldID with these values (its number may change); false when there is none or the database refuses.</summary>
        public bool UpDate(decimal oldID, decimal id, string descriptionOfID, string date, string type, byte vat)
        {
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    var row = db.GetTable<TaxStuff>().FirstOrDefault(t => t.ID == oldID);
                    if (row == null)
                        return false;
                    var changed = new TaxStuff { ID = id, DescriptionOfID = descriptionOfID, Date = global::Utilities.PublicFunctions.MiladiToShamsi(date), Type = type, Vat = vat };
                    db.GetTable<TaxStuff>().DeleteOnSubmit(row);
                    db.SubmitChanges();
                    db.GetTable<TaxStuff>().InsertOnSubmit(changed);
                    db.SubmitChanges();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The record kept under that number; null when there is none.</summary>
        public TaxStuff GetData(decimal id)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<TaxStuff>().FirstOrDefault(t => t.ID == id);
        }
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
