using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The fishery food picking dialog and the received cheque editor of the cheque receipts.</summary>
    [Collection("Database")]
    public class h13Tests
    {
        public h13Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static void Run(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, null);
        }

        /// <summary>Closes every modal dialog (a message) as it shows; each is told to the action.</summary>
        static Timer CloseDialogs(Action<Form> seen)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    seen(form);
                    form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Clicks the menu item while a timer answers the dialog it opens (of type D).</summary>
        static void ClickAnswering<D>(ToolStripMenuItem area, string caption, Action<D> answer) where D : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<D>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            try { area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void ChequeEditorOfTheReceiptsDateSavesTheEditedFieldsAndRefusesAnAmountOfZero()
        {
            DateTime day = DateTime.Today.AddDays(-13);
            using (var db = new LinqDataBaseDataContext())
            {
                db.rascheks.InsertAllOnSubmit(new[]
                {
                    new raschek { Radif_Chek = 91322, Date_ch = day, Number_Chek = 622, Mablagh = 2200, Day = 13, shobe = "مرکزی" },
                    new raschek { Radif_Chek = 91321, Date_ch = day, Number_Chek = 621, Mablagh = 2100, Day = 13, shobe = "مرکزی" },
                });
                db.SubmitChanges();
            }
            var messages = new List<Form>();
            var main = Program.Start("admin", "admin");
            EditDataChekDar editor = null;
            try
            {
                main.Show();
                ClickAnswering<frmRasgiriChekDate>(main.mnuKhazanehDari, "رس چک", ask =>
                {
                    Field<Amin8TextBox>(ask, "txtTarikh").Text = Utilities.PersianDate.ToShamsi(day);
                    Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
                });
                var screen = main.MdiChildren.OfType<Browse_RasChek>().Last();
                // as the receipts screen's DoAdd opens it: for the screen's date, in the main window
                editor = new EditDataChekDar(Utilities.EnSetrr.Browse, Program.User, null) { DateTimeChecke = screen.DateRas };
                editor.Open(EnOpenClose.PriorityWithSetRtl, openForm: true);
                var grid = Field<DataGridView>(editor, "dataGridView1");
                Assert.Equal(new object[] { 91321, 91322 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Radif_Chek"].Value).ToArray());

                var timer = CloseDialogs(messages.Add);
                try
                {
                    grid.Rows[0].Cells["Mablagh"].Value = 0m;
                    grid.Rows[1].Cells["Number_Chek"].Value = 722;
                    Field<Button>(editor, "btnSave").PerformClick();
                    Application.DoEvents();
                    Assert.Single(messages);
                    Assert.False(editor.IsDisposed);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(622, db.rascheks.Single(r => r.Radif_Chek == 91322).Number_Chek);

                    grid.Rows[0].Cells["Mablagh"].Value = 2150m;
                    Field<Button>(editor, "btnSave").PerformClick();
                    Application.DoEvents();
                    Assert.Single(messages);
                }
                finally
                {
                    timer.Dispose();
                }
                Assert.True(editor.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.rascheks.Where(r => r.Radif_Chek >= 91321 && r.Radif_Chek <= 91322).OrderBy(r => r.Radif_Chek).ToList();
                    Assert.Equal(new[] { 2150m, 2200m }, saved.Select(r => r.Mablagh));
                    Assert.Equal(new[] { 621, 722 }, saved.Select(r => r.Number_Chek));
                }
            }
            finally
            {
                if (editor != null)
                    editor.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[raschek] WHERE [Radif_Chek] IN ({0}, {1})", 91321, 91322);
            }
        }

        [Fact]
        public void FoodPickingAddsTheWarehouseItemAndWeightToThePlansFoodsAndRefusesAnUnknownItem()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[anbar] ([code_cala], [name]) VALUES (0, {0})", "انبار غذای ماهی ۱۳");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار غذای ماهی ۱۳").idAnbar;
                db.Kalas.InsertOnSubmit(new Kala { idKala = 91313, NameKala = "غذای پلت ۱۳" });
                db.SubmitChanges();
            }
            var plan = new clsDBFeedingStructure.FeedingStructurePropertiesSet();
            var messages = new List<Form>();
            var timer = CloseDialogs(messages.Add);
            var dialog = new frmEntekhabeGhaza(Program.User, Utilities.EnSetrr.Add, plan, "Foods", true);
            try
            {
                dialog.Show();
                dialog.CodeAnabar = anbar;
                dialog.CodeCala = 91399;
                dialog.MF_Weight = 12.5;
                Field<Button>(dialog, "btnAddRow").PerformClick();
                Application.DoEvents();
                Assert.Single(messages);
                Assert.Empty(plan.Foods);

                dialog.CodeCala = 91313;
                dialog.MF_Weight = 12.5;
                Field<Button>(dialog, "btnAddRow").PerformClick();
                var row = plan.Foods.Single();
                Assert.Equal(new object[] { anbar, "انبار غذای ماهی ۱۳", 91313m, "غذای پلت ۱۳", 12.5 },
                    new object[] { row.CodeAnbar, row.NameAnbar, row.CodeCala, row.NameCala, row.Weight });
                Assert.Equal(1, Field<DataGridView>(dialog, "amin8DataGridView1").Rows.Count);
                Assert.Empty(plan.Medicines);
                Assert.Single(messages);
            }
            finally
            {
                timer.Dispose();
                dialog.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[Kala] WHERE [idKala] = {0}", 91313);
                    db.ExecuteCommand("DELETE FROM [dbo].[Anbar] WHERE [ID] = {0}", anbar);
                }
            }
        }
    }
}
