using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseControlers
{
    // Sales (last screens): the procedures their reports call.
    public partial class LinqDataBaseDataContext
    {
        public System.Data.Linq.Table<Class.F_Cost.View.clsViewZayatStonInLineDomain> ViewZayatStonInLineDomains
        {
            get { return GetTable<Class.F_Cost.View.clsViewZayatStonInLineDomain>(); }
        }

        /// <summary>Cost_usp_Workstation_Products_Profit_Select: the purchase, sale and profit of each product of the
        /// workstation, by product code.</summary>
        public List<clsViewProductsProfitSummary> CostUspWorkstationProductsProfitSelect(long workStationID)
        {
            return ExecuteQuery<clsViewProductsProfitSummary>("SELECT * FROM [dbo].[ViewProductsProfitSummary] WHERE [WorkStation_ID] = {0} ORDER BY [code_Product]",
                workStationID).ToList();
        }
    }

    /// <summary>A product's purchases and sales (counts, amounts and returns), its least profit, and the picture of its
    /// best sellers.</summary>
    public partial class clsViewProductsProfitSummary
    {
        public decimal BuyCounter { get; set; }
        public decimal BuyMablagh { get; set; }
        public decimal BuyMablaghBargasht { get; set; }
        public decimal SellCounter { get; set; }
        public decimal SellMablagh { get; set; }
        public decimal SellMablaghBargasht { get; set; }
        public decimal AghalSud { get; set; }
        public byte[] powerSeller5000 { get; set; }
    }

    /// <summary>Draws a report grid's picture cells: the picture fitted in the cell.</summary>
    public partial class clsDataGrideViewRenderer
    {
        public void Fennotro8DataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            Image picture = e.Value as Image;
            byte[] bytes = e.Value as byte[];
            if (picture == null && bytes != null && bytes.Length > 0)
            {
                try { picture = Image.FromStream(new MemoryStream(bytes)); }
                catch (System.ArgumentException) { return; }
            }
            if (picture == null && !(e.Value is byte[]))
                return;
            e.PaintBackground(e.ClipBounds, true);
            if (picture != null)
            {
                float scale = System.Math.Min((float)(e.CellBounds.Width - 2) / picture.Width, (float)(e.CellBounds.Height - 2) / picture.Height);
                int w = (int)(picture.Width * scale), h = (int)(picture.Height * scale);
                e.Graphics.DrawImage(picture, e.CellBounds.X + (e.CellBounds.Width - w) / 2, e.CellBounds.Y + (e.CellBounds.Height - h) / 2, w, h);
            }
            e.Handled = true;
        }
    }
}
