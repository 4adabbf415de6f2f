using System.Data;

namespace Elsanex
{
    /// <summary>
    /// The in-memory tables the browse screens share: tb_ListCodeBedonehSanad, the invoices no voucher holds, which
    /// Browse_ListCodeBedonehSanad fills and shows, with its order key AdiListCodeBedonehsanads.
    /// </summary>
    public static class MasterDataSet
    {
        public static readonly DataTable tb_ListCodeBedonehSanad = new DataTable("tb_ListCodeBedonehSanad");
        public static string AdiListCodeBedonehsanads = "codeFaktor";
    }
}
