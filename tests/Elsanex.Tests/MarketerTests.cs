/*
 * Drives the marketers' menu screens end to end. Each test seeds rows with raw SQL or LINQ to SQL,
 * starts the main window as admin and opens a screen from mnuMarketer or builds it directly, then
 * acts on its controls and checks the bound grid rows, labels and the tables afterwards. Protected
 * WinForms handlers such as OnLeave, OnCellContentClick, OnCellPainting and OnKeyUp are raised
 * through reflection, because setting a property alone does not fire them. Modal dialogs that
 * would block a click are answered from a Windows Forms Timer or a WhenShown handler, both running
 * on the UI thread while the dialog's message loop pumps. The tests run serially in the Database
 * collection over the same tables, so seeding is guarded or keyed by distinct codes, and several
 * tests delete their rows in finally blocks so later tests read the tables as they expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__EShop.Setting;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>The marketers menu's jobs (visitors and their areas, visits and schedules, commission patterns, the
    /// visitors' accounts, sales summaries and performance, goods exit slips), each opened from its menu item on a fresh
    /// database.</summary>
    [Collection("Database")]
    public class MarketerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each test body: it logs
        /// admin in and seeds the floating levels the relation, map and schedule tests read, but
        /// only when they are not already there.
        /// </summary>
        public MarketerTests(DatabaseFixture database)
        {
            // Screens built directly further down (the commission list, the customers list, the
            // marketer summary and the exit slip report) take Program.User as an argument, so it
            // must already hold a logged-in user before any test body runs.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            // The check on level 700 guards the whole batch of four, since they are inserted
            // together; on later constructions the rows are found and the insert is skipped, so
            // each level exists once however many tests run.
            using (var db = new LinqDataBaseDataContext())
            {
                // A visitor (code 70) and three areas (codes 71..73) as floating levels.
                if (!db.ViewLevelAfloats.Any(v => v.IDLevelAfloat == 700))
                    foreach (var row in new[] { new { Id = 700, Code = 70, Name = "ویزیتور شمال" }, new { Id = 701, Code = 71, Name = "خیابان آزادی" },
                        new { Id = 702, Code = 72, Name = "خیابان انقلاب" }, new { Id = 703, Code = 73, Name = "خیابان بهار" } })
                        db.ExecuteCommand("INSERT INTO ViewLevelAfloat (code, name, IDLevelAfloat) VALUES ({0}, {1}, {2})", row.Code, row.Name, row.Id);
                // A visitor as a floating level.
                if (!db.ViewLevelAfloats.Any(v => v.IDLevelAfloat == 7100))
                    db.ExecuteCommand("INSERT INTO ViewLevelAfloat (code, name, IDLevelAfloat) VALUES (9171, {0}, 7100)", "ویزیتور جنوب");
            }
        }

        /// <summary>Types the text into the box and leaves it, as the user does.</summary>
        static void TypeAndLeave(Form screen, string box, string text)
        {
            // Find looks the box up by its control name, so a renamed control surfaces here rather
            // than as a wrong assertion later.
            var input = Find<TextBox>(screen, box);
            // Setting Text does not move focus, so Leave never fires on its own and the screen's
            // handler that reacts to the typed code would not run.
            input.Text = text;
            // Control.OnLeave is protected, hence the reflection call; raising it runs the
            // screen's Leave handling exactly as tabbing away would, which is what fills the
            // visitor's name label the tests then check.
            typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(input, new object[] { System.EventArgs.Empty });
        }

        /// <summary>The areas whose tick box shows ticked.</summary>
        static long[] ShownTicked(Form screen) =>
            All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                .Where(r => true.Equals(r.Cells["CheckState"].Value)).Select(r => ((View_LevelAfloat)r.DataBoundItem).LevelCode).OrderBy(c => c).ToArray();

        /// <summary>Clicks the tick box of the area with that code.</summary>
        static void Tick(Form screen, long code)
        {
            // Single() makes the helper fail loudly if the screen holds more or fewer than one
            // grid, instead of silently ticking a box in the wrong one.
            var grid = All(screen).OfType<DataGridView>().Single();
            // The row is matched through its bound View_LevelAfloat's LevelCode, not by position,
            // so any sort the grid applies does not matter; Single throws when the code is absent
            // or repeated.
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((View_LevelAfloat)r.DataBoundItem).LevelCode == code);
            // The tick box column reacts to a cell content click; raising OnCellContentClick with
            // the CheckState column's index and the row's index runs the screen's own handler, as
            // a mouse click on the box would, so each call toggles the tick.
            typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["CheckState"].Index, row.Index) });
        }

        /// <summary>Presses the confirming button of the question the screen asks, once the message loop shows it.</summary>
        static Timer WhenAskedConfirm(Form main, Form screen)
        {
            // System.Windows.Forms.Timer raises Tick on the UI thread, so it keeps firing while
            // the Delete or Edit click is stuck inside the modal question's message loop; the 50
            // ms interval keeps that wait short.
            var confirm = new Timer { Interval = 50 };
            confirm.Tick += (s, e) =>
            {
                // The question is taken as the newest visible modal form that is neither the main
                // window, the screen under test nor a scheduling form, so the timer never presses
                // buttons on the screen itself.
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f != main && f != screen && !(f is FrmLevelAfloatScheduling));
                // The confirming button is the first whose DialogResult is neither Cancel nor No,
                // so a Yes or OK button qualifies; while the box has no such button yet the tick
                // returns and tries again on the next interval.
                var yes = box == null ? null : All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult != DialogResult.Cancel && b.DialogResult != DialogResult.No);
                if (yes == null)
                    return;
                // Stopping before the click means a second question raised by the click is left
                // alone and the same box is never answered twice.
                confirm.Stop();
                yes.PerformClick();
            };
            confirm.Start();
            // Returned so the caller's using disposes it after the click, which also stops it when
            // no question ever appeared.
            return confirm;
        }

        /// <summary>
        /// Casts each bound item to clsViewkholaseBazaryab, the row type of the marketer summary,
        /// so it only fits Browse_kholaseBazaryab; any other grid would throw InvalidCastException.
        /// </summary>
        static List<clsViewkholaseBazaryab> Rows(Form screen) =>
            All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewkholaseBazaryab)r.DataBoundItem).ToList();

        /// <summary>Invoices of visitor 7501 (customers customer and customer + 1, levels 7510/7511): three sales of this
        /// year, a return and a sale of last year.</summary>
        static void AddInvoices(string tag, long customer)
        {
            // lastYear parses the first four characters of the Shamsi text as the year, subtracts
            // one and appends the rest unchanged, so the day and month stay as they are and only
            // the year moves back by one.
            string today = PersianDate.ToShamsi(System.DateTime.Today), lastYear = (int.Parse(today.Substring(0, 4)) - 1) + today.Substring(4);
            // All five rows belong to visitor 7501; the tag prefixes every invoice number so two
            // tests can each add their set and filter on it. Trace of tag-3: Mablagh 400,000 less
            // Takhfif 40,000 plus Maliyat 36,000 less Naghd 100,000, Chek 50,000 and Bon 10,000
            // leaves 236,000; tag-1 is fully covered by its Pos of 1,090,000; tag-2 is customer +
            // 1 at level 7511.
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] {
                    new { Date = today, Street = 2, Factor = tag + "-3", Customer = customer, Level = 7510L, Return = false, Mablagh = 400000m, Takhfif = 40000m, Maliyat = 36000m, Naghd = 100000m, Chek = 50000m, Bon = 10000m, Pos = 0m },
                    new { Date = today, Street = 1, Factor = tag + "-1", Customer = customer, Level = 7510L, Return = false, Mablagh = 1000000m, Takhfif = 0m, Maliyat = 90000m, Naghd = 0m, Chek = 0m, Bon = 0m, Pos = 1090000m },
                    new { Date = today, Street = 1, Factor = tag + "-2", Customer = customer + 1, Level = 7511L, Return = false, Mablagh = 200000m, Takhfif = 20000m, Maliyat = 0m, Naghd = 0m, Chek = 0m, Bon = 0m, Pos = 0m },
                    new { Date = today, Street = 1, Factor = tag + "-R", Customer = customer, Level = 7510L, Return = true, Mablagh = 300000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 0m, Bon = 0m, Pos = 0m },
                    new { Date = lastYear, Street = 1, Factor = tag + "-Y", Customer = customer, Level = 7510L, Return = false, Mablagh = 500000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 0m, Bon = 0m, Pos = 0m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, NameVisitor, CodeStreet, NameStreet, NumFactor, CodeHesab, OnvanHesab, IDLevel1, IsBargasht, " +
                        "Mablagh, Takhfif, Maliyat, Naghd, Chek, Bon, Pos) VALUES ({0}, 7501, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15})",
                        f.Date, "بازاریاب ۷۵۰۱", f.Street, "مسیر " + f.Street, f.Factor, f.Customer, "مشتری " + f.Customer, f.Level, f.Return,
                        f.Mablagh, f.Takhfif, f.Maliyat, f.Naghd, f.Chek, f.Bon, f.Pos);
        }

        // The visitors, their areas, points on the map and visits.
        [Fact]
        public void VisitorIsLinkedToTheTickedAreasAndTheLinksOfTheTickedAreasAreRemoved()
        {
            // Program.Start returns the main window logged in as admin, and every screen in this
            // test is opened from its menu item as a child of it.
            using (var main = Program.Start("admin", "admin"))
            {
                // The add screen looks the visitor up from the code typed: code 70 is level 700
                // from the constructor, and the areas 71, 72 and 73 are the levels 701 to 703,
                // listed with tick boxes.
                var add = OpenFromMenu<FrmLevelAfloatRelation>(main, main.mnuMarketer, "ارتباط بازاریاب و منطقه");
                TypeAndLeave(add, "txtVisitorAdd", "70");
                Assert.Equal("ویزیتور شمال", Find<Control>(add, "LabNameVisitorAdd").Text);
                // Ticking the codes 71 and 72 must store links to the level IDs 701 and 702, not
                // to the codes, as the query after saving checks.
                Tick(add, 71);
                Tick(add, 72);
                // the grid draws the ticks itself, as tick boxes, not the words True and False
                var grid = All(add).OfType<DataGridView>().Single();
                // A bitmap-backed Graphics lets OnCellPainting run without a visible window; the
                // 70 by 44 rectangle only serves as the cell and clip bounds.
                using (var bitmap = new System.Drawing.Bitmap(70, 44))
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    // The cell's own value, formatted value and inherited style are passed so any
                    // painting handler sees what the grid itself would have painted.
                    var cell = grid.Rows[1].Cells["CheckState"];
                    var paint = new DataGridViewCellPaintingEventArgs(grid, graphics, new System.Drawing.Rectangle(0, 0, 70, 44), new System.Drawing.Rectangle(0, 0, 70, 44), 1, cell.ColumnIndex,
                        DataGridViewElementStates.None, cell.Value, cell.FormattedValue, "", cell.InheritedStyle, new DataGridViewAdvancedBorderStyle(), DataGridViewPaintParts.All);
                    typeof(DataGridView).GetMethod("OnCellPainting", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { paint });
                    // Handled staying false means no handler took over the painting, so the grid's
                    // built-in check box rendering draws the tick rather than text.
                    Assert.False(paint.Handled);
                }
                Find<Button>(add, "BtnSave").PerformClick();
                // Links are read back by IDLevelAFloat 700 and ordered, so the assertion does not
                // depend on the order the screen inserted them in.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 701, 702 }, db.levelafloatrelations.Where(r => r.IDLevelAFloat == 700).Select(r => r.IDLevel).OrderBy(i => i).ToArray());

                // The edit screen is its own menu item; once the visitor is typed it shows the
                // current links ticked, which ShownTicked reads back as codes.
                var edit = OpenFromMenu<FrmLevelAfloatRelation>(main, main.mnuMarketer, "ویرایش ارتباط بازاریاب و منطقه");
                TypeAndLeave(edit, "txtVisitorEdit", "70");
                Assert.Equal(new long[] { 71, 72 }, ShownTicked(edit));
                // Tick toggles, so this click clears area 71 and leaves 72; saving must delete
                // just that link.
                Tick(edit, 71);
                Find<Button>(edit, "BtnSave").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 702 }, db.levelafloatrelations.Where(r => r.IDLevelAFloat == 700).Select(r => r.IDLevel).ToArray());

                // Linking the visitor again to an area it already serves is refused, and nothing is added.
                var again = OpenFromMenu<FrmLevelAfloatRelation>(main, main.mnuMarketer, "ارتباط بازاریاب و منطقه");
                // A third opening of the add screen tries to add a link that already exists next
                // to a new one.
                TypeAndLeave(again, "txtVisitorAdd", "70");
                // Area 72 is already linked to the visitor while 73 is not; the whole save is
                // refused, so 73 is not added either, as the unchanged list holding only 702
                // proves.
                Tick(again, 72);
                Tick(again, 73);
                bool refused = false;
                // Closing the message box from the handler lets PerformClick return; refused
                // records that a message box did appear during the save.
                using (WhenShown(IsMessageBox, m => { refused = true; m.Close(); }))
                    Find<Button>(again, "BtnSave").PerformClick();
                Assert.True(refused);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 702 }, db.levelafloatrelations.Where(r => r.IDLevelAFloat == 700).Select(r => r.IDLevel).ToArray());
                // btnExit must close and dispose the screen, which IsDisposed confirms.
                Find<Button>(again, "btnExit").PerformClick();
                Assert.True(again.IsDisposed);

                // The assignment list shows the link with the visitor's and the area's names.
                var list = OpenFromMenu<BrowseLevelAfloatRelation>(main, main.mnuMarketer, "تخصیص منطقه به فروشگاه");
                // The assignment list binds clsViewVisitorStreet rows; IDStreet carries the area's
                // level ID 702, not its code 72, next to the area's name.
                var shown = All(list).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewVisitorStreet)r.DataBoundItem)
                    .Where(v => v.NameVisitor == "ویزیتور شمال").Select(v => v.IDStreet + " " + v.NameStreet).ToArray();
                Assert.Equal(new[] { "702 خیابان انقلاب" }, shown);
            }
        }

        /// <summary>
        /// The map tests read TbMarketerPoint rows of level 700 and draw them as markers on the
        /// GMapControl.
        /// </summary>
        [Fact]
        public void MarketerMapShowsTheVisitorsPointsOfTheTimesAndItsLastPointOfTheDay()
        {
            // Three points for level 700: today at 09:05 and 10:30 with latitudes 35.60 and 35.70,
            // and yesterday at 18:00 with 35.90, which no view of today should draw.
            string today = PersianDate.ToShamsi(System.DateTime.Today), yesterday = PersianDate.ToShamsi(System.DateTime.Today.AddDays(-1));
            using (var db = new LinqDataBaseDataContext())
                foreach (var p in new[] { new { Date = today, Time = "10:30", Lat = 35.70, Battery = 80 }, new { Date = today, Time = "09:05", Lat = 35.60, Battery = 90 },
                    new { Date = yesterday, Time = "18:00", Lat = 35.90, Battery = 20 } })
                    db.ExecuteCommand("INSERT INTO TbMarketerPoint (IDLevelAfloat, PointDate, PointTime, Lat, Lng, Speed, BattryLevel) VALUES (700, {0}, {1}, {2}, 51.4, 12.5, {3})",
                        p.Date, p.Time, p.Lat, p.Battery);
            using (var main = Program.Start("admin", "admin"))
            {
                // The map screen opens from its menu item; its single GMapControl is kept to
                // inspect the overlays and markers it gets.
                var map = OpenFromMenu<FrmViewMarketerPoint>(main, main.mnuMarketer, "نقاط بازاریاب روی نقشه");
                var gmap = All(map).OfType<GMap.NET.WindowsForms.GMapControl>().Single();
                // An unknown visitor is refused and nothing is drawn.
                TypeAndLeave(map, "txtVisitor", "79");
                bool refused = false;
                using (WhenShown(IsMessageBox, m => { refused = true; m.Close(); }))
                    Find<Button>(map, "BtnShow").PerformClick();
                Assert.True(refused);
                Assert.Empty(gmap.Overlays);

                // Show draws the day's points of the visitor, from the start time typed.
                TypeAndLeave(map, "txtVisitor", "70");
                // Show draws one overlay with today's two points, 35.60 then 35.70; yesterday's
                // 35.90 is left out.
                Find<Button>(map, "BtnShow").PerformClick();
                Assert.Equal(new[] { 35.60, 35.70 }, gmap.Overlays.Single().Markers.Select(m => m.Position.Lat));
                // With the start time at 10:00 only the 10:30 point remains; the 5 passed to
                // Assert.Equal compares the latitude to five decimal places.
                Find<Control>(map, "txtStartTime").Text = "10:00";
                Find<Button>(map, "BtnShow").PerformClick();
                Assert.Equal(35.70, gmap.Overlays.Single().Markers.Single().Position.Lat, 5);

                // The timer adds the visitor's last point.
                typeof(FrmViewMarketerPoint).GetMethod("timerLodeDate_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(map, new object[] { null, System.EventArgs.Empty });
                // The latest point is the last marker of the overlay whose Id is marker; its
                // tooltip must carry the visitor's name, the time 10:30 and the battery level 80
                // with a percent sign.
                var shown = gmap.Overlays.Single(o => o.Id == "marker").Markers.Last();
                Assert.Equal(35.70, shown.Position.Lat, 5);
                Assert.Contains("ویزیتور شمال", shown.ToolTipText);
                Assert.Contains("10:30", shown.ToolTipText);
                Assert.Contains("80%", shown.ToolTipText);

                // Leaving the visitor box once shown starts the time range at the visitor's last point.
                TypeAndLeave(map, "txtVisitor", "70");
                Assert.Equal("10:30", Find<Control>(map, "txtStartTime").Text);
            }
        }

        /// <summary>
        /// Choosing a provider name in the combo box swaps the GMapControl's MapProvider to the
        /// matching GMapProviders instance; Assert.Same checks it is that shared instance.
        /// </summary>
        [Fact]
        public void MarketerMapShowsTheMapChosenAndItsExitClosesIt()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var map = OpenFromMenu<FrmViewMarketerPoint>(main, main.mnuMarketer, "نقاط بازاریاب روی نقشه");
                var gmap = All(map).OfType<GMap.NET.WindowsForms.GMapControl>().Single();
                var providers = Find<ComboBox>(map, "CmBoxMapProvider");
                providers.SelectedItem = "GoogleSatelliteMap";
                Assert.Same(GMap.NET.MapProviders.GMapProviders.GoogleSatelliteMap, gmap.MapProvider);
                providers.SelectedItem = "OpenStreetMap";
                Assert.Same(GMap.NET.MapProviders.GMapProviders.OpenStreetMap, gmap.MapProvider);
                // BtnExit must close and dispose the map screen.
                Find<Button>(map, "BtnExit").PerformClick();
                Assert.True(map.IsDisposed);
            }
        }

        /// <summary>
        /// The visits report filters VisitVisitor rows by sale or visit, by the date range and by
        /// the account code.
        /// </summary>
        [Fact]
        public void VisitsReportShowsTheVisitsWithASaleOfTheDaysTyped()
        {
            // Four visits under the same visitor name: 1201 visited and invoiced today, 1202
            // visited today with an empty NumFactor, 1203 invoiced last week, 1204 invoiced today
            // without a visit.
            string today = PersianDate.ToShamsi(System.DateTime.Today), lastWeek = PersianDate.ToShamsi(System.DateTime.Today.AddDays(-7));
            using (var db = new LinqDataBaseDataContext())
                foreach (var v in new[] { new { Date = today, Code = "1201", Factor = "501", Visit = true }, new { Date = today, Code = "1202", Factor = "", Visit = true },
                    new { Date = lastWeek, Code = "1203", Factor = "502", Visit = true }, new { Date = today, Code = "1204", Factor = "503", Visit = false } })
                    db.ExecuteCommand("INSERT INTO VisitVisitor (Date, CodeHesab, NameHesab, VisitorNameHesab, NumFactor, IsVisit, TedadFactor) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                        v.Date, v.Code, "مشتری " + v.Code, "ویزیتور شمال", v.Factor, v.Visit, "2");
            using (var main = Program.Start("admin", "admin"))
            {
                var report = OpenFromMenu<Browse_ReportVisitVisitor>(main, main.mnuMarketer, "گزارش ویزیت بازاریاب");
                // The report opens with HavSale set and OnlyVisit cleared, the combination whose
                // rows the next assertion traces.
                Assert.True(report.HavSale);
                Assert.False(report.OnlyVisit);
                var shown = All(report).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => ((clsViewReportVisitVisitor)r.DataBoundItem).CodeHesab).OrderBy(c => c);
                // Today's visits with an invoice, the visitor there or not: the visit without a sale and last week's stay out.
                Assert.Equal(new[] { "1201", "1204" }, shown);
                // Columns are found by DataPropertyName rather than by name, so the headers
                // checked are those bound to the Date and NameHesab fields.
                Assert.Equal(new[] { "تاریخ", "نام حساب" }, new[] { "Date", "NameHesab" }.Select(f => All(report).OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == f).HeaderText));

                // Visits only: those where the visitor was and sold nothing.
                Find<RadioButton>(report, "rbVisit").Checked = true;
                // setGrid is called after each change so the rows reflect it, without depending on
                // a change event of the radio buttons.
                report.setGrid();
                // Only 1202 was visited with no invoice, so it alone remains.
                Assert.Equal(new[] { "1202" }, All(report).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => ((clsViewReportVisitVisitor)r.DataBoundItem).CodeHesab));
                Find<RadioButton>(report, "rbNotVisit").Checked = true;

                // Moving the start date back to last week and filtering on code 1203 brings in the
                // one row the default range left out.
                Find<Control>(report, "txtAzTarikh").Text = lastWeek;
                Find<Control>(report, "txtCodeHesab").Text = "1203";
                report.setGrid();
                Assert.Equal("1203", ((clsViewReportVisitVisitor)All(report).OfType<DataGridView>().Single().Rows[0].DataBoundItem).CodeHesab);
                // Assert.Single confirms the code filter leaves exactly that row.
                Assert.Single(All(report).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>());

                // Confirming with no row selected is refused and the report stays open.
                All(report).OfType<DataGridView>().Single().ClearSelection();
                bool refused = false;
                using (WhenShown(IsMessageBox, m => { refused = true; m.Close(); }))
                    Find<Button>(report, "btnOK").PerformClick();
                Assert.True(refused);
                // The report stays open after the refusal, so the user can still pick a row.
                Assert.False(report.IsDisposed);
            }
        }

        // The visitors' schedules.
        [Fact]
        public void VisitorScheduleIsSavedWithItsSevenDaysAndTheirHoursOnlyOnceItsIntervalsAreChosen()
        {
            // The scheduling screen saves a levelafloatscheduling header per visitor and a
            // levelafloatschedulingdetail row per day of the week.
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<FrmLevelAfloatScheduling>(main, main.mnuMarketer, "زمان بندی ویزیت بازاریاب");
                // The text alone does not run the lookup; OnLeave, raised by reflection as in
                // TypeAndLeave, fills the visitor's name label.
                Find<Control>(screen, "txtVisitorAdd").Text = "7100";
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Find<Control>(screen, "txtVisitorAdd"), new object[] { EventArgs.Empty });
                Assert.Equal("ویزیتور جنوب", Find<Control>(screen, "LabNameVisitorAdd").Text);
                // The days' columns are titled by their days, and Monday's hours are typed in its row.
                var grid = All(screen).OfType<DataGridView>().Single();
                // Column 0 is titled with the first day of the week; the hours of each day go in
                // the row whose index is that DayOfWeek, so row 2 is the day saved with DayOfWeek
                // 2 below.
                Assert.Equal("شنبه", grid.Columns[0].HeaderText);
                // the rows' own fields show under captions, each day's hours only in its day's column
                Assert.Equal("ساعت شروع", grid.Columns["StartTime"].HeaderText);
                // The per-day StartTime columns, whose names are longer than StartTime, and the
                // IDLevelAfloat key stay hidden; only the row's own StartTime and EndTime show.
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && (c.Name.StartsWith("StartTime") && c.Name != "StartTime" || c.Name == "IDLevelAfloat"));
                grid.Rows[2].Cells["StartTime"].Value = "08:00";
                grid.Rows[2].Cells["EndTime"].Value = "12:30";
                // No presence interval chosen: nothing is saved.
                Find<ComboBox>(screen, "CmBoxTimeInterval").SelectedIndex = -1;
                Find<Button>(screen, "BtnSave").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GetTable<levelafloatscheduling>().Any(s => s.IDLevel == 7100));

                // The values 10 and 15 chosen here must come back as NOCDVisitorPresenceInterval
                // and NOCDMinTimeBetweenVisitors on the saved header.
                Find<ComboBox>(screen, "CmBoxTimeInterval").SelectedValue = (byte)10;
                Find<ComboBox>(screen, "CmBoxMinDistance").SelectedValue = 15;
                Find<Button>(screen, "BtnSave").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    // DayOfWeek 2 holds the hours typed in row 2, joined as start and end.
                    Assert.Equal("08:00-12:30", db.GetTable<levelafloatschedulingdetail>().Where(d => d.IDLevel == 7100 && d.DayOfWeek == 2).Select(d => d.StartTime + "-" + d.EndTime).Single());
                    var saved = db.GetTable<levelafloatscheduling>().Single(s => s.IDLevel == 7100);
                    Assert.Equal(10, saved.NOCDVisitorPresenceInterval);
                    Assert.Equal(15, saved.NOCDMinTimeBetweenVisitors);
                    // The saved schedule is marked active.
                    Assert.True(saved.DoesActive);
                    // All seven days 0 to 6 are written, even though only one row got hours.
                    Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 5, 6 }, db.GetTable<levelafloatschedulingdetail>().Where(d => d.IDLevel == 7100).Select(d => d.DayOfWeek).OrderBy(d => d).ToArray());
                }
                // The next opening lists the visitor's days with their saved hours, under the screen's title.
                var again = OpenFromMenu<FrmLevelAfloatScheduling>(main, main.mnuMarketer, "زمان بندی ویزیت بازاریاب");
                // ListViewVisitorScheduling holds one row per day joined with the visitor's name,
                // hence seven for 7100.
                Assert.Equal(7, again.ListViewVisitorScheduling.Count(r => r.IDLevelAfloat == 7100 && r.NameVisitor == "ویزیتور جنوب"));
                Assert.Equal("08:00-12:30", All(again).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewVisitorScheduling)r.DataBoundItem)
                    .Where(r => r.IDLevelAfloat == 7100 && r.DayOfWeek == 2).Select(r => r.StartTime + "-" + r.EndTime).Single());
                // The screen's title is checked on the second opening, the one reading the saved
                // schedule.
                Assert.Equal("زمان بندی ویزیت بازاریاب", again.Text);
            }
        }

        /// <summary>
        /// Deleting works on the grid's current row and asks for confirmation first.
        /// </summary>
        [Fact]
        public void VisitorScheduleOfTheCurrentRowIsDeletedWithItsDaysOnceConfirmed()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Schedule 7105 with two day rows is seeded directly; the delete must remove both
                // the header and its days.
                db.ExecuteCommand("INSERT INTO levelafloatscheduling (IDLevel, DoesActive, NOCDVisitorPresenceInterval, NOCDMinTimeBetweenVisitors) VALUES (7105, 1, 5, 10)");
                foreach (var day in new[] { 0, 1 })
                    db.ExecuteCommand("INSERT INTO levelafloatschedulingdetail (IDLevel, DayOfWeek, StartTime, EndTime) VALUES (7105, {0}, '08:00', '12:00')", day);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<FrmLevelAfloatScheduling>(main, main.mnuMarketer, "زمان بندی ویزیت بازاریاب");
                var grid = All(screen).OfType<DataGridView>().Single();
                // The first grid row bound to 7105 is the one to delete.
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((clsViewVisitorScheduling)r.DataBoundItem).IDLevelAfloat == 7105);
                // Setting CurrentCell to a hidden cell throws, so the IDLevelAfloat cell is used
                // only when visible, otherwise the row's first visible cell; either way the
                // current row becomes 7105's.
                grid.CurrentCell = row.Cells[clsViewVisitorScheduling.IDLevelAfloatColumnName].Visible ? row.Cells[clsViewVisitorScheduling.IDLevelAfloatColumnName]
                    : row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // BtnDelete asks before deleting; WhenAskedConfirm answers from the UI thread
                // while that question is modal, and the using disposes the timer once the click
                // returns.
                using (WhenAskedConfirm(main, screen))
                    Find<Button>(screen, "BtnDelete").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.False(db.GetTable<levelafloatscheduling>().Any(s => s.IDLevel == 7105));
                    Assert.False(db.GetTable<levelafloatschedulingdetail>().Any(d => d.IDLevel == 7105));
                }
            }
        }

        /// <summary>
        /// Editing moves the current row's schedule to the visitor typed in txtVisitorEdit.
        /// </summary>
        [Fact]
        public void VisitorScheduleOfTheCurrentRowIsReplacedByANewScheduleOfTheVisitorTyped()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Visitor 7107 exists only as a level with no schedule; 7106 has a schedule and
                // one day row but no level row.
                db.ExecuteCommand("INSERT INTO ViewLevelAfloat (code, name, IDLevelAfloat) VALUES (9177, {0}, 7107)", "ویزیتور غرب");
                db.ExecuteCommand("INSERT INTO levelafloatscheduling (IDLevel, DoesActive, NOCDVisitorPresenceInterval, NOCDMinTimeBetweenVisitors) VALUES (7106, 1, 5, 10)");
                db.ExecuteCommand("INSERT INTO levelafloatschedulingdetail (IDLevel, DayOfWeek, StartTime, EndTime) VALUES (7106, 3, '08:00', '12:00')");
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<FrmLevelAfloatScheduling>(main, main.mnuMarketer, "زمان بندی ویزیت بازاریاب");
                var grid = All(screen).OfType<DataGridView>().Single();
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((clsViewVisitorScheduling)r.DataBoundItem).IDLevelAfloat == 7106);
                // The row bound to 7106 becomes current through its first visible cell, so its
                // schedule is the one replaced.
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Find<Control>(screen, "txtVisitorEdit").Text = "7107";
                // Raising OnLeave runs the lookup of 7107 so its name shows in LabNameVisitorEdit.
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Find<Control>(screen, "txtVisitorEdit"), new object[] { EventArgs.Empty });
                Assert.Equal("ویزیتور غرب", Find<Control>(screen, "LabNameVisitorEdit").Text);
                // btnEdit asks before replacing; once confirmed, 7106's schedule and days are gone
                // and 7107's carries the replaced intervals 5 and 10 and the day 3.
                using (WhenAskedConfirm(main, screen))
                    Find<Button>(screen, "btnEdit").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.False(db.GetTable<levelafloatscheduling>().Any(s => s.IDLevel == 7106));
                    Assert.False(db.GetTable<levelafloatschedulingdetail>().Any(d => d.IDLevel == 7106));
                    var replacing = db.GetTable<levelafloatscheduling>().Single(s => s.IDLevel == 7107);
                    Assert.True(replacing.DoesActive);
                    Assert.Equal(new[] { 5, 10 }, new[] { replacing.NOCDVisitorPresenceInterval, replacing.NOCDMinTimeBetweenVisitors });   // the replaced schedule's
                    Assert.Equal(new byte[] { 3 }, db.GetTable<levelafloatschedulingdetail>().Where(d => d.IDLevel == 7107).Select(d => d.DayOfWeek).ToArray());   // the replaced row's days
                }
            }
        }

        // The commission patterns and their rules.
        [Fact]
        public void CommissionPatternsListOpensFromTheMarketersMenuInTheMainWindow()
        {
            // The commission pattern list must open as an MDI child of the main window in browse
            // mode.
            using (var main = Program.Start("admin", "admin"))
            {
                var list = OpenFromMenu<Browse_PorsantPattern>(main, main.mnuMarketer, "الگوهای پورسانت");
                Assert.Same(main, list.MdiParent);
                Assert.EndsWith("لیست درصد کالا", list.Text);
                // EnSetrr.Browse is the mode the menu item opens the list in.
                Assert.Equal(EnSetrr.Browse, list.ESetrr);
                // Nothing is seeded here, so the grid must be empty; tests that add patterns
                // delete them again.
                Assert.Empty(All(list).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>());
                // a context the caller hands in stays the caller's: closing the list leaves it usable
                using (var shared = new LinqDataBaseDataContext())
                {
                    // Disposing the list must leave the context passed in open: querying shared
                    // afterwards would throw ObjectDisposedException had the list disposed it.
                    new Browse_PorsantPattern(EnSetrr.Browse, Program.User, FormState.Show, shared).Dispose();
                    Assert.Empty(shared.GetTable<ViewPorsantPattern>());
                }
            }
        }

        [Fact]
        public void CommissionPatternsListShowsThePatternsByCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // 7332 is inserted before 7331, yet the grid must list 7331 first, ordering by
                // Code.
                db.GetTable<ViewPorsantPattern>().InsertAllOnSubmit(new[]
                {
                    new ViewPorsantPattern { ID = 73302, Code = 7332, Name = "الگوی دوم", TypePeriodPorsantName = "ماهانه" },
                    new ViewPorsantPattern { ID = 73301, Code = 7331, Name = "الگوی اول", TypePeriodPorsantName = "فصلی" },
                });
                db.SubmitChanges();
            }
            // main is disposed and the seeded patterns are deleted in finally, so they never reach
            // later tests that expect an empty list even when an assertion fails.
            var main = Program.Start("admin", "admin");
            try
            {
                var list = OpenFromMenu<Browse_PorsantPattern>(main, main.mnuMarketer, "الگوهای پورسانت");
                var grid = Field<NewAmin8DataGridView>(list, "grdPorsantPattern");
                Assert.Equal(new[] { "الگوی اول", "الگوی دوم" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                // Row 1 is pattern 7332 with its TypePeriodPorsantName.
                Assert.Equal("ماهانه", grid.Rows[1].Cells["TypePeriodPorsantName"].Value);
                // lblSearch ends with the count of rows shown, two here.
                Assert.EndsWith(": 2", Field<UserControls.UCLabel>(list, "lblSearch").Text);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<ViewPorsantPattern>().DeleteAllOnSubmit(db.GetTable<ViewPorsantPattern>().Where(p => p.ID == 73301 || p.ID == 73302));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void NewCommissionPatternIsSavedWithItsRuleAndAPercentOver100IsRefused()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Goods group 8814 must exist so the rule form finds it from txtCodeGorouhKala and
                // the saved rule gets its name.
                db.GetTable<GorouheKala>().InsertOnSubmit(new GorouheKala { idGorouheKala = 8814, NameGorouheKala = "گروه نوشیدنی" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            // refusal is assigned by the message box handler and checked after btnAdd returns.
            string refusal = null;
            try
            {
                var list = OpenFromMenu<Browse_PorsantPattern>(main, main.mnuMarketer, "الگوهای پورسانت");
                var bar = Field<Amin8BubbleBar>(list, "amin8BubbleBar1");
                // Three handlers are set up before btnAdd: the name prompt, the rule form and any
                // message box; each acts when its form shows during the add.
                using (WhenShown(f => f.Text == "الگوی پورسانت", box =>
                {
                    box.Controls.OfType<TextBox>().Single().Text = "پورسانت نوشیدنی";
                    ((Button)box.AcceptButton).PerformClick();
                }))
                using (WhenShown(f => f is frmAddEditPorsantPatternDetail, rule =>
                {
                    // The rule covers goods group 8814 for counts from 10 to 50.
                    Find<Control>(rule, "txtCodeGorouhKala").Text = "8814";
                    Find<Control>(rule, "txtFromTedad").Text = "10";
                    Find<Control>(rule, "txtToTedad").Text = "50";
                    // 150 is over 100, so the first register shows the refusal and the rule form
                    // stays open for the second try.
                    Find<Control>(rule, "txtPorsant").Text = "150";
                    Find<Button>(rule, "btnRegister").PerformClick();
                    // 2.5 is within range, so the second register saves the rule.
                    Find<Control>(rule, "txtPorsant").Text = "2.5";
                    Find<Button>(rule, "btnRegister").PerformClick();
                }))
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m =>
                {
                    // msgbox_text is a private field of the message form, read by reflection; the
                    // null-conditional operator gives null instead of throwing if no such field is
                    // found.
                    refusal = Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(m));
                    m.Close();
                }))
                    bar.Tabs[0].Buttons["btnAdd"].PerformClick();
                // The refusal is the message raised by the 150 percent value.
                Assert.Equal("مقدار پورسانت را درست وارد کنید", refusal);
                var grid = Field<NewAmin8DataGridView>(list, "grdPorsantPattern");
                // The new pattern shows in the list after the add.
                Assert.Contains("پورسانت نوشیدنی", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                Assert.Equal(200, grid.Columns["Name"].Width);   // the width the list gives its names holds after the add
                Assert.True(grid.ColumnHeadersHeight < 60);      // its header grew by half once, not at each binding
                using (var db = new LinqDataBaseDataContext())
                {
                    var pattern = db.GetTable<ViewPorsantPattern>().Single(p => p.Name == "پورسانت نوشیدنی");
                    // Exactly one rule must be saved under the new pattern, the accepted one.
                    var rule = db.GetTable<ViewPorsantDetail>().Single(d => d.PatternID == pattern.ID);
                    // The rule carries the goods group's code and name as typed and looked up.
                    Assert.Equal(8814m, rule.Code_cala);
                    Assert.Equal("گروه نوشیدنی", rule.Name_cala);
                    Assert.Equal((int)Utilities.EnPorsantPatternType.تعداد, rule.PorsantPatternType);
                    // FromValue and ToValue are the counts typed, 10 and 50, and PorsantValue the
                    // accepted 2.5.
                    Assert.Equal(new[] { 10d, 50d, 2.5 }, new[] { rule.FromValue, rule.ToValue, rule.PorsantValue.Value });
                    Assert.Equal((int)PorsantType.درصد, rule.PorsantType);
                }
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Cleanup goes by the pattern's name: details before their patterns, the goods
                    // group last.
                    var ids = db.GetTable<ViewPorsantPattern>().Where(p => p.Name == "پورسانت نوشیدنی").Select(p => p.ID).ToList();
                    db.GetTable<ViewPorsantDetail>().DeleteAllOnSubmit(db.GetTable<ViewPorsantDetail>().Where(d => ids.Contains(d.PatternID)));
                    db.GetTable<ViewPorsantPattern>().DeleteAllOnSubmit(db.GetTable<ViewPorsantPattern>().Where(p => ids.Contains(p.ID)));
                    db.GetTable<GorouheKala>().DeleteAllOnSubmit(db.GetTable<GorouheKala>().Where(g => g.idGorouheKala == 8814));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void CommissionPatternRuleFromTheMarketerMenuIsSavedUnderThePatternOfTheCodeTyped()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Pattern 8820 and goods group 8821 are seeded; the menu item asks for a pattern
                // code before its rule form opens.
                db.ExecuteCommand("INSERT INTO ViewPorsantPattern (ID, Code, Name) VALUES (8820, 8820, {0})", "الگوی منو");
                db.GetTable<GorouheKala>().InsertOnSubmit(new GorouheKala { idGorouheKala = 8821, NameGorouheKala = "گروه منو" });
                db.SubmitChanges();
            }
            // the pattern's code is typed in the box the menu item asks first
            var answer = new Timer { Interval = 50 };
            // The prompt shares the rule form's title, so it is told apart by not being a
            // frmAddEditPorsantPatternDetail.
            answer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == "جزء الگوی پورسانت" && !(f is frmAddEditPorsantPatternDetail));
                if (box == null)
                    return;
                // The timer stops before answering, so the prompt is answered once.
                answer.Stop();
                // Typing 8820 and pressing the prompt's accept button opens the rule form under
                // that pattern.
                box.Controls.OfType<TextBox>().Single().Text = "8820";
                ((Button)box.AcceptButton).PerformClick();
            };
            answer.Start();
            Opens<frmAddEditPorsantPatternDetail>(m => m.mnuMarketer, "جزء الگوی پورسانت", rule =>
            {
                // Each box is found by name with Controls.Find searching nested controls, filled
                // in, and then the rule is registered.
                foreach (var box in new[] { new[] { "txtCodeGorouhKala", "8821" }, new[] { "txtFromTedad", "1" }, new[] { "txtToTedad", "9" }, new[] { "txtPorsant", "4" } })
                    rule.Controls.Find(box[0], true).Single().Text = box[1];
                ((Button)rule.Controls.Find("btnRegister", true).Single()).PerformClick();
            });
            // Disposing the timer also stops it when the prompt never appeared.
            answer.Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                // ToList reads the rule now so the assertion can come after the cleanup below.
                var saved = db.GetTable<ViewPorsantDetail>().Where(d => d.PatternID == 8820).ToList();
                // other tests read the patterns and their rules: they go again
                db.ExecuteCommand("DELETE FROM ViewPorsantDetail WHERE PatternID = 8820; DELETE FROM ViewPorsantPattern WHERE ID = 8820");
                // The saved rule's goods code is the group 8821 typed.
                Assert.Equal(8821m, saved.Single().Code_cala);
            }
        }

        // The visitors' detail accounts awaiting review.
        [Fact]
        public void ApprovedVisitorDetailAccountBecomesAnAccountAndLeavesTheList()
        {
            // Three detail accounts under master 8813: 881301 and 881302 with no status and 881303
            // with AccountStatus 2; a hesab 881302 already exists, so turning that detail into an
            // account must clash.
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
                // The grid of detail accounts is a private field of the screen, read by its name.
                var grid = Field<NewAmin8DataGridView>(screen, "dgvSabtBazaryabDaryaftNaghdi");
                // only those awaiting review, by code
                Assert.Equal(new object[] { 881301m, 881302m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["hesabCode"].Value));
                // lab_search ends with the count of rows listed, two here.
                Assert.EndsWith(": 2", Field<UserControls.UCLabel>(screen, "lab_search").Text);
                // Both rows get AccountStatus 1 before btnOK, which processes them together.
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
                // Only the refused row remains listed; 881301 left the list once it became an
                // account.
                Assert.Equal(new object[] { 881302m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["hesabCode"].Value));
                using (var db = new LinqDataBaseDataContext())
                {
                    // The new account takes the detail's Onvan as its title and its MasterCode
                    // 8813 as Code_Hesab_kol.
                    var account = db.hesabs.Single(h => h.code == 881301);
                    Assert.Equal("مشتری اول", account.title);
                    Assert.Equal(8813m, account.Code_Hesab_kol);
                    // The account already holding 881302 keeps its own title.
                    Assert.Equal("حساب موجود", db.hesabs.Single(h => h.code == 881302).title);
                }
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    var table = db.GetTable<clsViewAccountDetail>();
                    // Cleanup removes every detail under 8813 and both accounts, so the list
                    // starts empty for other runs.
                    table.DeleteAllOnSubmit(table.Where(a => a.MasterCode == 8813));
                    db.hesabs.DeleteAllOnSubmit(db.hesabs.Where(h => h.code == 881301 || h.code == 881302));
                    db.SubmitChanges();
                }
            }
        }

        // The sales summaries: per visitor, street, goods and customer.
        [Fact]
        public void SalesSummaryTotalsEachVisitorsInvoicesAndReturnsOfThisYear()
        {
            // Visitor 70 has two sales this year, of 10 and 5 units, one return and last year's
            // invoice of 99 units; visitor 71 has one sale of 300,000.
            string today = PersianDate.ToShamsi(System.DateTime.Today), lastYear = (int.Parse(today.Substring(0, 4)) - 1) + today.Substring(4);
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Date = today, Visitor = 70, Return = false, Tedad = 10m, Mablagh = 1000000m, Naghd = 600000m },
                    new { Date = today, Visitor = 70, Return = false, Tedad = 5m, Mablagh = 500000m, Naghd = 0m },
                    new { Date = today, Visitor = 70, Return = true, Tedad = 2m, Mablagh = 200000m, Naghd = 0m },
                    new { Date = lastYear, Visitor = 70, Return = false, Tedad = 99m, Mablagh = 9900000m, Naghd = 0m },
                    new { Date = today, Visitor = 71, Return = false, Tedad = 1m, Mablagh = 300000m, Naghd = 300000m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, NameVisitor, IsBargasht, Tedad, Mablagh, Naghd) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                        f.Date, f.Visitor, "ویزیتور " + f.Visitor, f.Return, f.Tedad, f.Mablagh, f.Naghd);
            using (var main = Program.Start("admin", "admin"))
            {
                var summary = OpenFromMenu<Browse_kholaseForoushBazaryab>(main, main.mnuMarketer, "خلاصه فروش بازاریاب");
                // Only visitors 70 and 71 are kept, since other tests add rows to ForoushBazaryab
                // that also show.
                var rows = All(summary).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewkholaseForoushBazaryab)r.DataBoundItem)
                    .Where(r => r.CodeVisitor == 70 || r.CodeVisitor == 71).ToList();
                // Visitors are listed by code.
                Assert.Equal(new[] { 70, 71 }, rows.Select(r => r.CodeVisitor));
                // Last year's invoice stays out; the return is shown apart from the sales.
                Assert.Equal(2, rows[0].TedadFactor);
                // SumTedad is 10 + 5 units, and the gross is 1,000,000 + 500,000; the return's
                // 200,000 is shown in BargForoush, and Naghd comes from the first sale alone.
                Assert.Equal(15, rows[0].SumTedad);
                Assert.Equal(1500000, rows[0].Forooshناخالص);
                Assert.Equal(200000, rows[0].BargForoush);
                Assert.Equal(600000, rows[0].Naghd);
                // The footer totals every visitor shown.
                long shownGross = All(summary).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Sum(r => ((clsViewkholaseForoushBazaryab)r.DataBoundItem).Forooshناخالص ?? 0);
                // The grid holds at least the 1,500,000 and 300,000 seeded here; other tests' rows
                // may add more, hence >= rather than equality.
                Assert.True(shownGross >= 1800000);
                // ColForoush is a private ClsColumnProperties field; its FooterValue must equal
                // the grid's gross sum formatted by RoundToString, with null gross rows counted as
                // 0.
                Assert.Equal(shownGross.RoundToString(), ((ClsColumnProperties)typeof(Browse_kholaseForoushBazaryab).GetField("ColForoush", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(summary)).FooterValue);
            }
        }

        [Fact]
        public void SalesSummaryPerStreetTotalsEachVisitorsStreetAndWhatIsLeftOfItsInvoices()
        {
            string today = PersianDate.ToShamsi(DateTime.Today);
            // One visitor, 9171 at level 7100, on two streets: street 41 with a sale and a return,
            // street 42 with a sale paid in Naghd.
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Street = 41, Return = false, Mablagh = 300000m, Takhfif = 10000m, Maliyat = 27000m, Naghd = 100000m },
                    new { Street = 41, Return = true, Mablagh = 50000m, Takhfif = 0m, Maliyat = 4500m, Naghd = 0m },
                    new { Street = 42, Return = false, Mablagh = 80000m, Takhfif = 0m, Maliyat = 0m, Naghd = 80000m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, IDLevel1, CodeVisitor, NameVisitor, CodeStreet, NameStreet, IsBargasht, Mablagh, Takhfif, Maliyat, Naghd) " +
                        "VALUES ({0}, 7100, 9171, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8})", today, "ویزیتور جنوب", f.Street, "مسیر " + f.Street, f.Return, f.Mablagh, f.Takhfif, f.Maliyat, f.Naghd);
            using (var main = Program.Start("admin", "admin"))
            {
                // The main window is shown before the menu click, and the newest child of that
                // type is taken as the one the click opened.
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "خلاصه فروش بازاریاب به تفکیک مسیر").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_kholaseForoushBazaryabBtafkik>().Last();
                // DoEvents lets queued messages run before the grid is read.
                Application.DoEvents();
                var rows = All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewkholaseForoushBazaryabBtafkik)r.DataBoundItem)
                    .Where(r => r.CodeVisitor == 9171).ToList();
                // Streets are listed by code, 41 then 42.
                Assert.Equal(new[] { 41, 42 }, rows.Select(r => r.CodeStreet));
                Assert.Equal(1, rows[0].TedadFactor);
                // Street 41 has one sale; its return's Mablagh of 50,000 shows in BargForoush.
                Assert.Equal(50000, rows[0].BargForoush);
                // 300,000 less 10,000 with 27,000 tax, less the return's 54,500, less the 100,000 paid.
                Assert.Equal(162500, rows[0].MandehFactor);
                // Street 42's 80,000 was paid in Naghd, so nothing is left.
                Assert.Equal(0, rows[1].MandehFactor);
            }
        }

        [Fact]
        public void StreetsSalesListTheStreetThatSoldMostFirstWithWhatIsLeftAfterDiscountsAndPrizes()
        {
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            // Visitor 90 on street 5 with two sales and on street 6 with a sale and a return of
            // 700,000.
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Street = 5, Name = "خیابان آزادی", Return = false, Mablagh = 400000m, Takhfif = 10000m, Javayez = 5000m },
                    new { Street = 6, Name = "خیابان انقلاب", Return = false, Mablagh = 900000m, Takhfif = 50000m, Javayez = 0m },
                    new { Street = 5, Name = "خیابان آزادی", Return = false, Mablagh = 100000m, Takhfif = 0m, Javayez = 0m },
                    new { Street = 6, Name = "خیابان انقلاب", Return = true, Mablagh = 700000m, Takhfif = 0m, Javayez = 0m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, CodeStreet, NameStreet, IsBargasht, Mablagh, Takhfif, Javayez) VALUES ({0}, 90, {1}, {2}, {3}, {4}, {5}, {6})",
                        today, f.Street, f.Name, f.Return, f.Mablagh, f.Takhfif, f.Javayez);
            using (var main = Program.Start("admin", "admin"))
            {
                // The list opens from its menu item; DoEvents lets queued messages run before the
                // rows are read.
                var streets = OpenFromMenu<Browse_MaxPathBazaryab>(main, main.mnuMarketer, "بیشترین فروش مسیر بازاریاب");
                Application.DoEvents();
                // Only streets 5 and 6 are kept, as other tests add streets of their own.
                var rows = All(streets).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewMaxPathBazaryab)r.DataBoundItem)
                    .Where(r => r.CodeStreet == 5 || r.CodeStreet == 6).ToList();
                // Returns stay out: street 6 sold 900,000 less 50,000 discount, street 5 sold 500,000 less 15,000.
                Assert.Equal(new[] { 6, 5 }, rows.Select(r => r.CodeStreet));
                // Khales is bound as text, so the net is compared as a string.
                Assert.Equal("850000", rows[0].Khales);
                Assert.Equal("485000", rows[1].Khales);
                // Javayez is shown apart on street 5's row while also taken out of its net:
                // 500,000 less 10,000 and 5,000 is 485,000.
                Assert.Equal(5000, rows[1].Javayez);
            }
        }

        [Fact]
        public void VisitorSalesPerGoodsSumTheLinesOfThisYearPerVisitorStreetAndGoodsLeavingReturnsOut()
        {
            string today = PersianDate.ToShamsi(DateTime.Today), lastYear = (int.Parse(today.Substring(0, 4)) - 1) + today.Substring(4);
            // All lines are visitor 9171 on street 4 with 12 units in a pack; goods 501 has two
            // sales, a return and last year's line, goods 502 one sale.
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Date = today, Return = false, Kala = 501, Tedad = 24m, Mablagh = 480000m, Takhfif = 10000m, Javayez = 2000m },
                    new { Date = today, Return = false, Kala = 501, Tedad = 12m, Mablagh = 240000m, Takhfif = 0m, Javayez = 0m },
                    new { Date = today, Return = true, Kala = 501, Tedad = 6m, Mablagh = 120000m, Takhfif = 0m, Javayez = 0m },
                    new { Date = lastYear, Return = false, Kala = 501, Tedad = 99m, Mablagh = 990000m, Takhfif = 0m, Javayez = 0m },
                    new { Date = today, Return = false, Kala = 502, Tedad = 5m, Mablagh = 50000m, Takhfif = 0m, Javayez = 0m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryabKala (Tarikh, IsBargasht, CodeVisitor, NameVisitor, CodeStreet, NameStreet, CodeKala, NameKala, TedadInBaste, Tedad, Mablagh, Takhfif, Javayez) " +
                        "VALUES ({0}, {1}, 9171, {2}, 4, {3}, {4}, {5}, 12, {6}, {7}, {8}, {9})", f.Date, f.Return, "ویزیتور جنوب", "خیابان گلها", f.Kala, "کالا " + f.Kala, f.Tedad, f.Mablagh, f.Takhfif, f.Javayez);
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "فروش بازاریاب به تفکیک کالا").PerformClick();
                // The newest Browse_ForoushBazaryab child is the screen the click opened.
                var screen = main.MdiChildren.OfType<Browse_ForoushBazaryab>().Last();
                Application.DoEvents();
                var rows = All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewForoushBazaryab)r.DataBoundItem)
                    .Where(r => r.CodeVisitor == 9171).ToList();
                // One row per goods, 501 then 502.
                Assert.Equal(new[] { 501, 502 }, rows.Select(r => r.CodeKala));
                // 36 units sold this year (the return and last year's line stay out) make 3 packs of 12.
                Assert.Equal(36, rows[0].TedadForoush);
                // BasteForoush is 36 units over 12 per pack, 3 packs.
                Assert.Equal(3, rows[0].BasteForoush);
                // Khales is 480,000 + 240,000 less Takhfif 10,000 and Javayez 2,000, which is
                // 708,000.
                Assert.Equal(720000 - 10000 - 2000, rows[0].Khales);
                // NameSref holds the street's name.
                Assert.Equal("خیابان گلها", rows[0].NameSref);
            }
        }

        [Fact]
        public void VisitorSalesReportListsTheGoodsOfThePeriodWithTheirInvoicesAndTotals()
        {
            // Five lines for visitor 9171 in goods group 60: invoices 81 and 82 in the month asked
            // for, the return 83, and invoice 84 in the month after.
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Date = "1399/02/01", Factor = "81", Kala = 601, Tedad = 4m, Mablagh = 40000m, Return = false },
                    new { Date = "1399/02/05", Factor = "82", Kala = 601, Tedad = 6m, Mablagh = 60000m, Return = false },
                    new { Date = "1399/02/05", Factor = "82", Kala = 602, Tedad = 1m, Mablagh = 7000m, Return = false },
                    new { Date = "1399/02/06", Factor = "83", Kala = 602, Tedad = 1m, Mablagh = 7000m, Return = true },
                    new { Date = "1399/03/01", Factor = "84", Kala = 601, Tedad = 50m, Mablagh = 500000m, Return = false } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryabKala (Tarikh, NumFactor, IsBargasht, CodeVisitor, CodeGorouhKala, NameGorouhKala, CodeKala, NameKala, Tedad, Mablagh) " +
                        "VALUES ({0}, {1}, {2}, 9171, 60, {3}, {4}, {5}, {6}, {7})", f.Date, f.Factor, f.Return, "لبنیات", f.Kala, "کالا " + f.Kala, f.Tedad, f.Mablagh);
            using (var main = Program.Start("admin", "admin"))
            {
                // The timer fills the period dialog once it is visible, since the menu click waits
                // while it is open.
                var fill = new Timer { Interval = 50 };
                fill.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<frmGet_KarkerdKoliBazaryab>().LastOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    // Stopping first keeps the dialog from being filled twice.
                    fill.Stop();
                    Find<Control>(dialog, "txtAzTarikh").Text = "1399/02/01";
                    Find<Control>(dialog, "txtTaTarikh").Text = "1399/02/31";
                    // After Register the report opens as an MDI child of the main window.
                    Find<Button>(dialog, "btnRegister").PerformClick();
                };
                fill.Start();
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گزارش فروش ویزیتور به تفکیک کالا").PerformClick();
                // Disposing here also stops the timer if the dialog never showed.
                fill.Dispose();
                // The newest Browse_ReportSellVisitor child is the report the click opened.
                var report = main.MdiChildren.OfType<Menu__Marketer.Report.ReportSellVisitor.Browse_ReportSellVisitor>().Last();
                Application.DoEvents();
                var grid = All(report).OfType<DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (ClsViewReportSellVisitor)r.DataBoundItem).ToList();
                // The return and the next month's invoice stay out.
                Assert.Equal(new[] { 601, 602 }, rows.Select(r => r.cCode));
                // Goods 601 sums 4 + 6 units over invoices 81 and 82; goods 602 has the one unit
                // of invoice 82.
                Assert.Equal(new[] { 10m, 1m }, rows.Select(r => r.Tedad));
                // CountFactor counts each goods' distinct invoices: two for 601, one for 602.
                Assert.Equal(new[] { 2, 1 }, rows.Select(r => r.CountFactor));
                Assert.Equal("کالا، نام", grid.Columns["cName"].HeaderText);
                // lblSumCountFactor sums CountFactor, 2 + 1 = 3, and the price label sums 40,000 +
                // 60,000 + 7,000 = 107,000, both formatted with N.
                Assert.Equal(3m.ToString("N"), Find<Control>(report, "lblSumCountFactor").Text);
                Assert.Equal(107000m.ToString("N"), Find<Control>(report, "lblSumPredictPriceWorkDayTitle").Text);
            }
        }

        [Fact]
        public void CustomersOfAVisitorListTheInvoicesOfThisYearWithWhatIsLeftOfEachAndOfTheCustomer()
        {
            string today = PersianDate.ToShamsi(DateTime.Today), lastYear = (int.Parse(today.Substring(0, 4)) - 1) + today.Substring(4);
            // Customer 50101 of visitor 9171 has two sales this year, a return and last year's
            // invoice.
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Date = today, Factor = "901", Hesab = 50101L, Return = false, Mablagh = 500000m, Takhfif = 20000m, Maliyat = 45000m, Naghd = 300000m, Chek = 0m },
                    new { Date = today, Factor = "902", Hesab = 50101L, Return = false, Mablagh = 200000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 150000m },
                    new { Date = today, Factor = "903", Hesab = 50101L, Return = true, Mablagh = 90000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 0m },
                    new { Date = lastYear, Factor = "904", Hesab = 50101L, Return = false, Mablagh = 900000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 0m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, NameVisitor, NumFactor, IsBargasht, CodeHesab, OnvanHesab, Mablagh, Takhfif, Maliyat, Naghd, Chek) " +
                        "VALUES ({0}, 9171, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10})", f.Date, "ویزیتور جنوب", f.Factor, f.Return, f.Hesab, "فروشگاه نمونه", f.Mablagh, f.Takhfif, f.Maliyat, f.Naghd, f.Chek);
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "مشتریان بازاریاب").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_MoshtareyanBazaryab>().Last();
                Application.DoEvents();
                var rows = All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewMoshtareyanBazaryab)r.DataBoundItem)
                    .Where(r => r.CodeHesab == 50101).ToList();
                // The return and last year's invoice stay out.
                Assert.Equal(new[] { "901", "902" }, rows.Select(r => r.ShFactor));
                // Invoice 901 leaves 500,000 less 20,000 plus 45,000 less Naghd 300,000 = 225,000;
                // invoice 902 leaves 200,000 less Chek 150,000 = 50,000.
                Assert.Equal(new decimal?[] { 225000, 50000 }, rows.Select(r => r.MandehFactor));
                // MandehMoshtari sums the customer's invoices, 275,000, and repeats it on each
                // row.
                Assert.All(rows, r => Assert.Equal(275000, r.MandehMoshtari));
                // Takhfif 20,000 of Mablagh 500,000 is 4 percent, shown as text.
                Assert.Equal("4", rows[0].DarSadTakhfif);
                // the print preview lists the rows shown
                screen.DoPrint(true);
                // The preview is found as the newest open form holding the PlainReportView.
                var preview = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                var report = preview.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report;
                // The preview is closed before the assertion, so a failure does not leave it open.
                preview.Close();
                // DataTable.Select filters the report's table by account, so only this customer's
                // invoices are compared.
                Assert.Equal(new[] { "901", "902" }, report.Tables.Single().Select("CodeHesab = 50101").Select(r => r["ShFactor"]));
            }
        }

        [Fact]
        public void MarketerCustomersListShowsEachCustomerOfTheVisitorWithWhatIsLeftOfItsInvoices()
        {
            // Two customers of visitor 9281 on street 7: 88101 with two sales and a return, 88102
            // with a sale paid in Naghd.
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Hesab = 88101L, Mablagh = 500000m, Naghd = 200000m, Return = false },
                    new { Hesab = 88101L, Mablagh = 100000m, Naghd = 0m, Return = false },
                    new { Hesab = 88101L, Mablagh = 90000m, Naghd = 0m, Return = true },
                    new { Hesab = 88102L, Mablagh = 70000m, Naghd = 70000m, Return = false } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, IsBargasht, CodeVisitor, NameVisitor, CodeStreet, NameStreet, CodeHesab, OnvanHesab, Mablagh, Naghd) " +
                        "VALUES ({0}, {1}, 9281, {2}, 7, {3}, {4}, {5}, {6}, {7})", "1399/01/10", f.Return, "ویزیتور شمال", "خیابان یاس", f.Hesab, "مشتری " + f.Hesab, f.Mablagh, f.Naghd);
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<Browse_ListMoshtareyanBazaryab>(main, main.mnuMarketer, "لیست مشتریان بازاریاب");
                var grid = All(screen).OfType<NewAmin8DataGridView>().Single();
                // Only visitor 9281's rows are kept, as other tests add customers too.
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewListMoshtareyanBazaryab)r.DataBoundItem).Where(r => r.CodeVisitor == 9281).ToList();
                Assert.Equal(new[] { 88101L, 88102L }, rows.Select(r => r.CodeHesab));
                // the return stays out: 500000 - 200000 + 100000 is left of the first customer, nothing of the second
                Assert.Equal(400000m, rows[0].Mandeh);
                // 88102's 70,000 was paid in Naghd, so nothing is left of it.
                Assert.Equal(0m, rows[1].Mandeh);
                // The row is found through its bound item, so the account's title is read from the
                // ColOnvanHesab cell of that same row.
                Assert.Equal("مشتری 88101", grid.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem == rows[0]).Cells["ColOnvanHesab"].Value);
                Assert.Equal(new[] { "نام ویزیتور", "عنوان حساب" }, new[] { grid.Columns["col_NameVisitor"].HeaderText, grid.Columns["ColOnvanHesab"].HeaderText });
                // the title sums the balances left (the second customer's none) and counts the rows
                Assert.Contains(All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Sum(r => ((clsViewListMoshtareyanBazaryab)r.DataBoundItem).Mandeh).EnTomanSqlToString(),
                    All(screen).OfType<UserControls.NewUCGroupPanel>().Single().Text);
            }
        }

        [Fact]
        public void MarketerCustomersOfAThirdLevelListOnlyThatLevelsCustomersAndSayTheLevelsRank()
        {
            // Two customers of visitor 9282, each at its own third level, 8831 and 8832.
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Hesab = 88201L, Level3 = 8831L }, new { Hesab = 88202L, Level3 = 8832L } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, NameVisitor, CodeHesab, OnvanHesab, IDLevel3, Mablagh) VALUES ('1399/01/10', 9282, 'ویزیتور', {0}, 'مشتری', {1}, 1000)",
                        f.Hesab, f.Level3);
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // Built directly with a third-level list holding only 8831, then opened as a child
                // through main.OpenScreen.
                var screen = new Browse_ListMoshtareyanBazaryab(EnSetrr.Browse, Program.User, "", "", null, null, new List<long> { 8831 });
                main.OpenScreen(screen);
                Application.DoEvents();
                var rows = All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewListMoshtareyanBazaryab)r.DataBoundItem).ToList();
                // Only 88201, the customer at level 8831, is listed.
                Assert.Equal(new[] { 88201L }, rows.Select(r => r.CodeHesab));
                // The title ends with the level's rank, 1.
                Assert.EndsWith(" 1", screen.Text);
            }
        }

        [Fact]
        public void MarketerSummaryListsThisYearsSalesInvoicesWithWhatIsLeftOfEachAndOfItsCustomer()
        {
            // Invoices tagged v75a for customers 750001 and 750002, as AddInvoices lays them out.
            AddInvoices("v75a", 750001);
            using (var main = Program.Start("admin", "admin"))
            {
                // screen is declared outside try so finally can close and dispose it even when an
                // assertion fails.
                Form screen = null;
                try
                {
                    main.Show();
                    main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "خلاصه بازاریاب").PerformClick();
                    screen = main.MdiChildren.OfType<Browse_kholaseBazaryab>().Last();
                    var all = Rows(screen);
                    // Only this test's invoices are kept, as the other summary test adds rows of
                    // the same visitor under another tag.
                    var rows = all.Where(r => r.Factor != null && r.Factor.StartsWith("v75a-")).ToList();
                    // The return and last year's invoice stay out; in the order of the street, then the date and invoice.
                    Assert.Equal(new[] { "v75a-1", "v75a-2", "v75a-3" }, rows.Select(r => r.Factor));
                    // v75a-3 comes last since it is the only one on street 2.
                    var third = rows[2];
                    Assert.Equal(750001, third.Code_kf);
                    // Takhfif 40,000 of Mablagh 400,000 is 10 percent.
                    Assert.Equal(10m, third.DarSadTakhfif);
                    // 400,000 less 40,000 discount, with 36,000 tax, less 100,000 cash, 50,000 cheque and 10,000 voucher.
                    Assert.Equal(236000m, third.MandehFactor);
                    // The customer's other invoice was paid in full by card.
                    Assert.Equal(236000m, third.MandehHesab);
                    // The second row is customer 750002's only invoice: 200,000 less 20,000 =
                    // 180,000.
                    Assert.Equal(180000m, rows[1].MandehHesab);
                    // The totals below the grid sum every row shown.
                    var lab1 = (Label)All(screen).Single(c => c.Name == "lab1");
                    // lab1 sums Foroush over every row shown, formatted with n0.
                    Assert.Equal(all.Sum(r => r.Foroush).ToString("n0"), lab1.Text);
                    // lab9 shows the count of rows.
                    Assert.Equal(all.Count.ToString(), ((Label)All(screen).Single(c => c.Name == "lab9")).Text);
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                }
            }
        }

        [Fact]
        public void MarketerSummaryOfOneAccountAndLevelShowsOnlyThatCustomersInvoicesThere()
        {
            // Invoices tagged v75b for customers 750011 and 750012.
            AddInvoices("v75b", 750011);
            // today's first four characters give the year, so the range built below runs from the
            // first day of this year to today.
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            using (var main = Program.Start("admin", "admin"))
            using (var screen = new Browse_kholaseBazaryab(EnSetrr.Browse, Program.User, today.Substring(0, 4) + "/01/01", today, 750011, "مشتری 750011", 0, "",
                "سطح", "7510", new List<long> { 7510 }, new List<long>(), new List<long>()))
            {
                try
                {
                    // The screen is built directly for account 750011 and level 7510 and opened as
                    // a child of the main window.
                    main.Show();
                    main.OpenScreen(screen);
                    var rows = Rows(screen);
                    // v75b-2 belongs to 750012 at level 7511, v75b-R is a return and v75b-Y is
                    // last year's, so only v75b-1 and v75b-3 remain.
                    Assert.Equal(new[] { "v75b-1", "v75b-3" }, rows.Select(r => r.Factor));
                    // The group panel shows the account's code and name joined by a dash.
                    Assert.Contains("750011 - مشتری 750011", All(screen).Single(c => c.Name == "newAmin8GroupPanel1").Text);
                }
                finally
                {
                    // The using disposes the screen after this Close.
                    screen.Close();
                }
            }
        }

        // The marketers' performance.
        [Fact]
        public void MarketerPerformanceNetsEachMarketersSalesAgainstReturnsAndDiscountsOfThePeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The table is emptied first, since other tests leave rows in ForoushBazaryab and
                // the totals asserted below are exact.
                db.ExecuteCommand("DELETE FROM [dbo].[ForoushBazaryab]");
                // Visitor 8 has invoices 1 and 2 and return 3; visitor 5 has invoice 4, invoice 5
                // one month later, and invoice 6, whose only goods line is 7582.
                db.ExecuteCommand("INSERT INTO [dbo].[ForoushBazaryab] ([Tarikh], [CodeVisitor], [NameVisitor], [NumFactor], [IsBargasht], [Tedad], [Mablagh], [Takhfif]) VALUES " +
                    "('1405/03/01', 8, {0}, '1', 0, 10, 1000000, 50000), ('1405/03/02', 8, {0}, '2', 0, 6, 400000, 0), ('1405/03/03', 8, {0}, '3', 1, 2, 200000, 10000), " +
                    "('1405/03/02', 5, {1}, '4', 0, 4, 300000, 30000), ('1405/04/01', 5, {1}, '5', 0, 99, 999999, 0), ('1405/03/02', 5, {1}, '6', 0, 1, 999, 0)", "رضایی", "کریمی");
                // the goods ticked in the dialog (7581 alone) leave out invoice 6, whose goods item is not one of them
                db.ExecuteCommand("DELETE FROM [dbo].[ForoushBazaryabKala]; DELETE FROM [dbo].[Kala] WHERE [idKala] IN (7581, 7582); INSERT INTO [dbo].[Kala] ([idKala]) VALUES (7581), (7582)");
                // ForoushBazaryabKala ties invoices to goods; invoice 5 has no goods line at all.
                db.ExecuteCommand("INSERT INTO [dbo].[ForoushBazaryabKala] ([NumFactor], [IsBargasht], [CodeKala]) VALUES ('1', 0, 7581), ('2', 0, 7581), ('3', 1, 7581), ('4', 0, 7581), ('6', 0, 7582)");
            }
            // The main window is built directly, with no login through Program.Start.
            using (var main = new frmMainDefualt())
            {
                string refused = null, chosen = null;
                // The handler runs when the period dialog shows; it fills it, tries a bad date,
                // picks goods and registers.
                var fill = WhenShown<frmGet_KarkerdKoliBazaryab>(dialog =>
                {
                    Field<Control>(dialog, "txtAzTarikh").Text = "1405/03/01";
                    // A month of 13 is not a valid date, so Register shows a message and the
                    // dialog stays open.
                    Field<Control>(dialog, "txtTaTarikh").Text = "1405/13/31";
                    // a date the dialog refuses: it stays open
                    var box = WhenShown<Form>(message => { refused = message.Controls.Count.ToString(); message.Close(); });
                    Field<Button>(dialog, "btnRegister").PerformClick();
                    // Disposed before the real register, so later forms are not closed by it.
                    box.Dispose();
                    Field<Control>(dialog, "txtTaTarikh").Text = "1405/03/31";
                    // The goods chooser is matched by its title; items read as the code followed
                    // by a dash, and only 7581 is ticked while 7582 must still be offered.
                    using (WhenShown(f => f.Text == "مینودر", goods =>
                    {
                        var items = Find<CheckedListBox>(goods, "lstItems");
                        items.SetItemChecked(items.Items.IndexOf("7581 - "), true);
                        Assert.Contains("7582 - ", items.Items.Cast<string>());
                        ((Button)goods.AcceptButton).PerformClick();
                    }))
                        Field<Button>(dialog, "btnChoose").PerformClick();
                    // labNoeAmaliat shows the chosen goods code, 7581.
                    chosen = Field<Control>(dialog, "labNoeAmaliat").Text;
                    Field<Button>(dialog, "btnRegister").PerformClick();
                });
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارکرد کلی بازاریاب").PerformClick();
                // The dialog has been handled by the time the click returns, so its handler is
                // disposed.
                fill.Dispose();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseKarkerdKoliBazaryab>().Last();
                // The grid's DataSource is the ViewKarkerdKoliBazaryab itself, enumerated as its
                // rows.
                var rows = (ViewKarkerdKoliBazaryab)Field<DataGridView>(screen, "dataGridView1").DataSource;
                // Visitors are listed by code, 5 then 8.
                Assert.Equal(new[] { 5, 8 }, rows.Select(r => r.Code_Visitor));
                // Visitor 5 nets 300,000 less 30,000 = 270,000, since invoice 5 is outside the
                // period and invoice 6 has no 7581 line; visitor 8 nets 950,000 + 400,000 less the
                // return's 190,000 = 1,160,000.
                Assert.Equal(new[] { 270000m, 1160000m }, rows.Select(r => r.KhalesMablagForosh));
                // The label sums both nets, 1,430,000, with thousands separators.
                Assert.Equal("1,430,000", Field<Control>(screen, "labKhalesForosh").Text);
                // Three sales invoices count, 1, 2 and 4; the return does not.
                Assert.Equal("3", Field<Control>(screen, "labSumFactor").Text);
                Assert.Equal("7581", chosen);
                Assert.NotNull(refused);
            }
        }

        [Fact]
        public void MarketerPerformanceKeepsToThePickedLevelAccountAndGoodsGroupAndAnOpenInvoiceBoundIsTheLargestNumber()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The table is emptied so only the four rows below are read.
                db.ExecuteCommand("DELETE FROM [dbo].[ForoushBazaryab]");
                // At level 701 there is invoice 7701, a sale of 1,000 to account 3301, its return
                // of 200, and 7703, a sale of 70 to 3302; invoice 7702 is at level 702.
                db.ExecuteCommand("INSERT INTO [dbo].[ForoushBazaryab] ([Tarikh], [IDLevel1], [CodeVisitor], [NameVisitor], [NumFactor], [CodeHesab], [IsBargasht], [Tedad], [Mablagh], [Takhfif]) VALUES " +
                    "('1405/03/01', 701, 8, 'a', '7701', 3301, 0, 1, 1000, 0), ('1405/03/01', 702, 8, 'a', '7702', 3301, 0, 1, 500, 0), ('1405/03/02', 701, 8, 'a', '7701', 3301, 1, 1, 200, 0), " +
                    "('1405/03/03', 701, 8, 'a', '7703', 3302, 0, 1, 70, 0)");
                // Only 7701's sale has a goods line, in group 7741.
                db.ExecuteCommand("INSERT INTO [dbo].[ForoushBazaryabKala] ([Tarikh], [NumFactor], [IsBargasht], [CodeGorouhKala]) VALUES ('1405/03/01', '7701', 0, 7741)");
            }
            // select calls the report query directly with the period, an account and a goods
            // group, where 0 leaves either unfiltered, no goods codes and level 701.
            System.Func<long, int, ViewKarkerdKoliBazaryab> select = (hesab, group) => Facade.Method.F_BargashtForosh.F_BargashtForoshReports.SelectFormKarkerdKoli("1405/03/01",
                "1405/03/31", "", hesab, group, new System.Collections.Generic.List<decimal>(), new ViewLevelAfloat { IDLevelAfloat = 701 }, null, null, null);
            var view = select(3301, 0);
            // Account 3301 at level 701: 1,000 less the 200 return = 800; 7702 is at level 702 and
            // stays out.
            Assert.Equal(800m, view.Single().KhalesMablagForosh);
            // SumFaktor counts one sales invoice, 7701.
            Assert.Equal(1, view.SumFaktor);
            // Group 7741 keeps only 7701's sale, 1,000; the return has no goods line in that
            // group.
            Assert.Equal(1000m, select(0, 7741).Single().KhalesMablagForosh);
            // With no account or group: 1,000 - 200 + 70 = 870.
            Assert.Equal(870m, select(0, 0).Single().KhalesMablagForosh);
            // The trailing true asks for the returns alone.
            var kind = Facade.Method.F_BargashtForosh.F_BargashtForoshReports.SelectFormKarkerdKoli("1405/03/01", "1405/03/31", "", 0, 0, new System.Collections.Generic.List<decimal>(),
                new ViewLevelAfloat { IDLevelAfloat = 701 }, null, null, null, true);   // the returns alone
            // The 200 return shows as a negative net.
            Assert.Equal(-200m, kind.Single().KhalesMablagForosh);
            // ToInt maps a number larger than an int to int.MaxValue, the value an open invoice
            // bound takes.
            Assert.Equal(int.MaxValue, Utilities.ClsNumber.ToInt("9999999999"));
        }

        [Fact]
        public void MarketerNetPerformanceListsTheGoodsWithTheirNetTotalsOnceShown()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The view's table is emptied so only the two goods below are listed.
                db.ExecuteCommand("DELETE FROM [dbo].[VewKhalesKarkerdBazryab]");
                db.ExecuteCommand("INSERT INTO [dbo].[VewKhalesKarkerdBazryab] ([code_cala], [name], [KhalesTedadForosh], [KhalesBasteForosh], [SumMablagForosh], [KhalesMablagForosh]) VALUES " +
                    "(21, {0}, 12, 1, 500000, 450000), (22, {1}, 3.5, 0, 90000, 80000)", "چای", "قند");
            }
            using (var main = new frmMainDefualt())
            {
                // The handler fills the period dialog and registers, letting the menu click go on
                // to open the report.
                var fill = WhenShown<frmGet_KarkerdKoliBazaryab>(dialog =>
                {
                    Field<Control>(dialog, "txtAzTarikh").Text = "1405/01/01";
                    Field<Control>(dialog, "txtTaTarikh").Text = "1405/06/31";
                    Field<Button>(dialog, "btnRegister").PerformClick();
                });
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "خلاصه عملکرد بازاریاب").PerformClick();
                fill.Dispose();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseKhalesKarkerdBazaryab>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // Rows are read through IGMainTable.GetValue by column name, in code order 21 then
                // 22.
                Assert.Equal(new object[] { 21, 22 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((Utilities.IGMainTable)r.DataBoundItem).GetValue("code_cala")));
                Assert.Equal("خالص مبلغ فروش", grid.Columns["KhalesMablagForosh"].HeaderText);
                // The Select column is hidden on this report.
                Assert.False(grid.Columns["Select"].Visible);
                // 450,000 + 80,000 = 530,000, with thousands separators.
                Assert.Equal("530,000", Field<Control>(screen, "labKhalesForosh").Text);
                // 12 + 3.5 units = 15.5.
                Assert.Equal("15.5", Field<Control>(screen, "labJamTedad").Text);
            }
        }

        // The goods exit slips.
        [Fact]
        public void GoodsExitSlipReportSumsThePacksAndCountsOfTheSlipsLinesPerGoodsGroupAndPerVisitor()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Report 71 covers invoices 9501 and 9502 and report 72 invoice 9501, all on the
                // same day with TitleAb set.
                foreach (var r in new[] { new { Report = 71, Factor = "0000009501", Title = 1 }, new { Report = 71, Factor = "0000009502", Title = 2 }, new { Report = 72, Factor = "0000009501", Title = 1 } })
                    db.ExecuteCommand("INSERT INTO ViewReportBargKhorojKala (ReportID, PersonalCode, FactorCode, FactorDate, CodeTitleA, TitleAb) VALUES ({0}, 0, {1}, '1399/05/01', {2}, 'مسیر')",
                        r.Report, r.Factor, r.Title);
                // Only invoice 9501 has a ViewFactorAmaliat row, with Price_Factor 250,000.
                db.ExecuteCommand("INSERT INTO ViewFactorAmaliat (R_F, yearkotaz, sh_F, kts, N_P, Hs_C, Price_Factor) VALUES (95001, 1399, '0000009501', 0, 0, 0, 250000)");
                // Lines of report 71: goods group 10 for visitor 601 twice, 2 and 3 packs or 24
                // and 36 units, and group 11 for visitor 602, 5 and 5; the line of report 99
                // belongs to no saved slip.
                foreach (var l in new[] { new { Report = 71, Group = 10L, Visitor = 601L, Beste = 2m, Count = 24.0 }, new { Report = 71, Group = 10L, Visitor = 601L, Beste = 3m, Count = 36.0 },
                    new { Report = 71, Group = 11L, Visitor = 602L, Beste = 5m, Count = 5.0 }, new { Report = 99, Group = 10L, Visitor = 601L, Beste = 7m, Count = 7.0 } })
                    db.ExecuteCommand("INSERT INTO ViewReportBargKhorojFactor (ReportBargKhorojKalaID, ReportBargKhorojKhadamatID, FactorVisitorCode, FactorVisitorName, StuffGroupID, StuffGroupCode, StuffGroupName, BesteCount, Count1) " +
                        "VALUES ({0}, {0}, {1}, {2}, {3}, {3}, {4}, {5}, {6})", l.Report, l.Visitor, "ویزیتور " + l.Visitor, l.Group, "گروه " + l.Group, l.Beste, l.Count);
                // the lines of goods group 10 (visitor 601) are invoice 9501's, the line of group 11 (visitor 602) invoice 9502's
                db.ExecuteCommand("INSERT INTO F_Factor_Header (Factor_Header_Id, Factor_Code, Factor_Date, Factor_Hesab, Factor_Price) VALUES (9501, '0000009501', '1399/05/01', 0, 250000), (9502, '0000009502', '1399/05/01', 0, 80000)");
                // Every line of report 71 is first pointed at 9501, then the next update moves the
                // group 11 line to 9502; in the other order the first update would undo the
                // second.
                db.ExecuteCommand("UPDATE ViewReportBargKhorojFactor SET FactorHeaderID = 9501 WHERE ReportBargKhorojKalaID = 71");
                db.ExecuteCommand("UPDATE ViewReportBargKhorojFactor SET FactorHeaderID = 9502 WHERE ReportBargKhorojKalaID = 71 AND StuffGroupCode = 11");
            }
            using (var main = Program.Start("admin", "admin"))
            {
                // shown keeps the dialog so its DtSelected can be read after the menu click
                // returns.
                Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala shown = null;
                var fill = new Timer { Interval = 50 };
                fill.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala>().LastOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    fill.Stop();
                    shown = dialog;
                    ((RadioButton)All(dialog).Single(c => c.Name == "RBtnReportID")).Checked = true;
                    All(dialog).Single(c => c.Name == "laNameHesab").Text = "تمام حساب ها";
                    // a number no report has: nothing is read and the dialog stays
                    All(dialog).Single(c => c.Name == "TxtReportID").Text = "79";
                    ((Button)All(dialog).Single(c => c.Name == "btnOK")).PerformClick();
                    // The refused lookup leaves DtSelected null.
                    Assert.Null(dialog.DtSelected);
                    All(dialog).Single(c => c.Name == "TxtReportID").Text = "71";
                    ((Button)All(dialog).Single(c => c.Name == "btnOK")).PerformClick();
                };
                fill.Start();
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گزارش برگ خروج کالا").PerformClick();
                fill.Dispose();
                // DtSelected holds the rows the dialog read for report 71.
                var rows = shown.DtSelected.Rows.Cast<System.Data.DataRow>().ToList();
                // Both invoices of report 71, in invoice order.
                Assert.Equal(new[] { "0000009501", "0000009502" }, rows.Select(r => (string)r["FactorCode"]));
                // Jam is 9501's Price_Factor; 9502 has no ViewFactorAmaliat row and gets 0.
                Assert.Equal(new[] { 250000m, 0m }, rows.Select(r => (decimal)r["Jam"]));
                // TitleExpLevelAfloat is the slips' TitleAb followed by a space.
                Assert.Equal("مسیر ", shown.TitleExpLevelAfloat);
                // the report of the saved slips' lines (the line of a report never saved stays out)
                var report = main.MdiChildren.OfType<Menu__Marketer.Report.ReportBargKhoroj.Frm_ReportBargKhorojKala>().Last();
                // DoEvents lets the report fill its grids before they are read.
                Application.DoEvents();
                var kala = ((NewAmin8DataGridView)Field<object>(report, "dGView_Kala")).List.Cast<DataBaseControlers.Class.F_Factor.View.clsViewReportBargKhorojFactor_Kala>().ToList();
                Assert.Equal(new[] { 10L, 11L }, kala.Select(k => k.StuffGroupCode));
                // Group 10 sums 2 + 3 packs and 24 + 36 units; group 11 has its 5 packs and 5
                // units.
                Assert.Equal(new[] { 5m, 5m }, kala.Select(k => k.SumBeste));
                Assert.Equal(new[] { 60.0, 5.0 }, kala.Select(k => k.SumTedad));
                var hesab = ((NewAmin8DataGridView)Field<object>(report, "DGView_Hesab")).List.Cast<DataBaseControlers.Class.F_Factor.View.clsViewReportBargKhorojFactor_Hesab>().ToList();
                // The second grid has one row per visitor, 601 then 602.
                Assert.Equal(new[] { 601L, 602L }, hesab.Select(h => h.FactorVisitorCode));
                // The pack total is 5 + 5.
                Assert.Equal("10", ((Control)Field<object>(report, "LabSumBesteKala")).Text);
                // F2 on the second row of either grid opens the invoice of that row's line, 0000009502
                foreach (var name in new[] { "dGView_Kala", "DGView_Hesab" })
                {
                    var grid = (DataGridView)Field<object>(report, name);
                    // The grid gets focus so the report's F2 handling works on this grid.
                    grid.Focus();
                    // CurrentCell must be a visible cell; the selection is then narrowed to row 1,
                    // the group 11 or visitor 602 line.
                    grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    string opened = null;
                    using (WhenShown(f => f.Text.StartsWith("فاکتور"), f => { opened = f.Text; f.Close(); }))
                        typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(report, new object[] { new KeyEventArgs(Keys.F2) });
                    Assert.Equal("فاکتور 0000009502", opened);
                }
            }
        }

        [Fact]
        public void GoodsExitSlipReportOfAWarehouseCountsALineOnceThoughItsInvoiceHasTwoLinesLeavingThatWarehouse()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // One line of report 74 on invoice 9701: 4 packs and 8 units of group 13 for
                // visitor 604.
                db.ExecuteCommand("INSERT INTO ViewReportBargKhorojFactor (ReportBargKhorojKalaID, ReportBargKhorojKhadamatID, FactorHeaderID, FactorVisitorCode, FactorVisitorName, StuffGroupID, StuffGroupCode, StuffGroupName, BesteCount, Count1) " +
                    "VALUES (74, 74, 9701, 604, {0}, 13, 13, {1}, 4, 8)", "ویزیتور 604", "گروه 13");
                // Two Amaliat rows of invoice 9701, both leaving warehouse 5, so a join through
                // them could match the line twice.
                db.ExecuteCommand("INSERT INTO F_Factor__Amaliat (Factor_Amaliat_ID, Factor_Header_Id) VALUES (97011, 9701), (97012, 9701)");
                db.ExecuteCommand("INSERT INTO Warhouse (Factor_Amaliat_ID, WarhouseCode) VALUES (97011, 5), (97012, 5)");
            }
            try
            {
                using (var main = Program.Start("admin", "admin"))
                {
                    main.Show();
                    // Built directly for report 74 and warehouse 5, as a child of the main window.
                    var report = new Menu__Marketer.Report.ReportBargKhoroj.Frm_ReportBargKhorojKala(EnSetrr.Browse, Program.User, new List<int> { 74 }, "", "",
                        new List<ViewFactorAmaliat>(), 5, "انبار 5", 0, "", new List<long>(), new List<long>(), new List<long>()) { MdiParent = main };
                    report.Show();
                    Application.DoEvents();
                    var kala = ((NewAmin8DataGridView)Field<object>(report, "dGView_Kala")).List.Cast<DataBaseControlers.Class.F_Factor.View.clsViewReportBargKhorojFactor_Kala>().ToList();
                    Assert.Equal(new[] { 13L }, kala.Select(k => k.StuffGroupCode));
                    // The line counts once: 4 packs and 8 units rather than 8 and 16.
                    Assert.Equal(new[] { 4m }, kala.Select(k => k.SumBeste));
                    Assert.Equal(new[] { 8.0 }, kala.Select(k => k.SumTedad));
                }
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Cleanup removes the line, the warehouse rows and the Amaliat rows this test
                    // added, so other tests do not meet them.
                    db.ExecuteCommand("DELETE FROM ViewReportBargKhorojFactor WHERE ReportBargKhorojKalaID = 74");
                    db.ExecuteCommand("DELETE FROM Warhouse WHERE Factor_Amaliat_ID IN (97011, 97012)");
                    db.ExecuteCommand("DELETE FROM F_Factor__Amaliat WHERE Factor_Header_Id = 9701");
                }
            }
        }

        [Fact]
        public void GoodsExitSlipDialogByInvoiceReadsItsSlipsOfTheDaysAndAddsTheInvoiceWithItsTotalAndRefusesAnUnknownInvoice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Slip 61 this year and slip 62 the year before, both for invoice 9601.
                foreach (var r in new[] { new { Report = 61, Date = "1399/05/01" }, new { Report = 62, Date = "1398/05/01" } })
                    db.ExecuteCommand("INSERT INTO ViewReportBargKhorojKala (ReportID, PersonalCode, FactorCode, FactorDate, CodeTitleA, TitleAb) VALUES ({0}, 0, '0000009601', {1}, 3, 'مسیر')", r.Report, r.Date);
                // Invoice 9601 has Price_Factor 180,000 and a date inside the range typed below.
                db.ExecuteCommand("INSERT INTO ViewFactorAmaliat (R_F, yearkotaz, sh_F, Date_Factor, kts, N_P, Hs_C, Price_Factor) VALUES (96001, 1399, '0000009601', '1399/05/01', 0, 0, 0, 180000)");
            }
            using (var main = Program.Start("admin", "admin"))
            {
                Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala shown = null;
                var fill = new Timer { Interval = 50 };
                fill.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala>().LastOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    fill.Stop();
                    shown = dialog;
                    All(dialog).Single(c => c.Name == "laNameHesab").Text = "تمام حساب ها";
                    // Both dates are typed as eight digits without slashes and cover this year
                    // only.
                    All(dialog).Single(c => c.Name == "txtAzTarikh").Text = "13990101";
                    All(dialog).Single(c => c.Name == "txtTaTarikh").Text = "13991229";
                    // an invoice no one wrote: refused, nothing read
                    All(dialog).Single(c => c.Name == "TxtFactor").Text = "9999";
                    ((Button)All(dialog).Single(c => c.Name == "btnOK")).PerformClick();
                    // The refused invoice leaves DtSelected null.
                    Assert.Null(dialog.DtSelected);
                    All(dialog).Single(c => c.Name == "TxtFactor").Text = "9601";
                    ((Button)All(dialog).Single(c => c.Name == "btnOK")).PerformClick();
                };
                fill.Start();
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گزارش برگ خروج کالا").PerformClick();
                fill.Dispose();
                // the slip of last year stays out; the invoice joins as its own row with its total, first under the sort
                var rows = shown.DtSelected.DefaultView.Cast<System.Data.DataRowView>().ToList();
                Assert.Equal(new[] { 0, 3 }, rows.Select(r => (int)r["CodeTitleA"]));
                Assert.Equal(new[] { "0000009601", "0000009601" }, rows.Select(r => (string)r["FactorCode"]));
                // The invoice row carries its Price_Factor as Jam.
                Assert.Equal(180000m, (decimal)rows[0]["Jam"]);
                // The other row is slip 61; slip 62 lies outside the dates.
                Assert.Equal(61, (int)rows[1]["ReportID"]);
            }
        }

        // The web shop's record info dialog.
        [Fact]
        public void WebShopRecordInfoShowsTheSentRecordAndHighlightsTheFieldCopiedLast()
        {
            // frmShowInfo is built directly with the record's values, with no database behind it.
            using (var info = new frmShowInfo(EnSetrr.Show, null, 125.50m, 1, "میز چوبی", "R-77", "14030105", "10:30", 3))
            {
                info.Show();
                // The decimal 125.50 keeps both decimals when shown.
                Assert.Equal("125.50", Find<Control>(info, "LabCode").Text);
                Assert.Equal("R-77", Find<Control>(info, "LabRecordID").Text);
                Assert.Equal("میز چوبی", info.labName.Text);

                var copyCode = Find<Button>(info, "BtnCopyCode");
                var copyRecord = Find<Button>(info, "BtnCopyRecordID");
                // The copy uses the clipboard, which can throw on a display without one; the
                // exception is ignored so the highlight check still runs.
                try { copyRecord.PerformClick(); } catch (System.Exception) { /* no clipboard on this display */ }
                // The button last used turns LightBlue while the other stays White.
                Assert.Equal(System.Drawing.Color.LightBlue, copyRecord.BackColor);
                Assert.Equal(System.Drawing.Color.White, copyCode.BackColor);

                Find<Button>(info, "btnOK").PerformClick();
                // btnOK closes the dialog with DialogResult.OK.
                Assert.Equal(DialogResult.OK, info.DialogResult);
            }
        }
    }
}
