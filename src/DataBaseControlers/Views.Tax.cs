using System;
using DevComponents.Editors.DateTimeAdv;

namespace DataBaseControlers
{
    // tax invoice sending (moadian): the invoice's key, whether it is shown, and the ID of the packet it was sent in
    public partial class ViewFactorAmaliat
    {
        public int ID { get { return R_F; } }
        public bool Post { get; set; } = global::Utilities.ClsConstant.Visibility;
        public string TaxBillParentID { get; set; }

        // the invoice's state at the tax office and its line's fields in the office's format, filled by who lists the invoices to send
        public int GovTaxOperationState { get; set; } = (int)global::Utilities.EnGovTaxFactorState.Unknown;
        public string GovTaxOperationStateDescription { get; set; }
        public string AqtsadiNumber { get; set; }
        public string FactorSerial { get; set; }
        public string FactorMoveID { get; set; }
        public string OperationDate { get; set; }
        public string SentDateTime { get; set; }
        public long Barcode { get; set; }
        public string FirstSerial { get; set; }
        public string Moshakhasat { get; set; }
        public string NameCala { get; set; }
        public int NumberCala { get; set; }
        public int PriceTaxLogic { get; set; }
        public int PriceUCalaCurren { get; set; }
        public string Santimetr { get; set; }
        public string TaxStuffID { get; set; }
        public int NumberTax { get; set; }
    }
}

namespace DataBaseControlers.Class
{
    /// <summary>A date picked in a date box, told as the tax office reads dates (milliseconds since 1970, UTC).</summary>
    public class Date
    {
        private readonly DateTime value;

        public Date(DateTimeInput input)
        {
            value = input == null ? DateTime.Today : input.Value.Date;
        }

        public long GetMiladi()
        {
            return (long)(DateTime.SpecifyKind(value, DateTimeKind.Utc) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
    }
}
