using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The tax-payer and cost report screens that joined last, each opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class taxTests
    {
        readonly DatabaseFixture database;

        public taxTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action on the first message box that shows while the timer lives, then closes it.</summary>
        static Timer OnMessageBox(System.Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return;
                timer.Stop();
                action(box);
                box.Close();
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void TaxClientIdChangeRefusesAnEmptyIdAndSavesTheNewOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<crm_PvSet>().DeleteAllOnSubmit(db.GetTable<crm_PvSet>());
                db.SubmitChanges();
                db.GetTable<crm_PvSet>().InsertOnSubmit(new crm_PvSet { BaseUrl = "http://127.0.0.1/moadian", ClientID = "A1B2", Privatekey = "KEY", TaxeSerial = 1, ChargeType1 = 0, EDoNotSendRowsInGovTax = 0 });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = Open<Menu__Modiriyati.F_cnfTax.frmChangeTaxClientID>(main, main.mnuHoghough, "تغییر شماره ملی مشتری");
                Assert.Equal("A1B2", Find(screen, "LabCurrentClientID").Text);

                bool refused = false;
                Find(screen, "TxtNewClientID").Text = "  ";
                using (OnMessageBox(box => refused = true))
                    ((Button)Find(screen, "BtnSave")).PerformClick();
                Assert.True(refused);
                Assert.Null(screen.NewClientID);

                Find(screen, "TxtNewClientID").Text = " C3D4 ";
                ((Button)Find(screen, "BtnSave")).PerformClick();
                Assert.Equal("C3D4", screen.NewClientID);
                Assert.True(screen.IsDisposed);
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("C3D4", db.GetTable<crm_PvSet>().Single().ClientID);
        }
    }
}
