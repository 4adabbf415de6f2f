using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The treasury's cheque edit and delete (Schema.sql, block "-- treasury: the operations of a cheque").

    /// <summary>
    /// The operations recorded on a cheque: each row is one operation (Amaliat, in the order RadifAmaliat) of the cheque
    /// whose key is radif_ch, d_p (received "d" or paid "p") and Doreh, with the row (Radifsanad) of its voucher
    /// (san_noAmaliat) that it booked, the invoice it came with and whether it is a cheque of the old system.
    /// </summary>
    public partial class TFViewAmaliatChekResult
    {
        [Column, System.ComponentModel.DisplayName("ردیف چک")] public int radif_ch { get; set; }
        [Column, System.ComponentModel.DisplayName("د/پ")] public string d_p { get; set; }
        [Column, System.ComponentModel.DisplayName("دوره")] public int Doreh { get; set; }
        [Column(DbType = "Int NOT NULL"), System.ComponentModel.DisplayName("عملیات")] public global::Utilities.EnAmaliatChek Amaliat { get; set; }
        [Column, System.ComponentModel.DisplayName("ردیف عملیات")] public int RadifAmaliat { get; set; }
        [Column, System.ComponentModel.DisplayName("فاکتور")] public decimal factorDarPar { get; set; }
        [Column, System.ComponentModel.DisplayName("ردیف سند")] public int Radifsanad { get; set; }
        [Column, System.ComponentModel.DisplayName("چک قدیمی")] public bool IsOldChek { get; set; }
        /// <summary>The row's number in the list shown (not kept).</summary>
        [System.ComponentModel.DisplayName("ردیف")] public int RowNu { get; set; }
    }

    public partial class clsDBChekAmaliat
    {
        /// <summary>The operations of the cheque, in their order, numbered from 1.</summary>
        public List<TFViewAmaliatChekResult> GetAll_byPkChek(global::Utilities.StruPkChek pk)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var list = db.GetTable<TFViewAmaliatChekResult>().Where(c => c.radif_ch == pk.radif_ch && c.d_p == pk.d_p && c.Doreh == pk.Doreh)
                    .OrderBy(c => c.RadifAmaliat).ToList();
                for (int i = 0; i < list.Count; i++)
                    list[i].RowNu = i + 1;
                return list;
            }
        }

        /// <summary>Deletes every operation of the cheque.</summary>
        public void Delete(global::Utilities.StruPkChek pk)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<TFViewAmaliatChekResult>();
                table.DeleteAllOnSubmit(table.Where(c => c.radif_ch == pk.radif_ch && c.d_p == pk.d_p && c.Doreh == pk.Doreh));
                db.SubmitChanges();
            }
        }
    }

    public partial class clsDBRooz
    {
        /// <summary>The rows of the period's voucher of that number (san_no, radif, code, onvan, bedeh, bestan, sharh), in order.</summary>
        public DataTable GetRows_bySanad(decimal sanNo, int doreh)
        {
            return DBRoozHeader.Query("SELECT h.[san_no], r.[radif], r.[code], r.[onvan], r.[bedeh], r.[bestan], r.[sharh] FROM [dbo].[rooz] r"
                + " JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE h.[san_no] = @p0 AND h.[DorehId] = @p1 ORDER BY r.[radif]", sanNo, doreh);
        }

        /// <summary>Deletes the row of that number from the period's voucher of that number.</summary>
        public void Delete(decimal sanNo, int doreh, int radif)
        {
            DBRoozHeader.Query("DELETE FROM [dbo].[rooz] WHERE [radif] = @p2 AND [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader]"
                + " WHERE [san_no] = @p0 AND [DorehId] = @p1)", sanNo, doreh, radif);
        }
    }
}
