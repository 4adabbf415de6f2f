using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Anbar
{
    public partial class ClsViewSetPriceforWithCurrencyPrice
    {
        public decimal CodeCala { get; set; }
        public decimal CurrencyPrice { get; set; }
        public decimal CurrencyPriceForPr2 { get; set; }
        public decimal CurrencyPriceForPr3 { get; set; }
        public decimal CurrencyPriceForPr4 { get; set; }
        public decimal CurrencyPriceForPr5 { get; set; }
        public decimal CurrencyPriceForPr6 { get; set; }
        public decimal CurrencyPriceForPr7 { get; set; }
        public DateTime? CurrencyPriceRecords { get; set; }
        public int CurrencyUnitsID { get; set; }
        public string EntityMablagh { get; set; }
        public decimal Expense { get; set; }
        public long GoodsDepotId { get; set; }
        public long GoodsID { get; set; }
        public long ID { get; set; }
        public string IDDepot { get; set; }
        public string LastHistoryCurrencyPrice { get; set; }
        public string NameCala { get; set; }
        public int NumberOfRandPrice { get; set; }
        public decimal ProfitPercentage { get; set; }
        public decimal ProfitPercentagePr2 { get; set; }
        public decimal ProfitPercentagePr3 { get; set; }
        public decimal ProfitPercentagePr4 { get; set; }
        public decimal ProfitPercentagePr5 { get; set; }
        public decimal ProfitPercentagePr6 { get; set; }
        public decimal ProfitPercentagePr7 { get; set; }
        public string RefPersonName { get; set; }
        public long UnitTypeID { get; set; }
        public System.Collections.Generic.List<DataBaseControlers.Class.F_Anbar.ClsViewSetPriceforWithCurrencyPrice> ViewSetPriceforWithCurrencyPrices { get; set; }
    }

    public partial class clsDBAnbar
    {
        public int Calaji { get; set; }
        public DataBaseControlers.user User { get; set; }
    }
}
