/*
 * Declares an empty namespace and a property holder for tax items, whose ID and Vat are decimals
 * and whose other fields are strings.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class._Menu___Modiriyati
{
}

namespace DataBaseControlers.Class.F_TaxStuff
{
    public partial class clsListTaxStuff
    {
        public string Date { get; set; }
        public string DescriptionOfID { get; set; }
        public decimal ID { get; set; }
        public string Type { get; set; }
        public decimal Vat { get; set; }
    }
}
