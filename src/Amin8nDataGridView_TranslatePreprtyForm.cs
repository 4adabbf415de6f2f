using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Gives a grid's columns their captions (ClsMain's string resources, keyed by the column's data name) before it is shown.</summary>
    public static class Amin8nDataGridView_TranslatePreprtyForm
    {
        public static void amin8NDataG_TranslatePrepBeforeShow(DataGridView grid)
        {
            foreach (DataGridViewColumn c in grid.Columns)
                c.HeaderText = ClsMain.GetResourceStr(string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName);
        }
    }
}
