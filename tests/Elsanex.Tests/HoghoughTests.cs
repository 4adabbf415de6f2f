using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Payroll and tax: each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class HoghoughTests
    {
        readonly DatabaseFixture database;

        public HoghoughTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            var item = main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption);
            item.PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void EveryScreenOfTheAreaOpensFromTheMenu()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                foreach (ToolStripItem item in main.mnuHoghough.DropDownItems)
                {
                    if (item.Text == "گزارش فصلی مالیات" || item.Text == "تنظیمات فاکتور برای مودیان مالیاتی" || item.Text == "محاسبه قابل پرداخت" || item.Text == "تنظیمات سند حقوق")
                        continue; // a modal dialog: opened by its own test
                    if (item.Text == "کالا و خدمات مالیاتی")
                        continue; // tells with a message box that the list is empty: opened by MenuTests
                    int before = main.MdiChildren.Length;
                    item.PerformClick();
                    Application.DoEvents();
                    Assert.True(main.MdiChildren.Length == before + 1, item.Text);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PriceTypeAccountRelationsListEachPriceTypeWithItsAccountCodes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<clsViewRelationPersonalHesab>().DeleteAllOnSubmit(db.GetTable<clsViewRelationPersonalHesab>());
                db.GetTable<clsViewRelationPersonalHesab>().InsertAllOnSubmit(new[]
                {
                    new clsViewRelationPersonalHesab { Name_Gheymat = "عمده", NameFa = "فروش عمده", Code_Hesab1 = 6, Code_Hesab2 = 601, Code_Hesab3 = 60101 },
                    new clsViewRelationPersonalHesab { Name_Gheymat = "خرده", NameFa = "فروش خرده", Code_Hesab1 = 6, Code_Hesab2 = 602, Code_Hesab3 = 60201 },
                });
                db.SubmitChanges();
            }

            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_RelationPersonalHesab>(main, "ارتباط نوع قیمت با حساب");
                var grid = Grid(screen, "dgv");
                Assert.Equal(new[] { "Name_Gheymat", "NameFa", "Code_Hesab1", "Code_Hesab2", "Code_Hesab3" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray());
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("خرده", rows[1].Cells["Name_Gheymat"].Value);
                Assert.Equal(60201m, rows[1].Cells["Code_Hesab3"].Value);

                // its save button (Ctrl+Enter) adds a pair filled in its dialog; its delete button deletes the current one, once asked
                System.Func<string> shown = () => string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Name_Gheymat"].Value + " " + r.Cells["Code_Hesab3"].Value));
                var bar = (DevComponents.DotNetBar.BubbleBarTab)typeof(Browse_RelationPersonalHesab).GetField("bubbleBarTab1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
                using (WhenShown(f => f.Controls.OfType<PropertyGrid>().Any(), dialog =>
                {
                    var pair = (clsViewRelationPersonalHesab)dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    pair.Name_Gheymat = "همکار";
                    pair.Code_Hesab3 = 60301;
                    ((Button)dialog.AcceptButton).PerformClick();
                }))
                    bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Tooltip == "ثبت").PerformClick();
                Assert.Equal("عمده 60101, خرده 60201, همکار 60301", shown());
                grid.CurrentCell = grid.Rows[0].Cells[0];
                using (WhenShown(IsMessageBox, m => { m.DialogResult = DialogResult.Yes; m.Close(); }))
                    bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Tooltip == "حذف").PerformClick();
                Assert.Equal("خرده 60201, همکار 60301", shown());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>Runs the menu item and, once its modal dialog is up, hands the dialog to act.</summary>
        static void OnDialogFromMenu<T>(frmMainDefualt main, string caption, System.Action<T> act) where T : Form
        {
            main.Show();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null || !dialog.Visible)
                    return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void SeasonalTaxOptionsOpenFromTheMenuAndGiveTheChosenOptions()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO dbo.headerfactor (Factor, FactorType, Tarikh, Mablagh) VALUES (28901, N'فروش کالا', '1390/02/10', 1000), (28902, N'فروش کالا', '1390/05/10', 2000)");
            var main = Program.Start("admin", "admin");
            try
            {
                frmGetFasliMaliat options = null;
                EnTypeMoshakhaseMaliati firstMoshakhase = 0, chosenMoshakhase = 0;
                EnTypeMablagMaliati firstMablag = 0, chosenMablag = 0;
                double maxMablag = 0;
                string firstAz = null, refused = null;
                DialogResult afterRefused = DialogResult.Abort;
                OnDialogFromMenu<frmGetFasliMaliat>(main, "گزارش فصلی مالیات", dialog =>
                {
                    options = dialog;
                    firstAz = dialog.AzTarikh;
                    firstMoshakhase = dialog.TypeMoshakhaseMaliati;
                    firstMablag = dialog.TypeMablagMaliati;
                    dialog.rdbAllHesabFactor.Checked = true;
                    dialog.rdbAllHesabMoshakhase.Checked = true;
                    dialog.Controls.Find("txtMablagFactor", true).Single().Text = "2500000";
                    dialog.AzTarikh = " 1390/01/01 ";
                    chosenMoshakhase = dialog.TypeMoshakhaseMaliati;
                    chosenMablag = dialog.TypeMablagMaliati;
                    maxMablag = dialog.MaxMablagFactor;
                    // a date that is none is refused, and the dialog stays
                    dialog.TaTarikh = "1390/13/45";
                    using (WhenShown(IsMessageBox, m => { refused = System.Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(m)); m.Close(); }))
                        Click(dialog, "Btn_Ok");
                    afterRefused = dialog.DialogResult;
                    dialog.TaTarikh = "1390/03/31";
                    Click(dialog, "Btn_Ok");
                });
                Assert.NotNull(options);
                Assert.Equal(Program.User.StartDate, firstAz);
                Assert.Equal("تاریخ معتبر نیست", refused);
                Assert.Equal(DialogResult.None, afterRefused);
                Assert.Equal(DialogResult.OK, options.DialogResult);
                Assert.Equal(EnTypeMoshakhaseMaliati.Hamechi, firstMoshakhase);
                Assert.Equal(EnTypeMablagMaliati.MablaghMoshakhas, firstMablag);
                Assert.Equal(EnTypeMoshakhaseMaliati.Hesabha, chosenMoshakhase);
                Assert.Equal(EnTypeMablagMaliati.Hamechi, chosenMablag);
                Assert.Equal(2500000d, maxMablag);
                // OK opens the invoice headers of the period
                var list = main.MdiChildren.OfType<Browse_ListFactor1234>().Last();
                Application.DoEvents();
                Assert.Equal("گزارش فصلی مالیات", list.Text);
                Assert.Equal(new[] { 28901 }, Grid(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => ((clsViewFactorKharidForosh)r.DataBoundItem).Factor).Where(f => f > 28900 && f < 28903));
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.headerfactor WHERE Factor IN (28901, 28902)");
            }
        }

        [Fact]
        public void SeasonalTaxOptionsCancelAndReadNoAmountFromText()
        {
            using (var dialog = new frmGetFasliMaliat(null, EnSetrr.Browse))
            {
                dialog.Show();
                dialog.Controls.Find("txtMablagFactor", true).Single().Text = "abc";
                Assert.Equal(0d, dialog.MaxMablagFactor);
                dialog.rdbValueMoshakhase.Checked = true;
                Assert.Equal(EnTypeMoshakhaseMaliati.NoMoshakhas, dialog.TypeMoshakhaseMaliati);
                ((Button)dialog.Controls.Find("btnCancel", true).Single()).PerformClick();
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            }
        }

        static void SetParameters(params _parameter[] rows)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<_parameter>().DeleteAllOnSubmit(db.GetTable<_parameter>());
                db.SubmitChanges();
                db.GetTable<_parameter>().InsertAllOnSubmit(rows);
                db.SubmitChanges();
            }
        }

        [Fact]
        public void PayrollParametersListTheParametersFromTheMenu()
        {
            SetParameters(new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Tatil, ParameterType = "6", ParameterName = "تعطیل رسمی", Year = "1405" },
                          new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Nobat, ParameterType = "8", ParameterName = "نوبت شب", Year = "1405" });
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_Parameter>(main, "پارامترهای حقوق");
                var grid = Grid(screen, "dataGridView1");
                var names = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["clmName"].Value).ToArray();
                Assert.Equal(new object[] { "تعطیل رسمی", "نوبت شب" }, names);
                Assert.False(grid.Columns["clmSelect"].Visible);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PayrollParametersOfAKindAndTheirDeleteThroughTheParent()
        {
            SetParameters(new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Tatil, ParameterName = "تعطیلات", Year = "1405" },
                          new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Kasri, ParameterName = "کسری کار", Year = "1404" });
            string cs = LinqDataBaseDataContext.ConnectionString;
            var holidays = clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Tatil, null, cs).Single();
            var parent = holidays;
            parent.Childs.Add(new _parameter { ParameterName = "نوروز" });
            parent.Childs.Add(new _parameter { ParameterName = "عاشورا" });
            Assert.True(clsDB_parameter.saveChanges(parent, cs));
            Assert.Equal(4, clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.All, null, cs).Count);
            Assert.Equal(new[] { "کسری کار" }, clsDB_parameter.fetchAll("1404", null, clsDB_parameter.ParameterCode.All, null, cs).Select(p => p.ParameterName));

            var nowruz = clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Tatil, null, "نوروز", cs).Single();
            var read = clsDB_parameter.getParameterProperties(nowruz.ID, cs);
            Assert.Equal("تعطیلات", read.Parent.ParameterName);
            Assert.Equal(2, read.Parent.Childs.Count);
            read.Parent.Childs.Remove(read);
            Assert.True(clsDB_parameter.saveChanges(read.Parent, cs));
            Assert.Equal(new[] { "تعطیلات", "عاشورا" }, clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Tatil, null, cs).Select(p => p.ParameterName));

            // a top parameter's parent is its kind: deleting it deletes what stands under it
            var top = clsDB_parameter.getParameterProperties(holidays.ID, cs);
            top.Parent.Childs.Remove(top);
            clsDB_parameter.saveChanges(top.Parent, cs);
            Assert.Empty(clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Tatil, null, cs));
            Assert.Single(clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Kasri, null, cs));
        }

        /// <summary>Runs the action on the first shown form that matches (a dialog, a message box) once the message
        /// loop that shows it runs; the returned timer stops when disposed.</summary>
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

        static bool IsMessageBox(Form f)
        {
            return f.GetType().Name.Contains("MessageBox");
        }

        static string Box(Form form, string name)
        {
            return form.Controls.Find(name, true).Single().Text;
        }

        static void Type(Form form, string name, string text)
        {
            form.Controls.Find(name, true).Single().Text = text;
        }

        static void Click(Form form, string name)
        {
            ((Button)form.Controls.Find(name, true).Single()).PerformClick();
        }

        [Fact]
        public void TaxPayerSettingsAreEnteredOnceAndThenEditedFromTheMenu()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<crm_PvSet>().DeleteAllOnSubmit(db.GetTable<crm_PvSet>());
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                const string caption = "تنظیمات فاکتور برای مودیان مالیاتی";
                string shownClient = null, refused = null;
                OnDialogFromMenu<Menu__Modiriyati.F_cnfTax.frm_SaveCnfTax>(main, caption, dialog =>
                {
                    shownClient = Box(dialog, "TxtClientID");
                    Assert.Equal("کلید خصوصی", Box(dialog, "ucLabel2"));
                    Assert.False(dialog.Controls.Find("ucGroupPanel1", true).Single().Bounds.IntersectsWith(dialog.Controls.Find("tlpBottom", true).Single().Bounds));
                    Type(dialog, "TxtBaseUrl", " ");
                    using (WhenShown(IsMessageBox, m => { refused = m.Text + "|" + string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)); m.Close(); }))
                        Click(dialog, "btnRegister");
                    Type(dialog, "TxtBaseUrl", "http://127.0.0.1/moadian");
                    Type(dialog, "TxtClientID", "A1B2C3");
                    Type(dialog, "TxtPrivatekey", "KEY");
                    Type(dialog, "TxtTaxeSerial", "41");
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(dialog, "btnEdit");
                });
                Assert.Equal("YOUR_CLIENT_ID", shownClient);
                Assert.Equal("خطا|OK", refused); // "not saved"
                using (var db = new LinqDataBaseDataContext())
                {
                    var row = db.GetTable<crm_PvSet>().Single();
                    Assert.Equal("http://127.0.0.1/moadian", row.BaseUrl);
                    Assert.Equal("A1B2C3", row.ClientID);
                    Assert.Equal(41, row.TaxeSerial);
                }

                string shownUrl = null;
                OnDialogFromMenu<Menu__Modiriyati.F_cnfTax.frm_SaveCnfTax>(main, caption, dialog =>
                {
                    shownUrl = Box(dialog, "TxtBaseUrl");
                    Type(dialog, "TxtTaxeSerial", "42");
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(dialog, "btnEdit");
                });
                Assert.Equal("http://127.0.0.1/moadian", shownUrl);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(42, db.GetTable<crm_PvSet>().Single().TaxeSerial);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PayrollTaxFileListsTheLinesOfTheChosenKindAndWritesThem()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<MaliatHoghoughRiz>().DeleteAllOnSubmit(db.GetTable<MaliatHoghoughRiz>());
                db.SubmitChanges();
                db.GetTable<MaliatHoghoughRiz>().InsertAllOnSubmit(new[]
                {
                    new MaliatHoghoughRiz { DskmType = (int)EnDskmType.Personnel, Tarikh = "1405/01/31", Column1 = "0012345678", Column2 = 1, Column3 = "رضایی", Column4 = 25000000, Column9 = 3, Column10 = 4, Column11 = 1250000 },
                    new MaliatHoghoughRiz { DskmType = (int)EnDskmType.Riali, Tarikh = "1405/01/31", Column1 = "0098765432", Column2 = 2 },
                    new MaliatHoghoughRiz { DskmType = (int)EnDskmType.Personnel, Tarikh = "1405/02/31", Column1 = "0011111111", Column2 = 3 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Menu__Hoghoug.F_Maliat.BrowseCreateFileMaliatHoghoughRiz>(main, "ایجاد فایل مالیات حقوق");
                FieldOf<RadioButton>(screen, "RBtnTPersonnel").Checked = true;
                var grid = FieldOf<DataGridView>(screen, "newFennotro8DataGridView1");
                Assert.Equal(new object[] { "0012345678", "0011111111" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Column1"].Value).ToArray());
                Assert.Equal(1250000d, grid.Rows[0].Cells["Column11"].Value);
            }
            finally
            {
                main.Dispose();
            }

            var lines = TFileMaliatHoghoughRiz.CreateFileMaliatHoghoug(LinqDataBaseDataContext.ConnectionString, EnDskmType.Personnel, "1405/01/01", "1405/01/31");
            Assert.Equal(1, lines.Rows.Count);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".FSH");
            Assert.True(TFileMaliatHoghoughRiz.CreateFiles(file, lines, null));
            Assert.Equal("0012345678,1,رضایی,25000000,,,,,3,4,1250000", System.IO.File.ReadAllText(file).TrimEnd());
            System.IO.File.Delete(file);
            Assert.False(TFileMaliatHoghoughRiz.CreateFiles(file, TFileMaliatHoghoughRiz.CreateFileMaliatHoghoug(LinqDataBaseDataContext.ConnectionString, EnDskmType.Arzi, null, null), null));
        }

        static T FieldOf<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
        }

        [Fact]
        public void PremiumTableListsTheRulesWithTheirAmountsAndHidesTheCodes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Pro_ViewPremia.DeleteAllOnSubmit(db.Pro_ViewPremia);
                db.GetTable<Kala>().DeleteAllOnSubmit(db.GetTable<Kala>().Where(k => k.idKala == 11 || k.idKala == 12));
                db.SubmitChanges();
                db.GetTable<Kala>().InsertAllOnSubmit(new[] { new Kala { idKala = 11, NameKala = "روغن" }, new Kala { idKala = 12, NameKala = "برنج" } });
                db.Pro_ViewPremia.InsertAllOnSubmit(new[]
                {
                    new ViewPremium { Pro_MainCodeCala = 11, Pro_MainNameCala = "روغن", Pro_CodeHesab = 301, Pro_NameHesab = "پخش", Pro_PremiumCodeCala = 12, Pro_PremiumNameCala = "برنج", Pro_FromValue = 10, Pro_ToValue = 20, Pro_PremiumValue = 1 },
                    new ViewPremium { Pro_MainCodeCala = 13, Pro_MainNameCala = "چای", Pro_PremiumCodeCala = 12, Pro_PremiumNameCala = "برنج", Pro_FromValue = 5, Pro_ToValue = 1500, Pro_PremiumValue = 2 },
                });
                db.SubmitChanges();
            }

            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_Premium>(main, "جدول پاداش");
                var grid = Grid(screen, "grdPremium");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new object[] { "روغن", "چای" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Pro_MainNameCala"].Value).ToArray());
                Assert.Equal(1500m, grid.Rows[1].Cells["Pro_ToValue"].Value);
                Assert.Equal("1,500", grid.Rows[1].Cells["Pro_ToValue"].FormattedValue);
                Assert.False(grid.Columns["ID"].Visible);
                Assert.False(grid.Columns["Pro_CodeHesab"].Visible);
                Assert.Equal("کد محصول", grid.Columns["Pro_MainCodeCala"].HeaderText);

                // an edit keeps the rule's row, with its new amount
                grid.CurrentCell = grid.Rows[0].Cells["Pro_MainNameCala"];
                using (WhenShown(f => f is frmGetPremium, d => { d.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ElementAt(7).Text = "30"; ((frmGetPremium)d).Save(); }))
                    FieldOf<DevComponents.DotNetBar.BubbleButton>(screen, "btnEdit").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(30m, grid.Rows[0].Cells["Pro_ToValue"].Value);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PremiumDialogSavesARuleWithTheGoodsNamesAndRefusesARangeFromAboveTo()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Pro_ViewPremia.DeleteAllOnSubmit(db.Pro_ViewPremia);
                db.GetTable<Kala>().DeleteAllOnSubmit(db.GetTable<Kala>().Where(k => k.idKala == 71 || k.idKala == 72));
                db.SubmitChanges();
                db.GetTable<Kala>().InsertAllOnSubmit(new[] { new Kala { idKala = 71, NameKala = "عدس" }, new Kala { idKala = 72, NameKala = "لوبیا" } });
                db.SubmitChanges();
            }
            System.Func<string, string, frmGetPremium> dialog = (from, to) =>
            {
                var d = new frmGetPremium(FormState.Insert, Program.User, EnSetrr.PrimaryData, 0);
                var boxes = d.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToList();
                boxes[0].Text = "71"; boxes[5].Text = "72"; boxes[6].Text = from; boxes[7].Text = to; boxes[8].Text = "3";
                return d;
            };

            var refused = dialog("50", "40");
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != refused && f.Modal).ToList()) box.Close(); };
            timer.Start();
            refused.Save();
            timer.Dispose();
            Assert.NotEqual(FormState.ok, refused.state);

            var saved = dialog("40", "50");
            saved.Save();
            Assert.Equal(FormState.ok, saved.state);
            using (var db = new LinqDataBaseDataContext())
            {
                var rule = db.Pro_ViewPremia.Single();
                Assert.Equal("عدس", rule.Pro_MainNameCala);
                Assert.Equal("لوبیا", rule.Pro_PremiumNameCala);
                Assert.Equal(50m, rule.Pro_ToValue);
            }
        }
    }
}
