using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Orders
{
    public partial class clsViewTotalOrdersReport
    {
        public int Approved { get; set; }
        public string FName { get; set; }
        public string Name_Person { get; set; }
    }
}
