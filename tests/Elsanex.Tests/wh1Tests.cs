using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_GoodsAttribute;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Warehouse and goods screens of the last wave, each opened from the main window's menu.</summary>
    [Collection("Database")]
    public class wh1Tests
    {
        public wh1Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        static void Call(object screen, string method, params object[] args)
        {
            screen.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, args);
        }

        static T Open<T>(ToolStripMenuItem area, string caption) where T : Form
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return Global.gMainForm.MdiChildren.OfType<T>().Single();
        }

        static Timer WhenShown(System.Func<Form, bool> match, System.Action<Form> action)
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

        [Fact]
        public void GoodsStockListTakesTheGroupNamedByItsCodeAndRefusesACodeThatIsNoNumber()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 8201, NameGorouheKala = "ابزار" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool refused = false;
                using (WhenShown(f => f is IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmCalaMogh, f =>
                {
                    var code = Field<Amin8TextBox>(f, "txtCodeGorouhKala");
                    code.Text = "ab";
                    using (WhenShown(m => m != f && m.Text.Length > 0 && !(m is frmMainDefualt), m => { refused = true; m.Close(); }))
                        Call(f, "txtCodeGorouhKala_Leave", null, System.EventArgs.Empty);
                    code.Text = "8201";
                    Call(f, "txtCodeGorouhKala_Leave", null, System.EventArgs.Empty);
                    Assert.Equal("ابزار", Field<Control>(f, "labNameGorouhKala").Text);
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مشخصات موجودی کالا گروهی").PerformClick();
                var list = Global.gMainForm.MdiChildren.OfType<frmBrowseCalaMogh>().Single();
                Assert.True(refused);
                Assert.Equal("ابزار", Field<string>(list, "NameGorouhKala"));
                Assert.Equal(8201m, Field<decimal>(list, "CodeGorouhKala"));
                Assert.Equal(Utilities.EnSetPriceInListKala.none, Field<Utilities.EnSetPriceInListKala>(list, "ESetPriceInListKala"));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsColourLinkIsSavedOnceAndTheSameTwoGoodsAreRefusedAgain()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 8301, NameKala = "پیراهن" }, new Kala { idKala = 8302, NameKala = "پیراهن آبی" } });
                db.SubmitChanges();
            }
            // the screen is not shown; its save is called as its button calls it
            for (int time = 0; time < 2; time++)
                using (var screen = new Menu__Warehouse.F_AnbarRang.frmAddEditAnbarRang(Utilities.EnSetrr.Add, Program.User))
                {
                    Field<Amin8TextBox>(screen, "TxtCodeKala").Text = "8301";
                    Field<Amin8TextBox>(screen, "TxtCodeKala2").Text = "8302";
                    bool refused = false;
                    using (WhenShown(m => m.GetType().Name.Contains("MessageBox") || m.Text == "پيغام", m => { refused = true; m.Close(); }))
                        Call(screen, "btnSave_Click", null, System.EventArgs.Empty);
                    Assert.Equal(time == 1, refused);
                }
            using (var db = new LinqDataBaseDataContext())
            {
                var links = db.AnbarRangs.Where(r => r.CodeKala == 8301).ToList();
                db.AnbarRangs.DeleteAllOnSubmit(links);
                db.SubmitChanges();
                Assert.Equal(1, links.Count(r => r.CodeKala2 == 8302));
            }
        }

        static void PressKey(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void BalancingCodeDialogGivesTheTypedCodeAndDescriptionOnF6AndCancelsOnEscape()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                frmSaveAndGetCodeTarazSanadEf shown = null;
                DialogResult result = DialogResult.None;
                using (WhenShown(f => f is frmSaveAndGetCodeTarazSanadEf, f =>
                {
                    shown = (frmSaveAndGetCodeTarazSanadEf)f;
                    Field<Amin8TextBox>(f, "txtCode").Text = "4012";
                    Field<Amin8TextBox>(f, "txtSharh").Text = "تسویه چک";
                    PressKey(f, Keys.F6);
                    result = f.DialogResult;
                }))
                    main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کد تراز سند").PerformClick();
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(4012, shown.VLevelAfloatL2.LvlAfloatCode);
                Assert.Equal("تسویه چک", shown.sharh);

                using (WhenShown(f => f is frmSaveAndGetCodeTarazSanadEf && f != shown, f => { PressKey(f, Keys.Escape); result = f.DialogResult; }))
                    main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کد تراز سند").PerformClick();
                Assert.Equal(DialogResult.Cancel, result);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ChequeTemplateIsRefusedWithoutADayCountAndSavedWithItsPicture()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool refused = false;
                DialogResult result = DialogResult.None;
                using (WhenShown(f => f is frmAEVosol, f =>
                {
                    Field<Fennotro8TextBox>(f, "txtBankName").Text = "ملت";
                    Field<Fennotro8TextBox>(f, "txtWidth").Text = "120";
                    Field<Fennotro8TextBox>(f, "txtHeight").Text = "50";
                    Field<Fennotro8TextBox>(f, "txtCount").Text = "0";
                    Field<Button>(f, "btnSelectImage").Image = new System.Drawing.Bitmap(120, 50);
                    using (WhenShown(m => m != f && m.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnRegister").PerformClick();
                    Field<Fennotro8TextBox>(f, "txtCount").Text = "3";
                    Field<Button>(f, "btnRegister").PerformClick();
                    result = f.DialogResult;
                }))
                    main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "الگوی چاپ چک جدید").PerformClick();
                Assert.True(refused);
                Assert.Equal(DialogResult.OK, result);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<TblTemplate>().Single(t => t.BankName == "ملت");
                    Assert.Equal(new[] { 120, 50, 3 }, new[] { saved.Width, saved.Height, saved.Count });
                    Assert.True(saved.ImageFile.Length > 0);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ChequeBooksOfThePickedBankAreListedAndOneIsDeletedOnlyWhenConfirmed()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.bank.InsertAllOnSubmit(new[] { new bank { code = 8701, name = "بانک آزمون" }, new bank { code = 8702, name = "بانک دیگر" } });
                db.dastechek.InsertAllOnSubmit(new[] {
                    new dastechek { codeBank = 8701, ShomareHesab = "101", ShomareAval = 1, ShomareAkhar = 50 },
                    new dastechek { codeBank = 8701, ShomareHesab = "102", ShomareAval = 51, ShomareAkhar = 100 },
                    new dastechek { codeBank = 8702, ShomareHesab = "201", ShomareAval = 1, ShomareAkhar = 25 } });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                using (WhenShown(f => f is FrmGetBank, f =>
                {
                    var banks = f.Controls.OfType<ListBox>().Single();
                    banks.SelectedIndex = banks.Items.Cast<SimpleCodeName>().ToList().FindIndex(b => b.Code == 8701);
                    f.AcceptButton.PerformClick();
                }))
                    main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "دسته چک های بانک").PerformClick();
                Application.DoEvents();
                var screen = Global.gMainForm.MdiChildren.OfType<BrowseDeleteEditDasteChek>().Single();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(new[] { "101", "102" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((dastechek)r.DataBoundItem).ShomareHesab).ToArray());

                using (WhenShown(f => f is frmWarning, f => f.CancelButton.PerformClick()))
                    Call(screen, "btnDelete_Click", null, System.EventArgs.Empty);
                Assert.Equal(2, grid.Rows.Count);
                // the last row, under the cursor
                grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                using (WhenShown(f => f is frmWarning, f => f.AcceptButton.PerformClick()))
                    Call(screen, "btnDelete_Click", null, System.EventArgs.Empty);
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "101", "201" }, db.dastechek.Where(d => d.codeBank >= 8701).OrderBy(d => d.ShomareHesab).Select(d => d.ShomareHesab).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsAttributeValuesReplaceTheItemsStoredValuesWithTheTickedOnes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 8101, NameKala = "کاشی" });
                db.GoodsAttributes.InsertOnSubmit(new goodsattribute { ID = 81, RecordID = System.Guid.NewGuid(), NameGoodsAttrib = "رنگ" });
                db.GetTable<goodsattributedetail>().InsertAllOnSubmit(new[] {
                    new goodsattributedetail { ID = 811, ID_AttributGood = 81, RecordID = System.Guid.NewGuid(), Title = "سفید" },
                    new goodsattributedetail { ID = 812, ID_AttributGood = 81, RecordID = System.Guid.NewGuid(), Title = "آبی" } });
                db.GetTable<goodsattributevalue>().InsertOnSubmit(new goodsattributevalue { CodeKala = 8101, CodeAtr = 81, CodeValue = "811" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Menu__Warehouse.F_GoodsAttribute.frmSaveGoodsAttributeValue>(main.mnuWarehouse, "ویژگی های کالا");
                Field<Amin8TextBox>(screen, "TxtCodeKala").Text = "8101";
                Call(screen, "TxtCodeKala_Leave", null, System.EventArgs.Empty);
                Assert.Equal("کاشی", Field<Control>(screen, "LabNameKala").Text);
                var values = (CheckedListBox)Field<Control>(screen, "ucTableLayoutPanel2").Controls[0].Controls[0];
                Assert.Equal(new[] { 0 }, values.CheckedIndices.Cast<int>());
                values.SetItemChecked(0, false);
                values.SetItemChecked(1, true);
                Field<Button>(screen, "btnSave").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "812" }, db.GetTable<goodsattributevalue>().Where(v => v.CodeKala == 8101).Select(v => v.CodeValue).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
