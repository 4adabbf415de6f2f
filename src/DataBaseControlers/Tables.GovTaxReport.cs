using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // The tax system's report (Browse_ViewFactorHeaderGovTaxe): what was sent to the tax system for each invoice header.
    public partial class LinqDataBaseDataContext
    {
        public Table<FactorHeaderGovTaxe> FactorHeaderGovTaxes { get { return GetTable<FactorHeaderGovTaxe>(); } }
    }

    /// <summary>An invoice's sending to the tax system: its fiscal year, sale or purchase (kh_for) and invoice, the bill's
    /// state, packet type, inquiry answer, subject and pattern, the date and time it was sent, and the tax payer's kind,
    /// registration and vehicle IDs and name.</summary>
    [Table(Name = "dbo.FactorHeaderGovTaxe")]
    public partial class FactorHeaderGovTaxe
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string SalMali { get; set; }
        [Column] public int kh_for { get; set; }
        [Column] public int Factor { get; set; }
        [Column] public string TaxBillStatus { get; set; }
        [Column] public string TaxBillPacketType { get; set; }
        [Column] public string TaxBillInquiryData { get; set; }
        [Column] public string strTaxBillSubject { get; set; }
        [Column] public string strTaxBillPattern { get; set; }
        [Column] public string DataSend { get; set; }
        [Column] public string TimeSend { get; set; }
        [Column] public string convertedTaxPayerKind { get; set; }
        [Column] public string shenasaySabt { get; set; }
        [Column] public string shenaseKhodro { get; set; }
        [Column] public string TaxpayerName { get; set; }
    }
}

namespace DataBaseControlers.Class.F_TaxStuff
{
    public partial class clsViewGovTaxReport
    {
        public int FactorHeaderGovTaxeID { get; set; }
        public int kh_for { get; set; }
        public int Factor { get; set; }
        public string TaxBillPacketType { get; set; }
        public string TaxBillInquiryData { get; set; }
        public string strTaxBillSubject { get; set; }
        public string DataSend { get; set; }
        public string TimeSend { get; set; }
        public string strTaxBillPattern { get; set; }

        /// <summary>The sendings of the fiscal year, the latest first.</summary>
        public static List<clsViewGovTaxReport> GetList(string salMali)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.FactorHeaderGovTaxes.Where(f => f.SalMali == salMali).OrderByDescending(f => f.DataSend).ThenByDescending(f => f.TimeSend).ToList()
                    .Select(f => new clsViewGovTaxReport
                    {
                        FactorHeaderGovTaxeID = f.ID, kh_for = f.kh_for, Factor = f.Factor, TaxBillStatus = f.TaxBillStatus,
                        TaxBillPacketType = f.TaxBillPacketType, TaxBillInquiryData = f.TaxBillInquiryData, strTaxBillSubject = f.strTaxBillSubject,
                        strTaxBillPattern = f.strTaxBillPattern, DataSend = f.DataSend, TimeSend = f.TimeSend,
                        convertedTaxPayerKind = f.convertedTaxPayerKind ?? "", shenasaySabt = f.shenasaySabt ?? "", shenaseKhodro = f.shenaseKhodro ?? "",
                        TaxpayerName = f.TaxpayerName ?? ""
                    }).ToList();
        }
    }
}
