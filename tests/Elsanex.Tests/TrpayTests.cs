using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Treasury and payroll screens opened from the main window, on a fresh database.</summary>
    [Collection("Database")]
    public class TrpayTests : IDisposable
    {
        readonly frmMainDefualt main;

        public TrpayTests(DatabaseFixture database)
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

        /// <summary>Clicks the menu item (or runs the click given) while a timer answers the dialog it opens (of type D).</summary>
        static void ClickAnswering<D>(ToolStripMenuItem area, string caption, Action<D> answer, Action click = null) where D : Form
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
            try { (click ?? (() => area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick()))(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void ChequeReceiptsOfADateReadsThatDaysReceiptsAndListsTheChequesOfAnOperation()
        {
            DateTime day = DateTime.Today.AddDays(-3);
            string month = PersianDate.Today.Year.ToString("0000") + "/" + PersianDate.Today.Month.ToString("00") + "/";
            using (var db = new LinqDataBaseDataContext())
            {
                db.rascheks.InsertAllOnSubmit(new[]
                {
                    new raschek { Radif_Chek = 2, Date_ch = day, Number_Chek = 502, Mablagh = 700, Day = 3 },
                    new raschek { Radif_Chek = 1, Date_ch = day, Number_Chek = 501, Mablagh = 300, Day = 3 },
                    new raschek { Radif_Chek = 3, Date_ch = day.AddDays(1), Number_Chek = 503, Mablagh = 900, Day = 4 },
                });
                db.ViewListCheks.InsertAllOnSubmit(new[]
                {
                    new ViewListChek { D_P = (int)EnD_P.Mosbat, TypeAmaliat = (int)EnAmaliatChek.DarEnteghal, Tarikh = month + "01", Number = 11, Mablagh = 100 },
                    new ViewListChek { D_P = (int)EnD_P.Mans, TypeAmaliat = (int)EnAmaliatChek.DarEnteghal, Tarikh = month + "01", Number = 12, Mablagh = 200 },
                    new ViewListChek { D_P = (int)EnD_P.Mosbat, TypeAmaliat = (int)EnAmaliatChek.ParEnteghal, Tarikh = month + "01", Number = 13, Mablagh = 300 },
                });
                db.SubmitChanges();
            }

            ClickAnswering<frmRasgiriChekDate>(main.mnuKhazanehDari, "رس چک", ask =>
            {
                Field<Amin8TextBox>(ask, "txtTarikh").Text = PersianDate.ToShamsi(day);
                Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
            });
            var screen = main.MdiChildren.OfType<Browse_RasChek>().Last();
            var receipts = Field<List<raschek>>(screen, "ListRasChek");
            Assert.Equal(new[] { 501, 502 }, receipts.Select(r => r.Number_Chek));
            // shown as the screen opens, with their count and total
            Assert.Equal(new object[] { 501m, 502m }, Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number_Chek"].Value).ToArray());
            Assert.Equal("2", Field<Control>(screen, "lab_txtraschek").Text);
            Assert.Equal((1000).ToString("#,#"), Field<Control>(screen, "lbl_txtmablag").Text);

            // the cheques of the operation in transfer, received (F4)
            Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNSHOWLISTCHEKEV").PerformClick();
            var list = Application.OpenForms.Cast<Form>().Last(f => f.Name == "sl_chk");
            var rows = (List<ViewListChek>)list.Controls.OfType<DataGridView>().Single().DataSource;
            Assert.Equal(new[] { 11 }, rows.Select(r => r.Number));
            list.Close();

            // a date that is none is refused, and no screen opens
            int open = main.MdiChildren.Length;
            ClickAnswering<frmRasgiriChekDate>(main.mnuKhazanehDari, "رس چک", ask =>
            {
                Field<Amin8TextBox>(ask, "txtTarikh").Text = "1403/13/40";
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        timer.Dispose();
                        box.Close();
                    }
                };
                timer.Start();
                Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
            });
            Assert.Equal(open, main.MdiChildren.Length);
        }
    
        [Fact]
        public void ReceiptsListShowsTheChequeReceiptsNotYetReceivedOfTheDatesAsked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ResidChekAndResidNagdis.InsertAllOnSubmit(new[]
                {
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/10", ShMozee = 12, ShBank = "ملت", Mablagh = 500 },
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/01", ShMozee = 7, ShBank = "سپه", Mablagh = 200 },
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/05", ShMozee = 9, Mablagh = 900, Shode = true },
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/04/01", ShMozee = 3, Mablagh = 100 },
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.ResidNagdi, Tarikh = "1403/02/03", ShMozee = 5, Mablagh = 300 },
                });
                db.SubmitChanges();
            }

            ClickAnswering<frmResidChekAndResidNagdi>(main.mnuKhazanehDari, "رسید چک", ask =>
            {
                Field<Amin8TextBox>(ask, "txtAzTarikh").Text = "1403/01/01";
                Field<Amin8TextBox>(ask, "txtTaTarikh").Text = "1403/03/31";
                Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
            });
            var screen = main.MdiChildren.OfType<BrowseResidChekAndResidNagdi>().Last();
            var grid = Field<Fennotro8DataGridView>(screen, "dataGridView1");
            Assert.Equal(new[] { "سپه", "ملت" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ShBank"].Value));
            Assert.Equal("2", Field<UserControls.UCLabel>(screen, "labCount").Text);
            Assert.StartsWith("چک های دریافت نشده 1403/01/01 تا 1403/03/31", screen.Text);
        }
    
        [Fact]
        public void DailySheetTakesAKnownEmployeeOfTheCurrentMonthAndRefusesAnUnknownOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Personels.InsertOnSubmit(new Personel { CodeKar = "12345", Name = "علی", Family = "رضایی" });
                db.SubmitChanges();
            }
            main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارکرد روزانه پرسنل").PerformClick();
            var screen = main.MdiChildren.OfType<Browse_SpreadSheettDay>().Last();
            var code = Field<UserControls.UCMaskedTextBox>(screen, "txtCodeKar");
            var month = Field<UserControls.UCLabel>(screen, "labMonth");
            var enter = Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNENTERANDEDIT");
            var keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            Utility.IdPnTypes.Remove("NPTY");

            code.Text = "99999";
            keyDown.Invoke(code, new object[] { new KeyEventArgs(Keys.Enter) });
            enter.PerformClick();
            Assert.Equal("", month.Text);
            Assert.False(Utility.IdPnTypes.ContainsKey("NPTY"));

            code.Text = "12345";
            keyDown.Invoke(code, new object[] { new KeyEventArgs(Keys.Enter) });
            enter.PerformClick();
            Assert.Equal(PersianDate.MonthNames[PersianDate.Today.Month - 1], month.Text);
            Assert.Equal("علی رضایی", screen.Controls.Find("laNameFamily", true).Single().Text);
            Assert.Equal("12345", Utility.IdPnTypes["NPTY"]);
        }
    
        [Fact]
        public void InsurancePayrollRelationsListTheRelationsByEmployeeWithTheEditColumnOfAnAdministrator()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet>().InsertAllOnSubmit(new[]
                {
                    new clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet { CODE_KARD = "20", NAME_KHANEVADEGI_KARD = "کریمی", TITLE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ = "همسر" },
                    new clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet { CODE_KARD = "10", NAME_KHANEVADEGI_KARD = "احمدی", TITLE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ = "فرزند" },
                });
                db.SubmitChanges();
            }
            main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارتباط بیمه و حقوق").PerformClick();
            var screen = main.MdiChildren.OfType<Browse_RelationBimehHoghoughRiz>().Last();
            Application.DoEvents();
            var grid = Field<Amin8DataGridView>(screen, "dgv");
            var family = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "NAME_KHANEVADEGI_KARD");
            Assert.Equal(new[] { "احمدی", "کریمی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[family.Index].Value));
            Assert.IsType<DataGridViewImageColumn>(grid.Columns["Edit"]);
            Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "CODE_KARD").Visible);

            // F4 registers a relation filled in its dialog; the delete button deletes the current one, once asked
            Func<string[]> families = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "NAME_KHANEVADEGI_KARD").Index].Value).ToArray();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        var fields = form.Controls.OfType<PropertyGrid>().SingleOrDefault();
                        if (fields != null)
                        {
                            var relation = (clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet)fields.SelectedObject;
                            relation.CODE_KARD = "15";
                            relation.NAME_KHANEVADEGI_KARD = "رضایی";
                            relation.TITLE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ = "پدر";
                            ((Button)form.AcceptButton).PerformClick();
                        }
                        else
                        {
                            form.DialogResult = DialogResult.Yes;
                            form.Close();
                        }
                    }
                };
                timer.Start();
                screen.GetType().GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(KeyEventArgs) }, null).Invoke(screen, new object[] { new KeyEventArgs(Keys.F4) });
                Assert.Equal(new[] { "احمدی", "رضایی", "کریمی" }, families());
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "CODE_KARD").Visible);
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Field<DevComponents.DotNetBar.BubbleBarTab>(screen, "bubbleBarTab1").Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnDelete").PerformClick();
            }
            Assert.Equal(new[] { "رضایی", "کریمی" }, families());
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM [dbo].[Relation_Hoghough_Riz]");
        }
    
        [Fact]
        public void PayrollDaysListTheDaysOfEachPersonPerCostCentreAndSaveADaysEdit()
        {
            int id;
            using (var db = new LinqDataBaseDataContext())
            {
                db.MarkazRoozHoghoughs.InsertAllOnSubmit(new[]
                {
                    new MarkazRoozHoghough { CODE_PRSL = "2", NAME_PRSL = "رضا", CODE_MARKAZ = "M1", NAME_MARKAZ = "تولید", ROOZ = 30 },
                    new MarkazRoozHoghough { CODE_PRSL = "1", NAME_PRSL = "مینا", CODE_MARKAZ = "M2", NAME_MARKAZ = "اداری", ROOZ = 25 },
                });
                db.SubmitChanges();
                id = db.MarkazRoozHoghoughs.Single(r => r.CODE_PRSL == "1").ID;
            }
            main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "روزهای حقوقی پرسنل").PerformClick();
            var screen = main.MdiChildren.OfType<Browse_Day>().Last();
            Application.DoEvents();
            var grid = Field<Amin8DataGridView>(screen, "dgv");
            Assert.Equal(new[] { "مینا", "رضا" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["NAME_PRSL"].Value));
            Assert.Equal("1", screen.lblSearch.Text);
            Assert.Equal(" روز حقوقی کارکنان در ماه " + PersianDate.MonthNames[PersianDate.Today.Month - 1] + " ماه " + PersianDate.Today.Year, Field<UserControls.UCLabel>(screen, "labMonth").Text);

            // the days of the first row's record, edited from its days cell; a wrong number is refused
            grid.CurrentCell = grid.Rows[0].Cells["ROOZ"];
            ClickAnswering<frmdlgMarkazRoozHoghough>(null, null, dialog =>
            {
                var days = dialog.Controls.OfType<TextBox>().Single();
                days.Text = "x";
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        timer.Dispose();
                        box.Close();
                    }
                };
                timer.Start();
                dialog.DoSave();
                Assert.True(dialog.Visible);
                days.Text = "22";
                dialog.DoSave();
            }, () => Field<DevComponents.DotNetBar.BubbleButton>(screen, "mbtnEditRoz").PerformClick());
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(22, db.MarkazRoozHoghoughs.Single(r => r.ID == id).ROOZ);
            Assert.Equal(22, grid.Rows[0].Cells["ROOZ"].Value);
        }
    
        [Fact]
        public void ParameterDefinitionRefusesANumberWithoutItsLength()
        {
            main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تعریف پارامتر").PerformClick();
            var screen = main.MdiChildren.OfType<frmEditParameter>().Last();
            Assert.Equal(EnSetrr.New, screen.ESetrr);
            Field<UserControls.MyRadioButton>(screen, "rbNumeric").Checked = true;
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    messages.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            try { Field<UserControls.UCButton>(screen, "btnGhabol").PerformClick(); }
            finally { timer.Dispose(); }
            Assert.Equal(new[] { Text_Message.Error }, messages);

            messages.Clear();
            Field<Amin8TextBox>(screen, "txtLen").Text = "12";
            Field<UserControls.UCButton>(screen, "btnGhabol").PerformClick();
            Assert.Empty(messages);
        }
    
        [Fact]
        public void DailyFunctionSettingsSaveAnEmployeesLimitAndShowItAgain()
        {
            int id;
            long holiday;
            using (var db = new LinqDataBaseDataContext())
            {
                var person = new Personel { CodeKar = "700", Name = "سارا", Family = "نوری" };
                var parameter = new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Tatil, ParameterType = "6", ParameterName = "تعطیل 700", Year = "1404", Month = "5" };
                db.Personels.InsertOnSubmit(person);
                db.GetTable<_parameter>().InsertOnSubmit(parameter);
                db.SubmitChanges();
                id = person.ID;
                holiday = parameter.ID;
            }
            var menu = main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تنظیمات کارکرد روزانه");
            menu.PerformClick();
            var screen = main.MdiChildren.OfType<frmSettingDailyFunction>().Last();
            var grid = Field<Amin8DataGridView>(screen, "amin8DataGridView1");
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (string)r.Cells["Code"].Value == "700");
            var cellEvent = typeof(DataGridView).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic);
            ClickAnswering<Browse_Parameter>(null, null, picker =>
            {
                var list = Field<Amin8DataGridView>(picker, "dataGridView1");
                int index = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["clmName"].Value == "تعطیل 700").Index;
                list.CurrentCell = list.Rows[index].Cells["clmName"];
                cellEvent.Single(m => m.Name == "OnCellDoubleClick").Invoke(list, new object[] { new DataGridViewCellEventArgs(1, index) });
            }, () => cellEvent.Single(m => m.Name == "OnCellClick").Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Level3"].Index, row.Index) }));
            row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (string)r.Cells["Code"].Value == "700");
            Assert.Equal("تعطیل 700", row.Cells["Level3"].Value);
            row.Cells["Min_Daily_Increase"].Value = 500m;
            Field<UserControls.UCButton>(screen, "btnGhabol").PerformClick();
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.Equal(500m, db.personalmonths.Single(p => p.PersonalId == id && p.Code == 0 && p.Month == 1).PersonalAmount1);
                Assert.Equal(holiday, db.personalmonths.Single(p => p.PersonalId == id && p.Code == 6).ParameterId);
            }

            menu.PerformClick();
            screen = main.MdiChildren.OfType<frmSettingDailyFunction>().Last();
            grid = Field<Amin8DataGridView>(screen, "amin8DataGridView1");
            row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (string)r.Cells["Code"].Value == "700");
            Assert.Equal(500m, row.Cells["Min_Daily_Increase"].Value);
            Field<UserControls.UCButton>(screen, "btnRad").PerformClick();
        }
    
        [Fact]
        public void ChequeReceiptsDeletedAreRestoredFromTheListTheScreenHolds()
        {
            var day = new DateTime(2026, 1, 5);
            using (var db = new LinqDataBaseDataContext())
            {
                db.rascheks.InsertAllOnSubmit(new[]
                {
                    new raschek { Radif_Chek = 901, Date_ch = day, Number_Chek = 1, Mablagh = 100 },
                    new raschek { Radif_Chek = 902, Date_ch = day, Number_Chek = 2, Mablagh = 200 },
                });
                db.SubmitChanges();
            }
            var receipts = new clsDBRasChek();
            var list = receipts.GetDataRasChekTate("2026/01/05");
            receipts.DoDelete(list);
            Assert.Empty(receipts.GetDataRasChekTate("2026/01/05"));
            receipts.DoRestorRas(list);
            Assert.Equal(new[] { 901, 902 }, receipts.GetDataRasChekTate("2026/01/05").Select(r => r.Radif_Chek));
            Assert.Empty(receipts.GetDataRasChekTate("1404/10/15"));
        }

        [Fact]
        public void PayrollDaysGroupEditGivesEveryRecordOfTheCostCentreTheDays()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.MarkazRoozHoghoughs.DeleteAllOnSubmit(db.MarkazRoozHoghoughs);
                db.MarkazRoozHoghoughs.InsertAllOnSubmit(new[]
                {
                    new MarkazRoozHoghough { CODE_PRSL = "1", CODE_MARKAZ = "A", ROOZ = 10 },
                    new MarkazRoozHoghough { CODE_PRSL = "2", CODE_MARKAZ = "A", ROOZ = 12 },
                    new MarkazRoozHoghough { CODE_PRSL = "3", CODE_MARKAZ = "B", ROOZ = 14 },
                });
                db.SubmitChanges();
            }
            using (var dialog = new frmMultifrmdlgMarkazRoozHoghough(Program.User, "fa", EnSetrr.Admin, EnumParvandeType.MashmooleKasri_Ghanooni, EnumTaeed.NASHODE))
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "26";
                dialog.DoSave();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { 26, 26, 14 }, db.MarkazRoozHoghoughs.OrderBy(r => r.CODE_PRSL).Select(r => r.ROOZ).ToList());
        }
    }
}
