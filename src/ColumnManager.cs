using System.ComponentModel;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Lays out a screen's grid the way the screen's predefined layout names it: read only, whole rows selected, columns filling the width.</summary>
    public class ColumnManager : Component
    {
        public ColumnManager()
        {
        }

        public ColumnManager(IContainer container)
        {
            container.Add(this);
        }

        public DataGridView DataGridView { get; set; }

        /// <summary>The predefined layout the grid has.</summary>
        public string LayoutName { get; private set; }

        public void SetPreDefinedDataGridView(string layoutName)
        {
            LayoutName = layoutName;
            if (DataGridView == null)
                return;
            DataGridView.ReadOnly = true;
            DataGridView.AllowUserToAddRows = false;
            DataGridView.AllowUserToDeleteRows = false;
            DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
    }
}
