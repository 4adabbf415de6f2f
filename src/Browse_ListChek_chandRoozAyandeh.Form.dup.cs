// Copies of Browse_ListChek_chandRoozAyandeh members that Browse_ListChek_chandRoozAyandeh.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class Browse_ListChek_chandRoozAyandeh
    {
        protected override void DoSetHotkeyParams()
        { }
        /// <summary>
        /// RowCount includes hidden rows, so labTedadP counts every fetched row. This runs after
        /// SetGrid_P and replaces the position text DoNext wrote there.
        /// </summary>
        private void Calculate_p()
        {
            try
            {
                long SumMablagh = 0;
                int count = 0;

                count = dataGridView_P.RowCount;
                for (int Rowindex = 0; Rowindex < count; Rowindex++)
                {
                    SumMablagh = SumMablagh + Convert.ToInt64(dataGridView_P.Rows[Rowindex].Cells["Mablagh"].Value);

                }
                labTedadP.Text = Utilities.GlobalSubs.Comma(count);
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        private void Calculate_D()
        {
            try
            {
                long SumMablagh = 0;
                // Counts hidden rows too, and replaces any position text in labTedadD.
                int count = dataGridView_D.RowCount;
                for (int Rowindex = 0; Rowindex < count; Rowindex++)
                {
                    SumMablagh = SumMablagh + Convert.ToInt64(dataGridView_D.Rows[Rowindex].Cells["Mablagh"].Value);

                }
                labTedadD.Text = Utilities.GlobalSubs.Comma(count);
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        private void DoPrintDarWithPreview()
        {
        }
        private void DoPrintDarWithOutPreview()
        {
        }
        private void DoPrintParWithPreview()
        {
        }
        private void DoPrintParWithOutPreview()
        {
        }
    }
}
