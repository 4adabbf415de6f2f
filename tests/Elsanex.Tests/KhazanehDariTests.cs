using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elsanex.Menu__khzaneDari.ChekDaryafti;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The treasury menu: cheque screens opened from the main window, on a fresh database.</summary>
    [Collection("Database")]
    public class KhazanehDariTests : IDisposable
    {
        readonly frmMainDefualt main;

        public KhazanehDariTests(DatabaseFixture database)
        {
            main = Program.Start("admin", "admin");
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>Opens the screen of a treasury menu item inside the main window.</summary>
        T Open<T>(string caption) where T : Form
        {
            var item = main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption);
            item.PerformClick();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        /// <summary>Runs an action, answering each message box it shows; gives the messages' texts.</summary>
        static List<string> AnsweringMessages(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        [Fact]
        public void ReceivedChequeAcceptsASayadCodeWhoseCheckDigitFits()
        {
            var screen = Open<frmTahvitChekDaryafti>("ویرایش و تحویل چک دریافتی");
            screen.SayadCode = "1111111111111118";
            var messages = AnsweringMessages(() => Field<UserControls.UCButton>(screen, "btnSapt").PerformClick());
            Assert.Empty(messages);
            Assert.Equal(DialogResult.OK, screen.DialogResult);
        }

        [Fact]
        public void ReceivedChequeRefusesASayadCodeOfWrongLengthOrCheckDigit()
        {
            foreach (var code in new[] { "123", "1111111111111111", "11111111111111a8" })
            {
                var screen = Open<frmTahvitChekDaryafti>("ویرایش و تحویل چک دریافتی");
                screen.SayadCode = code;
                var messages = AnsweringMessages(() => Field<UserControls.UCButton>(screen, "btnSapt").PerformClick());
                Assert.Single(messages);
                Assert.NotEqual(DialogResult.OK, screen.DialogResult);
                Assert.Equal("", screen.SayadCode);
                screen.Close();
            }
        }
    }
}
