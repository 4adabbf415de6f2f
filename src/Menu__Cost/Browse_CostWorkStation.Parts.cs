using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using DevComponents.DotNetBar;
using Utilities;

namespace Elsanex.Menu__Cost
{
    // The rest of the cost workstation list: its search panel and buttons, the search it runs, its record count and
    // the requests of its buttons.
    public partial class Browse_CostWorkStation
    {
        /// <summary>The text searched in the names, and the property, text and comparison of the search.</summary>
        private readonly TextBox txtSearchByPersianTitle = new TextBox { Name = "txtSearchByPersianTitle", Dock = DockStyle.Fill };
        private readonly Panel panel1 = new Panel { Name = "panel1", Dock = DockStyle.Top, Height = 28, Visible = false };
        private readonly BubbleButton btnFilter = new BubbleButton { Name = "btnFilter", Text = "جستجو", Tooltip = "جستجو" };
        private readonly BubbleButton btnRefresh = new BubbleButton { Name = "btnRefresh", Text = "بازخوانی", Tooltip = "بازخوانی" };
        private readonly BubbleButton btnSelectAll = new BubbleButton { Name = "btnSelectAll", Text = "انتخاب همه", Tooltip = "انتخاب همه" };
        private readonly BubbleButton btnDeleteAll = new BubbleButton { Name = "btnDeleteAll", Text = "حذف انتخاب شده ها", Tooltip = "حذف انتخاب شده ها" };
        private readonly BubbleButton btnAdd = new BubbleButton { Name = "btnAdd", Text = "جدید", Tooltip = "جدید" };
        private readonly BubbleButton btnEdit = new BubbleButton { Name = "btnEdit", Text = "ویرایش", Tooltip = "ویرایش" };
        private readonly BubbleButton btnDelete = new BubbleButton { Name = "btnDelete", Text = "حذف", Tooltip = "حذف" };

        private SearchedByState SearchedBy = new SearchedByState { PropertyName = "WorkStationName" };

        /// <summary>The number of workstations the list shows.</summary>
        private int Record_Count;

        private const string void_Del = "حذف", void_DelAll = "حذف همه";

        /// <summary>The workstations with their parents' and types' names, read afresh (so a rename shows).</summary>
        private System.Collections.Generic.List<clsViewCostWorkStation> CostViewWorkStation
        {
            get
            {
                using (var fresh = new LinqDataBaseDataContext())
                    return fresh.GetTable<clsViewCostWorkStation>().OrderBy(w => w.WorkStationCode).ToList();
            }
        }

        private LinqDataBaseDataContext dbcontroler
        {
            get { return db; }
        }

        protected override void OnLoad(EventArgs e)
        {
            panel1.Controls.Add(txtSearchByPersianTitle);
            gpAll.Controls.Add(panel1);
            bubbleBarTab1.Buttons.AddRange(new[] { btnAdd, btnEdit, btnDelete, btnFilter, btnRefresh, btnSelectAll, btnDeleteAll });
            txtSearchByPersianTitle.KeyDown += (s, k) => { if (k.KeyCode == Keys.Enter) DoSearch(); };
            base.OnLoad(e);
        }

        /// <summary>The list opens in the middle of the screen.</summary>
        private void AdjustLocation()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void DisabledDelete()
        {
            btnDeleteAll.Enabled = false;
        }

        /// <summary>The list comes into view without an effect (the effect's direction is kept for the look only).</summary>
        private void DoShowInEffect(enTypeShow direction)
        {
            RightToLeftLayout = direction == enTypeShow.RightToLeft || RightToLeftLayout;
        }

        /// <summary>The count of the rows shown; select all only where there are rows.</summary>
        private void Validationv(DataGridView grid)
        {
            Record_Count = grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow && r.DataBoundItem is clsViewCostWorkStation);
            btnSelectAll.Enabled = Record_Count > 0;
        }

        private static bool IsNullCollection(WorkStationCodes codes)
        {
            return codes == null || !codes.HasParent;
        }

        /// <summary>Shows or hides the search panel, its box focused.</summary>
        private void Task_BubbleBarSimple_ShowSearchPanel(object sender, bool keep, Panel panel)
        {
            panel.Visible = keep || !panel.Visible;
            if (panel.Visible)
                txtSearchByPersianTitle.Focus();
        }

        private void Task_BubbleBarSimple_Refresh()
        {
            fetch(true);
        }

        private void Task_BubbleBarSimple_SelectAll(DataGridView grid)
        {
            grid.SelectAll();
        }

        /// <summary>Deletes the selected workstations that no other workstation has as its parent, then takes the steps after.</summary>
        private void Task_BubbleBarSimple_DoDelete(DataGridView grid, int column, Action after)
        {
            if (MessageBox.Show(enMessage.آیا_از_حذف_رکورد_اطمینان_دارید__.GetDescription(), enMessage.حذف_اطلاعات__.GetDescription(), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            foreach (var station in grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<clsViewCostWorkStation>().ToList())
                if (!db.GetTable<CostWorkStation>().Any(w => w.ParentWorkStationCode == station.WorkStationCode))
                    new clsViewCostWorkStation(CurrentUser, CommandType.dgDoDelete) { WorkStationCode = station.WorkStationCode }.Execute();
            after();
        }

        /// <summary>Adds (code 0) a workstation under the parent, or renames the workstation of the code.</summary>
        private void ShowCostWorkStation(long code, long parentCode)
        {
            var station = db.GetTable<CostWorkStation>().FirstOrDefault(w => w.WorkStationCode == code);
            string name = Microsoft.VisualBasic.Interaction.InputBox("نام کارگاه هزینه", "کارگاه هزینه", station == null ? "" : station.WorkStationName);
            if (string.IsNullOrWhiteSpace(name))
                return;
            if (station == null)
                db.ExecuteCommand("INSERT INTO [dbo].[CostWorkStation] ([WorkStationCode], [WorkStationName], [ParentWorkStationCode]) VALUES ({0}, {1}, {2})",
                    db.GetTable<CostWorkStation>().Select(w => (long?)w.WorkStationCode).Max().GetValueOrDefault() + 1, name, parentCode);
            else
                db.ExecuteCommand("UPDATE [dbo].[CostWorkStation] SET [WorkStationName] = {0} WHERE [WorkStationCode] = {1}", name, code);
            fetch(true);
        }
    }
}
