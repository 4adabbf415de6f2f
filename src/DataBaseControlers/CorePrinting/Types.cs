using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.CorePrinting
{
    public partial class VBaseDocument
    {
        public string GovTitle { get; set; }
    }
}
