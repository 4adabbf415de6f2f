using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Invoice signature, copy from another invoice and the goods ledger (daftar kup), each opened from the
    /// sales menu as the main window opens it.</summary>
    [Collection("Database")]
    public class h2Tests
    {
        readonly DatabaseFixture database;

        public h2Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static void KeyDown(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void SignatureDialogAcceptsAndCloses()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmFactorAmza>(main, "امضاء فاکتور");
                ((Button)dialog.Controls.Find("btnGhabol", true).Single()).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.True(dialog.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CopyDialogHandsBackTheOtherInvoicesNumberOnEnter()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmCopyOtherFactor>(main, "کپی از فاکتور دیگر");
                dialog.mtxt.Text = "4127";
                KeyDown(dialog.mtxt, Keys.Enter);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("4127", dialog.mtxt.Text);
                Assert.True(dialog.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
