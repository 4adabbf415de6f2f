using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Cost coding, goods exit slips, visitor scheduling and a marketer's customers, opened from the main window on a fresh database.</summary>
    [Collection("Database")]
    public class Mkcost2Tests
    {
        public Mkcost2Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Until disposed, hands the next modal window to the action, then accepts it (its OK, or Yes on a question).</summary>
        static Timer OnDialog(System.Action<Form> fill)
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null)
                    return;
                timer.Stop();
                fill(box);
                (box.AcceptButton as Button ?? box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes")).PerformClick();
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ANewWageCostCodeMovesTheVouchersFromTodayOnAndIsKept()
        {
            string today = Utilities.PersianDate.TodayString;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostSetting]");
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (9001, 9002)");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [CodeRooz] IN (9001, 9002)");
                db.ExecuteCommand("INSERT INTO [dbo].[CostSetting] ([Name], [Value]) VALUES ('CostCodeSanadID__CostKindID__3', '120')");
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([CodeRooz], [DorehId], [san_no], [Date]) VALUES (9001, 1, 1, '1300/01/01'), (9002, 1, 2, {0})", today);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh]) VALUES (9001, 1, 120, 10), (9002, 1, 120, 20)");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.frmCostCoding>(main, main.mnuCost, "کدینگ هزینه");
                var wage = Field<Amin8TextBox>(screen, "txt___ctrlMozd");
                Assert.Equal("120", wage.Text);
                Assert.Equal(new[] { "Code", "Onvan" }, Field<DataGridView>(screen, "dgv1").Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                wage.Text = "150";
                Field<Button>(screen, "btnOK").PerformClick();
                wage.Text = "160";
                Field<Button>(screen, "btnOK").PerformClick();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.Equal(120m, db.ExecuteQuery<decimal>("SELECT [code] FROM [dbo].[rooz] WHERE [CodeRooz] = 9001").Single());
                Assert.Equal(160m, db.ExecuteQuery<decimal>("SELECT [code] FROM [dbo].[rooz] WHERE [CodeRooz] = 9002").Single());
                Assert.Equal(160m, Menu__Cost.CostParameters.CostCodeSanadID__CostKindID__3);
            }
        }
    

        [Fact]
        public void TimePeriodsShowTheFirstCostDomainAndAreAddedPreviewedAndDeleted()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostDomain]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([DomainName], [STRStartTime], [STREndTime], [Kh_forName], [Factor], [DomainDayCount], [DomainTimeCount], [IsFrevardin]) VALUES " +
                    "({0}, '08:00', '16:00', {1}, {2}, 25, 200, 1), ({3}, '16:00', '24:00', {1}, {2}, 20, 160, 0)", "شیفت صبح", "مستقیم", "افزایشی", "شیفت عصر");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.Browse_CostTimeDomain>(main, main.mnuCost, "دوره های زمانی هزینه");
                Assert.Equal("شیفت صبح", Field<Control>(screen, "lbl1").Text);
                Assert.Equal("200", Field<Control>(screen, "lbl7").Text);
                Assert.Equal("بله", Field<Control>(screen, "lbl8").Text);
                var rows = Field<BindingSource>(screen, "bndCostDomain").List.Cast<DataBaseControlers.Class.F_Cost.clsViewCostDomain>().ToList();
                Assert.Equal(new[] { "شیفت صبح" }, rows.Select(r => r.DomainName));
                var bar = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1");
                using (OnDialog(d => { d.Controls["txt0"].Text = "شیفت شب"; d.Controls["txt5"].Text = "30"; }))
                    bar.btnAdd.PerformClick();
                Assert.Equal("شیفت شب", Field<Control>(screen, "lbl1").Text);
                Assert.Equal("30", Field<Control>(screen, "lbl6").Text);
                screen.GetType().GetMethod("amin8BubbleBar1_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { bar, new DevComponents.DotNetBar.ClickEventArgs(bar.btnPreview) });
                Assert.Equal("چاپ همه ردیف ها", bar.btnPrint.Text);
                using (OnDialog(d => { }))
                    bar.btnDelete.PerformClick();
                Assert.Equal("شیفت صبح", Field<Control>(screen, "lbl1").Text);
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "شیفت صبح", "شیفت عصر" }, db.ExecuteQuery<string>("SELECT [DomainName] FROM [dbo].[CostDomain] ORDER BY [ID]"));
        }
    }
}
