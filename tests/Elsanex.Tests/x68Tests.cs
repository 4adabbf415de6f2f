using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The goods images export: its dialog opened from the warehouse menu, the images written on OK.</summary>
    [Collection("Database")]
    public class x68Tests
    {
        public x68Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        /// <summary>Opens the dialog from the menu, types the group code and folder and presses OK; a message box is closed
        /// and its text handed back (null: none).</summary>
        static string ExportThroughMenu(string codeGorouh, string folder)
        {
            string refused = null;
            var main = Program.Start("admin", "admin");
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box != null) { refused = System.Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)) ?? ""; box.Close(); }
            };
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "خروجی تصاویر کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmExportImages>().Single();
                Field<Amin8TextBox>(screen, "txtCodeGorouhKala").Text = codeGorouh;
                screen.path = folder;
                timer.Start();
                Field<Button>(screen, "btnOK").PerformClick();
                Application.DoEvents();
                return refused;
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ExportWritesThePicturesOfTheGroupsGoodsAndOfItsSubGroups()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "x68." + System.Guid.NewGuid().ToString("N"))).FullName;
            using (var db = new LinqDataBaseDataContext())
            {
                db.GorouheKalas.InsertAllOnSubmit(new[] { new GorouheKala { idGorouheKala = 68100001, NameGorouheKala = "نوشت افزار" },
                    new GorouheKala { idGorouheKala = 68100002, NameGorouheKala = "مداد", ParentId = 68100001 },
                    new GorouheKala { idGorouheKala = 68100003, NameGorouheKala = "کاغذ" } });
                db.Kalas.InsertAllOnSubmit(new[] {
                    new Kala { idKala = 68101, NameKala = "دفتر", CodeGorouh = 68100001, Pic = new byte[] { 1, 2, 3 } },
                    new Kala { idKala = 68102, NameKala = "مداد سیاه", CodeGorouh = 68100002, Pic = new byte[] { 4, 5 } },
                    new Kala { idKala = 68103, NameKala = "کاغذ آ4", CodeGorouh = 68100003, Pic = new byte[] { 6 } },
                    new Kala { idKala = 68104, NameKala = "پاک کن", CodeGorouh = 68100001 } });
                db.SubmitChanges();
            }
            try
            {
                Assert.Null(ExportThroughMenu("68100001", folder));
                Assert.Equal(new[] { "68101.jpg", "68102.jpg" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(folder, "68101.jpg")));
                Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(folder, "68102.jpg")));
            }
            finally
            {
                Directory.Delete(folder, true);
                using (var db = new LinqDataBaseDataContext())
                {
                    db.Kalas.DeleteAllOnSubmit(db.Kalas.Where(k => k.idKala >= 68101 && k.idKala <= 68104));
                    db.GorouheKalas.DeleteAllOnSubmit(db.GorouheKalas.Where(g => g.idGorouheKala >= 68100001 && g.idGorouheKala <= 68100003));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void AnEmptyGroupCodeIsRefusedAndNothingIsWritten()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "x68." + System.Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                Assert.Contains("کد گروه کالا را وارد کنید", ExportThroughMenu("", folder));
                Assert.Empty(Directory.GetFiles(folder));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
