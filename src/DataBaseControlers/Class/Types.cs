using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class
{
    public partial class FV
    {
        public static string GoodsAttribute { get; set; }
    }

    public partial class Hoghough
    {
        public static decimal ViewParameterMaliatHoghough { get; set; }
    }
}
