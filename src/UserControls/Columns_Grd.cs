using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Gives a list screen's grid its columns.</summary>
    public static class Columns_Grd
    {
        /// <summary>A shown column for each named property, under the caption stored for it.</summary>
        public static void AddColumns(NewFennotro8DataGridView grid, params string[] names)
        {
            foreach (string name in names)
                grid.AddColumns(name, ClsMain.GetResourceStr(name), true);
        }
    }
}
