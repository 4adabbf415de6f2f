using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens whose empty bodies were filled, opened from the main window's menu on a fresh database.</summary>
    [Collection("Database")]
    public class h10Tests
    {
        public h10Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Closes every message box shown and keeps its text, until disposed.</summary>
        static Timer AnswerMessages(List<string> texts)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add(box.Text);
                    box.DialogResult = DialogResult.OK;
                    if (box.Visible) box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ShareSettingsShowTheKeptRowAndSaveTheEditedValues()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stocksetting");
                db.GetTable<stocksetting>().InsertOnSubmit(new stocksetting { ID = 1, CostShare = 71013, AnyShare = 13, TODay = 10, Concession = 3, ProfitBuy = 4, ProfitShare = 5, CoefficientAuthenticity = 2 });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmSettingShares>(main, main.mnuModiriyati, "تنظیمات سهام");
                Assert.Equal(71013m, screen.CostShare);
                Assert.Equal((byte)13, screen.AnyShare);
                Field<Amin8TextBox>(screen, "TxtAnyShare").Text = "17";
                Field<Amin8TextBox>(screen, "TxtProfitShare").Text = "9";
                var messages = new List<string>();
                using (AnswerMessages(messages))
                    Call(screen, "btnAddUpDate_Click", null, System.EventArgs.Empty);
                Assert.Single(messages);
                using (var db = new LinqDataBaseDataContext())
                {
                    var kept = db.GetTable<stocksetting>().Single();
                    Assert.Equal(new byte[] { 17, 10, 9 }, new[] { kept.AnyShare, kept.TODay, kept.ProfitShare });
                    Assert.Equal(71013m, kept.CostShare);
                }
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void CalendarHandsBackTheChosenDaysAsPersianDates()
        {
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmTaghvim>(main, main.mnuTools, "تقویم");
                var month = Field<UserControls.PersianMonthCalendar>(screen, "persianMonthCalendar1");
                month.SelectionRange = new SelectionRange(new System.DateTime(2024, 3, 19), new System.DateTime(2024, 3, 21));
                Call(screen, "persianMonthCalendar1_KeyDown", month, new KeyEventArgs(Keys.Enter));
                Assert.Equal(new[] { "1402/12/29", "1403/01/01", "1403/01/02" }, screen.PersianDateSelected.Select(d => d.ToString()).ToArray());
                Assert.True(screen.IsDisposed || !screen.Visible);
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void RestoreTypeDialogGivesTheTypeChosenAndWaitsForOne()
        {
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmSelectTypeRestore>(main, main.mnuTools, "بازیابی اطلاعات");
                var ok = Field<UserControls.UCButton>(screen, "BtnOK");
                ok.PerformClick();
                Assert.False(screen.IsDisposed);
                Field<UserControls.MyRadioButton>(screen, "rdoSerial").Checked = true;
                ok.PerformClick();
                Assert.Equal(new object[] { 4, "سریال", DialogResult.OK }, new[] { "result", "onvanResult" }.Select(n => Field<object>(screen, n)).Concat(new object[] { screen.DialogResult }));
                Assert.True(screen.IsDisposed || !screen.Visible);
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void SubworkstationSharesListTheParentsWorkstationsWithTheirShareTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.CostWorkStation (WorkStationCode, WorkStationName, ParentWorkStationCode, CostWorkStationTypeID) VALUES ({0}, {1}, 0, 0)", 91031L, "کارگاه h10 الف");
                db.ExecuteCommand("INSERT INTO dbo.CostWorkStation (WorkStationCode, WorkStationName, ParentWorkStationCode, CostWorkStationTypeID) VALUES ({0}, {1}, 0, 0)", 91032L, "کارگاه h10 ب");
                db.ExecuteCommand("INSERT INTO dbo.CostSubworkstationSetting (WorkStationCode, MozdRatio, SarbarRatio, KalamasrafiRatio) VALUES ({0}, 60, 25, 40)", 91031L);
                db.ExecuteCommand("INSERT INTO dbo.CostSubworkstationSetting (WorkStationCode, MozdRatio, SarbarRatio, KalamasrafiRatio) VALUES ({0}, 40, 75, 60)", 91032L);
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Menu__Cost.Browse_CostSubworkstationSetting>(main, main.mnuCost, "نسبت های زیر کارگاه ها");
                var rows = Field<NewAmin8DataGridView>(screen, "dgvCostSubworkstationSetting").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostSubworkstationSetting)r.DataBoundItem).ToList();
                var mine = rows.Where(r => r.IDSub == "91031" || r.IDSub == "91032").OrderBy(r => r.IDSub).ToList();
                Assert.Equal(new[] { "کارگاه h10 الف", "کارگاه h10 ب" }, mine.Select(r => r.WorkStationName).ToArray());
                Assert.Equal(new[] { 60m, 25m, 40m }, new[] { mine[0].MozdRatio, mine[0].SarbarRatio, mine[0].KalamasrafiRatio });
                Assert.Equal(rows.Sum(r => r.SarbarRatio).ToString("#,0.##"), Field<UserControls.UCLabel>(screen, "lab2").Text);
                Assert.True(rows.Sum(r => r.SarbarRatio) >= 100m);
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ShareholderEntryLaysOutItsFieldsAndShowsTheShareholderOfTheNumberTyped()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO dbo.stockholder (ID, OwnerPercentage, Fld_oldID, Fld_NameMember, Fld_FatherName, Fld_Archive) VALUES ({0}, 0, {0}, {1}, {2}, 0)", 71041, "سهامدار h10", "پدر h10");
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmAddEditDeleteStockHolder>(main, main.mnuModiriyati, "سهامداران");
                var oldId = Field<Amin8TextBox>(screen, "txtOldID");
                oldId.Text = "71041";
                Call(screen, "txtOldID_Leave", oldId, System.EventArgs.Empty);
                var name = Field<Amin8TextBox>(screen, "txtName");
                var father = Field<Amin8TextBox>(screen, "TxtFatherName");
                Assert.Equal(new[] { "سهامدار h10", "پدر h10" }, new[] { name.Text, father.Text });
                Assert.False(name.Bounds.IntersectsWith(father.Bounds));
                Assert.Equal("نام پدر", Field<UserControls.UCLabel>(screen, "amin8Label1").Text);
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.stockholder WHERE ID = {0}", 71041);
            }
        }

        [Theory]
        [InlineData("تعریف الگوی ارسال پیامک", "txtCode", "txtName")]
        [InlineData("وظیفه جدید گردش کار", "txtTaskName", "txtTaskDescription")]
        public void ClubEntryScreensPlaceTheirFieldsApart(string caption, string first, string second)
        {
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Form>(main, main.mnuClub, caption);
                var a = Field<Control>(screen, first);
                var b = Field<Control>(screen, second);
                Assert.False(a.RectangleToScreen(a.ClientRectangle).IntersectsWith(b.RectangleToScreen(b.ClientRectangle)));
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }
}
}
