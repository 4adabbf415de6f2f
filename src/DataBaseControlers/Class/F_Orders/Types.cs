/*
 * Maps the order class to the database view through LINQ to SQL attributes, so a data context can
 * query the view and fill one object per row. Code is marked as the primary key, which the context
 * uses to tell objects apart.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Orders
{
    /// <summary>A web-shop order with its customer, account, amounts and approval (dbo.ViewTotalOrdersReport); Source is 1 for an
    /// order from the web site, 3 for one from the app.</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewTotalOrdersReport")]
    public partial class clsViewTotalOrdersReport
    {
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long Code { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Date_Order { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Code_Hesab { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Name_Hesab { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int Approved { get; set; }
        /// <summary>
        /// Discount and Tax are the only nullable columns; a NULL in any of the other value-type
        /// columns makes LINQ to SQL throw when it builds the object.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public long? Discount { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string FName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Name_Person { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Price_Total { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string strGhalam { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Taeon_Price { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long? Tax { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Dues { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int Source { get; set; }
    }
}
