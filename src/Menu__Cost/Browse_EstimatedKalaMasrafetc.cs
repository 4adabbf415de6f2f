using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__Water
{
    /// <summary>
    /// The estimated against actual consumption of one goods group over a date range: every analysis column
    /// (AmoodEstimatedKalaMasrafetc) of the group dated within the range, with how its quantities are estimated
    /// and measured. Opened from the analysis by floating levels for the column chosen there.
    /// </summary>
    public class Browse_EstimatedKalaMasrafetc : Amin8Form
    {
        private readonly long idKalaGroup;
        private readonly DataGridView dgvEstimated = new DataGridView
        {
            Name = "dgvEstimated", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes,
        };

        public string REalQuantityInputMode { get; set; }
        public string PredictionQuantityInputMode { get; set; }
        public bool IsVisibleModeF6 { get; set; }
        public EnDirectType EDirectType { get; set; }

        public Browse_EstimatedKalaMasrafetc(long pIDKalaGroup, string pNameKalaGroup, EnSetrr pESetrr, user pCurrentUser)
            : base(pESetrr, pCurrentUser)
        {
            idKalaGroup = pIDKalaGroup;
            Text = pNameKalaGroup;
            Controls.Add(dgvEstimated);
        }

        /// <summary>
        /// Shows the group's analysis columns of the screen's direct type dated from azTarikh to taTarikh, the column
        /// chosen (amoodID) current, with the quantity modes in the title.
        /// </summary>
        public void Browse_EstimatedKalaMasrafetc_IDKalaGroup_Report(decimal amoodID, string azTarikh, string taTarikh)
        {
            int type = (int)EDirectType;
            var rows = LinqDataBaseDataContext.CurrentContext.AmoodEstimatedKalaMasrafetcs
                .Where(a => a.KalaGroupID == idKalaGroup && a.DirectType == type).ToList()
                .Where(a => string.CompareOrdinal(a.Tarikh ?? "", azTarikh ?? "") >= 0 && string.CompareOrdinal(a.Tarikh ?? "", taTarikh ?? "") <= 0)
                .OrderBy(a => a.Tarikh).ThenBy(a => a.ID).ToList();
            Text = string.Format("{0} ({1} - {2}) {3} / {4}", Text, azTarikh, taTarikh, PredictionQuantityInputMode, REalQuantityInputMode);
            dgvEstimated.DataSource = rows;
            if (Global.gMainForm != null)
                Global.gMainForm.OpenScreen(this);
            else
                Show();
            var current = dgvEstimated.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((AmoodEstimatedKalaMasrafetc)r.DataBoundItem).ID == amoodID);
            if (current != null && dgvEstimated.Columns.Count > 0)
                dgvEstimated.CurrentCell = current.Cells[0];
        }
    }
}
