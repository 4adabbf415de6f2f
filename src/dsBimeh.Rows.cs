/*
 * Declares the typed row class for the dtBimeh table and the delegate type for its row-change
 * events.
 */
namespace Elsanex
{
    public partial class dsBimeh
    {
        /// <summary>A row of the insurance list table (dtBimeh).</summary>
        public class dtBimehRow : global::System.Data.DataRow
        {
            /// <summary>
            /// The constructor is internal because rows are created by their DataTable through a
            /// DataRowBuilder, not by outside code.
            /// </summary>
            internal dtBimehRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
            }
        }

        public delegate void dtBimehRowChangeEventHandler(object sender, global::System.Data.DataRowChangeEventArgs e);
    }
}
