using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class
{
    public partial class FV
    {
        public string GoodsAttribute { get; set; }
    }

    public partial class Hoghough
    {
        public decimal ViewParameterMaliatHoghough { get; set; }
    }
}
