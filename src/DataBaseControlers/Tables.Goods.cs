using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Columns and tables of the goods screens (Schema.sql, block "-- warehouse: goods").

    public partial class user
    {
        /// <summary>Whether the user's goods lists show every goods item, not only those of his stock invoices.</summary>
        [Column] public bool? SeeAllGoodsByStockInvoice { get; set; }
    }
}
