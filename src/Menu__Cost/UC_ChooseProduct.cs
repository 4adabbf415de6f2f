using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Utilities;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// Chooses a goods item (code and name) for a workstation's materials: Enter or a double click hands it back
    /// (vKalaMasrafi) and closes; Escape closes with none.
    /// </summary>
    public class UC_ChooseProduct : Amin8Form
    {
        private readonly DataGridView dgvKala = new DataGridView
        {
            Name = "dgvKala", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
        };

        /// <summary>The goods item chosen as a material; null until one is chosen.</summary>
        public clsViewCostEstimateKalaMasrafi vKalaMasrafi { get; private set; }

        public long WorkStationID { get; }

        /// <summary>(kind of list, mode, user, goods group, warehouse, workstation): the goods items, by code.</summary>
        public UC_ChooseProduct(int kind, EnSetrr pESetrr, user pCurrentUsers, int codeGroup, int codeAnbar, long workStationID) : base(pESetrr, pCurrentUsers)
        {
            WorkStationID = workStationID;
            Text = "انتخاب کالا";
            KeyPreview = true;
            Controls.Add(dgvKala);
            dgvKala.DataSource = LinqDataBaseDataContext.CurrentContext.anbars.ToList()
                .GroupBy(a => a.code_cala).Select(g => new clsViewCostEstimateKalaMasrafi { Code_cala = g.Key, Name_cala = g.First().name })
                .OrderBy(k => k.Code_cala).ToList();
            dgvKala.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in dgvKala.Columns)
                    column.Visible = column.Name == "Code_cala" || column.Name == "Name_cala";
            };
            dgvKala.CellDoubleClick += (s, e) => Choose();
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { Choose(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) Close();
            };
        }

        private void Choose()
        {
            if (dgvKala.CurrentRow == null)
                return;
            vKalaMasrafi = (clsViewCostEstimateKalaMasrafi)dgvKala.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
