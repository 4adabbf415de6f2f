using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The payroll voucher screens opened from the main window, on a fresh database.</summary>
    [Collection("Database")]
    public class Trpay2Tests : IDisposable
    {
        readonly frmMainDefualt main;

        public Trpay2Tests(DatabaseFixture database)
        {
            main = Program.Start("admin", "admin");
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        [Fact]
        public void PayableShowsTheVoucherLinesOfAnEmployeesCurrentMonthAndSkipsALockedOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // the current month is the latest month that holds entries: other tests' months go
                db.personalmonths.DeleteAllOnSubmit(db.personalmonths);
                var ali = new Personel { CodeKar = "701", Name = "علی", Family = "رضایی" };
                var reza = new Personel { CodeKar = "702", Name = "رضا", Family = "کریمی", IsLock = true };
                var salary = new _parameter { ParameterCode = 31, ParameterName = "حقوق پایه" };
                var bonus = new _parameter { ParameterCode = 32, ParameterName = "پاداش" };
                db.Personels.InsertAllOnSubmit(new[] { ali, reza });
                db.GetTable<_parameter>().InsertAllOnSubmit(new[] { salary, bonus });
                db.SubmitChanges();
                db.personalmonths.InsertAllOnSubmit(new[]
                {
                    new _personalmonth { PersonalId = ali.ID, Year = 1403, Month = 5, Code = 6, ParameterId = salary.ID, PersonalAmount1 = 900 },
                    new _personalmonth { PersonalId = ali.ID, Year = 1403, Month = 5, Code = 7, ParameterId = bonus.ID, PersonalAmount1 = 150 },
                    new _personalmonth { PersonalId = ali.ID, Year = 1403, Month = 4, Code = 6, ParameterId = salary.ID, PersonalAmount1 = 800 },
                    new _personalmonth { PersonalId = reza.ID, Year = 1403, Month = 5, Code = 6, ParameterId = salary.ID, PersonalAmount1 = 700 },
                });
                db.GetTable<settingsanadhoghough>().InsertAllOnSubmit(new[]
                {
                    new settingsanadhoghough { CodeHoghogh = "31", CodeHesabdari = "8101", Bedehkar = true, Comment = "حقوق" },
                    new settingsanadhoghough { CodeHoghogh = "32", CodeHesabdari = "3105", Bedehkar = false, Comment = "پاداش" },
                });
                db.SubmitChanges();
            }

            MiriTro.Personal.frmCopyPersonnelSanadHoghough screen = null;
            string[] shown = null, afterLocked = null;
            string name = null, nameAfterLocked = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                screen = Application.OpenForms.OfType<MiriTro.Personal.frmCopyPersonnelSanadHoghough>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                timer.Stop();
                var code = Field<Amin8TextBox>(screen, "txtCodeKar");
                var leave = typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic);
                var grid = Field<NewAmin8DataGridView>(screen, "amin8DataGridView1");
                Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value + "|" + r.Cells[3].Value).ToArray();
                code.Text = "701";
                leave.Invoke(code, new object[] { EventArgs.Empty });
                shown = rows();
                name = Field<UserControls.UCLabel>(screen, "laNameFamily").Text;
                // a locked employee is not computed: the rows shown stay
                code.Text = "702";
                leave.Invoke(code, new object[] { EventArgs.Empty });
                afterLocked = rows();
                nameAfterLocked = Field<UserControls.UCLabel>(screen, "laNameFamily").Text;
                Field<UserControls.UCButton>(screen, "btnRad").PerformClick();
            };
            timer.Start();
            try { main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "محاسبه قابل پرداخت").PerformClick(); }
            finally { timer.Dispose(); }
            Assert.NotNull(screen);
            Assert.Equal(new[] { "حقوق پایه|900|True|8101", "پاداش|150|False|3105" }, shown);
            Assert.Equal("علی رضایی", name);
            Assert.Equal(shown, afterLocked);
            Assert.Equal(name, nameAfterLocked);
            Assert.Null(screen.codeKar);
        }
    }
}
