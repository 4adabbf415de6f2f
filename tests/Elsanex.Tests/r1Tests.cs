using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.general;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens that were reached by nothing, opened through their opener or their menu item.</summary>
    [Collection("Database")]
    public class r1Tests
    {
        readonly DatabaseFixture database;

        public r1Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static Timer WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
        }

        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        static object[] Column(DataGridView grid, string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[name].Value).ToArray();
        }

        static ToolStripItem MenuItem(ToolStripMenuItem menu, string text)
        {
            return menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        [Fact]
        public void EditedInvoiceOpensItsLineChangesFromTheEditedInvoicesList()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewFishEdited>();
                rows.DeleteAllOnSubmit(rows);
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/04/10", Factor = 9173, FactorRooz = 4, Kh_for = 91731, Namekh_for = "کاظمی", CodeUser = 1 });
                var lines = db.GetTable<clsViewFishEditedBriz>();
                lines.DeleteAllOnSubmit(lines);
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 5, Row = 1, Row_After = 1, Code_kf_Before = 91731, Code_kf_After = 91731, NameKala = "زعفران", Tedad = 2, Mablagh_Before = 900, Mablagh_After = 1200 });
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 6, Row = 1, Code_kf_Before = 91732, Code_kf_After = 91732, NameKala = "پسته" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                using (WhenShown(f => f is frmGet_InvalidFactor, f =>
                {
                    Field<TextBox>(f, "txtAzTarikh").Text = "1403/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1403/12/29";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    MenuItem(main.mnuBuySale, "فاکتورهای ویرایش شده").PerformClick();
                Application.DoEvents();
                var list = main.MdiChildren.OfType<Browse_FishEdited>().Last();
                var grid = Grid(list, "dgvFishEdited");
                grid.CurrentCell = grid.Rows[0].Cells["Factor"];
                Field<Amin8BubbleBar>(list, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "DoBeriz").PerformClick();
                Application.DoEvents();
                var detail = main.MdiChildren.OfType<Browse_FishEditedBRiz>().Last();
                Assert.Equal(new object[] { "زعفران" }, Column(Grid(detail, "dgvEditedFactor"), "NameKala"));
                Assert.Equal("کاظمی", Field<Control>(detail, "labEditedhesab").Text);
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void StartUpLevelDialogOpensFromTheAccountingMenuWithEveryLevelOpenToAllCodes()
        {
            var main = Program.Start("admin", "admin");
            byte[] modes = null;
            try
            {
                main.Show();
                using (WhenShown(f => f is FrmGetLevelInStart, f =>
                {
                    var level = ((FrmGetLevelInStart)f).UCLevel;
                    modes = new[] { level.txtIDLevel1, level.txtIDLevel2, level.txtIDLevel3 }.Select(t => t.nCodeType).ToArray();
                    Field<Button>(f, "btnCancel").PerformClick();
                }))
                    MenuItem(main.mnuHesabdari, "سطوح شناور در شروع").PerformClick();
                Assert.Equal(new byte[] { 0, 0, 0 }, modes);
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void DebtorsByFloatingLevelListOnlyTheAccountsWhoseVouchersLeaveThemOwing()
        {
            string date = new PersianDate(PersianDate.Today.Year, 1, 3).ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (9186, 9187)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (9186, {0})", "بدهکار سطح");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (9187, {0})", "بستانکار سطح");
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, 99186, {0}, '', 1)", date);
                long header = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 99186").First();
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 1, 9186, 900, 0)", header);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 2, 9186, 0, 250)", header);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 3, 9187, 0, 650)", header);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                MenuItem(main.mnuHesabdari, "بدهکاران با سطوح شناور").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseBedBesLevelfloat>().Last();
                var grid = Grid(screen, "dataGridView1");
                var codes = Column(grid, "Code").Select(c => Convert.ToDecimal(c)).ToList();
                Assert.Contains(9186m, codes);
                Assert.DoesNotContain(9187m, codes);
                Assert.Equal(-650m, Convert.ToDecimal(grid.Rows[codes.IndexOf(9186m)].Cells["mandeh"].Value));
                Assert.Equal("بدهکار سطح", grid.Rows[codes.IndexOf(9186m)].Cells["onvan"].Value);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
