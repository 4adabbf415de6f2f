using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Reports.F_NewSoodVaZiyan
{
    /// <summary>
    /// The figures of the cost profit and loss statement of a period: the materials' opening stock, purchases, the
    /// materials available for use, the closing stock and the materials used, the goods' opening and closing stock
    /// (stock valued at each goods item's first unit price), and from the period's vouchers the expenses, the sales
    /// returns, the wages and the overhead. The other figures have no source in this database and stay 0.
    /// </summary>
    public partial class ClsViewNewSoodVaZiyan
    {
        public decimal SumMojodiAghazin { get; set; }
        public decimal SumKharidMavadAvalie { get; set; }
        public decimal SumAmadVaZie { get; set; }
        public decimal SumMojodiPayan { get; set; }
        public decimal SumHazineEdari { get; set; }
        public decimal SumBrgahsatAzFroshGheyrTakhfif { get; set; }
        public decimal SumDstmozKharj { get; set; }
        public decimal SumHazineHamKhrj { get; set; }
        public decimal SumSarbrKharj { get; set; }
        public decimal SumHazinEdariFor { get; set; }
        public decimal SumPricMavadAmade { get; set; }
        public decimal SumTakhfifKalaKhrd { get; set; }
        public decimal SumKhreedDaraieThabet { get; set; }
        public decimal SumFroshDaraieThabet { get; set; }
        public decimal SumGheymatTamamMavadMasrafi { get; set; }
        public decimal SumMojodiAghazinKala { get; set; }
        public decimal SumMojodiPayanKala { get; set; }
    }
}
