using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Cheque print templates: the template dialog and the designer, opened from the main window's menu on a fresh database.</summary>
    [Collection("Database")]
    public class f3Tests
    {
        public f3Tests(DatabaseFixture database)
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

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void ChequeTemplateDialogRefusesATemplateWithoutBankAndSavesAFullOne()
        {
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmCHAP_CH>(main, "قالب چاپ چک");
                Field<Amin8TextBox>(screen, "txtWidth").Text = "731";
                Field<Amin8TextBox>(screen, "txtHeight").Text = "317";
                Field<PictureBox>(screen, "picBoxCheck").Image = new Bitmap(40, 20);
                bool refused = false;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != screen && f != main);
                    if (box == null)
                        return;
                    timer.Stop();
                    refused = true;
                    box.Close();
                };
                using (timer)
                {
                    timer.Start();
                    Call(screen, "btnRegister_Click", null, System.EventArgs.Empty);
                }
                Assert.True(refused);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GetTable<TblTemplate>().Any(t => t.Width == 731));

                Field<Amin8TextBox>(screen, "txtBankName").Text = "بانک آزمون f3";
                Call(screen, "btnRegister_Click", null, System.EventArgs.Empty);
                Assert.True(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<TblTemplate>().Single(t => t.Width == 731);
                    Assert.Equal("بانک آزمون f3", saved.BankName);
                    Assert.Equal(317, saved.Height);
                    Assert.True(saved.ImageFile.Length > 0);
                }
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void DesignButtonOpensTheDesignerOnTheChosenTemplatesPictureAndSize()
        {
            byte[] picture;
            using (var ms = new System.IO.MemoryStream())
            {
                new Bitmap(30, 10).Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                picture = ms.ToArray();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<TblTemplate>().InsertOnSubmit(new TblTemplate { BankName = "بانک طرح f3", Width = 254, Height = 127, ImageFile = new System.Data.Linq.Binary(picture) });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                var list = OpenFromMenu<Browse_Vosol_Check>(main, "الگوهای چاپ چک");
                var grid = Field<Amin8DataGridView>(list, "tblChkTemplateDataGridView");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BankName"].Value == "بانک طرح f3").Cells[0];
                Call(list, "DoDesign");
                var designer = main.MdiChildren.OfType<FrmVosolTextBox>().Single();
                var surface = Field<Panel>(designer, "pnlSurface");
                Assert.Contains("بانک طرح f3", designer.Text);
                Assert.Equal(new Size(960, 480), surface.Size);
                Assert.NotNull(surface.BackgroundImage);
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }
    }
}
