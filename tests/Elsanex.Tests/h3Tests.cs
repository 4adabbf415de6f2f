using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Marketer screens whose bodies were empty: the visitors' detail accounts awaiting review and the
    /// commission patterns, each opened from the main window's menu.</summary>
    [Collection("Database")]
    public class h3Tests
    {
        public h3Tests(DatabaseFixture database)
        {
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object screen, string name) =>
            (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(screen);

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

        static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

        [Fact]
        public void ApprovedVisitorDetailAccountBecomesAnAccountAndLeavesTheList()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<clsViewAccountDetail>().InsertAllOnSubmit(new[]
                {
                    new clsViewAccountDetail { hesabCode = 881302, Onvan = "مشتری دوم", MasterCode = 8813 },
                    new clsViewAccountDetail { hesabCode = 881301, Onvan = "مشتری اول", MasterCode = 8813 },
                    new clsViewAccountDetail { hesabCode = 881303, Onvan = "رد شده", MasterCode = 8813, AccountStatus = 2 },
                });
                db.hesabs.InsertOnSubmit(new hesab { code = 881302, title = "حساب موجود" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseVisitorAccountDetailToHesab>(main, main.mnuMarketer, "حساب های تفصیلی بازاریاب در انتظار تایید");
                var grid = Field<NewAmin8DataGridView>(screen, "dgvSabtBazaryabDaryaftNaghdi");
                // only those awaiting review, by code
                Assert.Equal(new object[] { 881301m, 881302m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["hesabCode"].Value));
                Assert.EndsWith(": 2", Field<UserControls.UCLabel>(screen, "lab_search").Text);
                grid.Rows[0].Cells["AccountStatus"].Value = 1;
                grid.Rows[1].Cells["AccountStatus"].Value = 1;
                string refusal = null;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m =>
                {
                    refusal = Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(m));
                    m.Close();
                }))
                    Field<UserControls.UCButton>(screen, "btnOK").PerformClick();
                // the code an account holds already is refused and its row stays, awaiting review
                Assert.Contains("881302", refusal);
                Assert.Equal(new object[] { 881302m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["hesabCode"].Value));
                using (var db = new LinqDataBaseDataContext())
                {
                    var account = db.hesabs.Single(h => h.code == 881301);
                    Assert.Equal("مشتری اول", account.title);
                    Assert.Equal(8813m, account.Code_Hesab_kol);
                    Assert.Equal("حساب موجود", db.hesabs.Single(h => h.code == 881302).title);
                }
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    var table = db.GetTable<clsViewAccountDetail>();
                    table.DeleteAllOnSubmit(table.Where(a => a.MasterCode == 8813));
                    db.hesabs.DeleteAllOnSubmit(db.hesabs.Where(h => h.code == 881301 || h.code == 881302));
                    db.SubmitChanges();
                }
            }
        }
    
        [Fact]
        public void NewCommissionPatternIsSavedWithItsRuleAndAPercentOver100IsRefused()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<GorouheKala>().InsertOnSubmit(new GorouheKala { idGorouheKala = 8814, NameGorouheKala = "گروه نوشیدنی" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            string refusal = null;
            try
            {
                var list = OpenFromMenu<Browse_PorsantPattern>(main, main.mnuMarketer, "الگوهای پورسانت");
                var bar = Field<Amin8BubbleBar>(list, "amin8BubbleBar1");
                using (WhenShown(f => f.Text == "الگوی پورسانت", box =>
                {
                    box.Controls.OfType<TextBox>().Single().Text = "پورسانت نوشیدنی";
                    ((Button)box.AcceptButton).PerformClick();
                }))
                using (WhenShown(f => f is frmAddEditPorsantPatternDetail, rule =>
                {
                    Find(rule, "txtCodeGorouhKala").Text = "8814";
                    Find(rule, "txtFromTedad").Text = "10";
                    Find(rule, "txtToTedad").Text = "50";
                    Find(rule, "txtPorsant").Text = "150";
                    ((Button)Find(rule, "btnRegister")).PerformClick();
                    Find(rule, "txtPorsant").Text = "2.5";
                    ((Button)Find(rule, "btnRegister")).PerformClick();
                }))
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m =>
                {
                    refusal = Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(m));
                    m.Close();
                }))
                    bar.Tabs[0].Buttons["btnAdd"].PerformClick();
                Assert.Equal("مقدار پورسانت را درست وارد کنید", refusal);
                var grid = Field<NewAmin8DataGridView>(list, "grdPorsantPattern");
                Assert.Contains("پورسانت نوشیدنی", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                using (var db = new LinqDataBaseDataContext())
                {
                    var pattern = db.GetTable<ViewPorsantPattern>().Single(p => p.Name == "پورسانت نوشیدنی");
                    var rule = db.GetTable<ViewPorsantDetail>().Single(d => d.PatternID == pattern.ID);
                    Assert.Equal(8814m, rule.Code_cala);
                    Assert.Equal("گروه نوشیدنی", rule.Name_cala);
                    Assert.Equal((int)Utilities.EnPorsantPatternType.تعداد, rule.PorsantPatternType);
                    Assert.Equal(new[] { 10d, 50d, 2.5 }, new[] { rule.FromValue, rule.ToValue, rule.PorsantValue.Value });
                    Assert.Equal((int)PorsantType.درصد, rule.PorsantType);
                }
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    var ids = db.GetTable<ViewPorsantPattern>().Where(p => p.Name == "پورسانت نوشیدنی").Select(p => p.ID).ToList();
                    db.GetTable<ViewPorsantDetail>().DeleteAllOnSubmit(db.GetTable<ViewPorsantDetail>().Where(d => ids.Contains(d.PatternID)));
                    db.GetTable<ViewPorsantPattern>().DeleteAllOnSubmit(db.GetTable<ViewPorsantPattern>().Where(p => ids.Contains(p.ID)));
                    db.GetTable<GorouheKala>().DeleteAllOnSubmit(db.GetTable<GorouheKala>().Where(g => g.idGorouheKala == 8814));
                    db.SubmitChanges();
                }
            }
        }
    }
}
