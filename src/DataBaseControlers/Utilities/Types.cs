using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Utilities
{
    public partial class CellContentType
    {
        public string Alphanumeric { get; set; }
        public string Numeric { get; set; }
    }

    public partial class ValidationMethod
    {
        public string Constraints_LessthanOrEqualTo { get; set; }
        public string None { get; set; }
    }
}
