using System;
using System.Windows.Forms;

namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    // The places of the screen's controls in its tables, which its designer code leaves unset: the attribute's code,
    // title and kind over its values (the two boxes, their buttons and list), over the screen's buttons.
    public partial class frmAddEditDeleteGoodsAttribute
    {
        protected override void OnLoad(EventArgs e)
        {
            Arrange(ucTableLayoutPanel1, 1, SizeType.AutoSize, SizeType.Percent, SizeType.AutoSize);
            Arrange(TLPnlEdit, 2);
            Arrange(TLPnlDetails, 1, SizeType.AutoSize, SizeType.AutoSize, SizeType.Percent);
            Arrange(ucTableLayoutPanel4, 4);
            Arrange(amin8TableLayoutPanel2, 3);
            Arrange(ucTableLayoutPanel2, 4);
            base.OnLoad(e);
        }

        private static Control LabOldNameOf(TableLayoutPanel table)
        {
            return table.Controls["LabOldName"];
        }

        /// <summary>Lays the table's controls out in that many columns, in the order they were added; rows of the kinds
        /// given, else fitting their controls.</summary>
        private static void Arrange(TableLayoutPanel table, int columns, params SizeType[] rows)
        {
            table.SuspendLayout();
            table.ColumnCount = columns;
            // the old record's name stands alone under its code
            int count = table.Controls.Count + (table.Controls.Contains(LabOldNameOf(table)) ? 1 : 0);
            table.RowCount = (count + columns - 1) / columns;
            table.ColumnStyles.Clear();
            for (int i = 0; i < columns; i++)
                table.ColumnStyles.Add(columns == 1 ? new ColumnStyle(SizeType.Percent, 100) : new ColumnStyle(SizeType.AutoSize));
            table.RowStyles.Clear();
            for (int i = 0; i < table.RowCount; i++)
                table.RowStyles.Add(i < rows.Length && rows[i] == SizeType.Percent ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize));
            for (int i = 0, cell = 0; i < table.Controls.Count; i++, cell++)
            {
                Control control = table.Controls[i];
                table.SetCellPosition(control, new TableLayoutPanelCellPosition(cell % columns, cell / columns));
                if (control.Name == "LabOldName" && columns > 1)
                {
                    table.SetColumnSpan(control, columns);
                    cell += columns - 1;
                }
                if (control is TableLayoutPanel)
                    control.Dock = DockStyle.Fill;
                else if (!(control is DataGridView))
                    control.Anchor = AnchorStyles.Right | AnchorStyles.Left;
                if (control is TableLayoutPanel && Array.IndexOf(rows, SizeType.Percent) != i)
                    ((TableLayoutPanel)control).AutoSize = true;
            }
            table.ResumeLayout();
        }
    }
}
