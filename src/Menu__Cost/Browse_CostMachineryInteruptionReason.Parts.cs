using System;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex.Menu__Cost
{
    // What the stoppage reasons' list names that stands nowhere else: its columns' setup, its trace, and the keys its
    // DefineKey binds with their actions.
    public partial class Browse_CostMachineryInteruptionReason
    {
        /// <summary>The buttons of the bar, by the names its click handler acts on.</summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!amin8BubbleBar1.Tabs.Contains(bubbleBarTab1))
            {
                bubbleBarTab1.Text = "توقف";
                bubbleBarTab1.Buttons.AddRange(new[]
                {
                    new DevComponents.DotNetBar.BubbleButton { Name = "ButtonItemReload", Text = "بازخوانی", Tooltip = "بازخوانی" },
                    new DevComponents.DotNetBar.BubbleButton { Name = "ButtonItemAddNew", Text = "جدید", Tooltip = "جدید" },
                    new DevComponents.DotNetBar.BubbleButton { Name = "ButtonItemEdit", Text = "ویرایش", Tooltip = "ویرایش" },
                    new DevComponents.DotNetBar.BubbleButton { Name = "ButtonItemDelete", Text = "حذف", Tooltip = "حذف" },
                    new DevComponents.DotNetBar.BubbleButton { Name = "ButtonItemExportToExcel", Text = "اکسل", Tooltip = "خروجی اکسل" }
                });
                amin8BubbleBar1.Tabs.Add(bubbleBarTab1);
            }
            base.OnLoad(e);
        }

        /// <summary>A column of a grid: its caption and the property it shows; Index is its place as the screen numbers it.</summary>
        private class DGVColumn
        {
            public int Index { get; set; }
            public string Header { get; set; }
            public string DataPropertyName { get; set; }
        }

        private class DGVManager
        {
            public static readonly DGVManager Instance = new DGVManager();

            /// <summary>The grid shows these columns alone, in the order given.</summary>
            public void SetGridColumns(DataGridView grid, params DGVColumn[] columns)
            {
                grid.AutoGenerateColumns = false;
                grid.Columns.Clear();
                foreach (var column in columns)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Name = column.DataPropertyName, DataPropertyName = column.DataPropertyName, HeaderText = column.Header });
            }
        }

        /// <summary>Writes the method run to the program's trace.</summary>
        private static class xTrace
        {
            public static void WriteLine([System.Runtime.CompilerServices.CallerMemberName] string member = "")
            {
                System.Diagnostics.Trace.WriteLine(typeof(Browse_CostMachineryInteruptionReason).Name + "." + member);
            }
        }

        /// <summary>A key of the screen and what it does.</summary>
        private class ScreenKey
        {
            public ScreenKey(Keys key) { Key = key; }
            public Keys Key { get; private set; }
            public Action Action { get; set; }
        }

        private readonly ScreenKey KCtrlB = new ScreenKey(Keys.Control | Keys.B), KCtrlF = new ScreenKey(Keys.Control | Keys.F),
            KF4 = new ScreenKey(Keys.F4), KCtrlY = new ScreenKey(Keys.Control | Keys.Y), KCtrlH = new ScreenKey(Keys.Control | Keys.H),
            KEnd = new ScreenKey(Keys.End), KHome = new ScreenKey(Keys.Home), KPageDown = new ScreenKey(Keys.PageDown), KPageUp = new ScreenKey(Keys.PageUp);

        private void p_SortBtn() { DoSort(); }
        private void p_SearchBtn() { DoSearch(); }
        private void p_UnSelectAll() { DoUnSelectAll(); }
        private void p_ExportToExcel() { DoExportToExcel(); }
        private void p_ExportToWord() { DoExportToWord(); }
        private void p_ListBoxEnd() { DoEnd(); }
        private void p_ListBoxHome() { DoHome(); }
        private void p_ListBoxNext() { DoNext(); }
        private void p_ListBoxPre() { DoPre(); }
    }
}

namespace Elsanex.Report_Cost
{
    /// <summary>The printed list of machinery stoppage reasons: a line a reason.</summary>
    public class Report_CostSarbargah
    {
        public readonly System.Collections.Generic.List<DataBaseControlers.Class.F_Cost.clsViewCostMachineryInteruptionReason> Rows =
            new System.Collections.Generic.List<DataBaseControlers.Class.F_Cost.clsViewCostMachineryInteruptionReason>();

        public void FillData(DataBaseControlers.Class.F_Cost.CommonData.DamaDataBase dataBase, DataBaseControlers.Class.F_Cost.clsViewCostMachineryInteruptionReason reason)
        {
            Rows.Add(reason);
        }
    }

    /// <summary>Prints a report of stoppage reasons, or shows it first.</summary>
    public class Print_CostSarbargah : IDisposable
    {
        public void printreport(Report_CostSarbargah report, bool preview)
        {
            var plain = new Stubs.Reports.PlainReport { Title = "لیست توقف" };
            plain.AddData("Dt", report.Rows);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(plain, preview);
        }

        public void Dispose()
        {
        }
    }
}
