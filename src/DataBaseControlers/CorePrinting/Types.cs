using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.CorePrinting
{
    public partial class VBaseDocument
    {
        public string GovTitle { get; set; }

        /// <summary>The rows the document prints, a column a printed field.</summary>
        public DataTable Rows { get; protected set; } = new DataTable();
    }
}
