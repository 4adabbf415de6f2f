namespace Elsanex.ALNOVIK.CrystalReports
{
    public partial class dsForReports
    {
        /// <summary>A row of the vouchers table (c_asnad) that the reports print.</summary>
        public class c_asnadRow : global::System.Data.DataRow
        {
            internal c_asnadRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
            }
        }

        public delegate void c_asnadRowChangeEventHandler(object sender, global::System.Data.DataRowChangeEventArgs e);
    }
}
