using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    /// <summary>How a browse screen's grid behaves for its user: read only, whole rows selected.</summary>
    public static class NewAmin8DataGridViewUserSetting
    {
        public static void SetDataGridViewBehaviour(DataGridView grid, user currentUser, string formSetting)
        {
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
    }

    /// <summary>The message box under the name the browse screens give it: the program's UCMessageBox.</summary>
    public static class Amin8MessageBox
    {
        public static DialogResult Show(string text, EnMessageTitle title, EnMessageBoxButton buttons, EnMessageBoxType type)
        {
            return UCMessageBox.Show(text, "اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
