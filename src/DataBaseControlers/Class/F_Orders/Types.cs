using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Orders
{
    public partial class clsViewTotalOrdersReport
    {
        public int Approved { get; set; }
        public long? Discount { get; set; }
        public string FName { get; set; }
        public string Name_Person { get; set; }
        public decimal Price_Total { get; set; }
        public string strGhalam { get; set; }
        public decimal Taeon_Price { get; set; }
        public long? Tax { get; set; }
    }
}
