using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

// The screens share one main window (Global.gMainForm), so tests that open windows run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elsanex.Tests
{
    public class UserControlsTextBoxTests
    {
        [Fact]
        public void WholeNumberBoxKeepsDigitsAndTurnsPersianDigitsLatin()
        {
            using (var box = new Amin8TextBox { TextType = Amin8TextBox.txType.Justint })
            {
                box.Text = "۱۲a3.4";
                Assert.Equal("1234", box.Text);
                Assert.Equal(1234, box.IntV);
            }
        }

        [Fact]
        public void MoneyBoxShowsThousandsAndGivesTheBareNumber()
        {
            using (var box = new Amin8TextBox { TextType = Amin8TextBox.txType.Money })
            {
                box.Text = "-1234567.5";
                Assert.Equal("-1,234,567.5", box.Text);
                Assert.Equal("-1234567.5", box.TextOut);
                Assert.Equal(-1234567.5M, box.DecimalValue);
                box.Text = "";
                Assert.Null(box.Value);
            }
        }

        [Fact]
        public void MaskPutsItsOwnCharactersBetweenTheDigits()
        {
            using (var box = new Amin8TextBox { Mask = "00:00:00" })
            {
                box.Text = "123456789";
                Assert.Equal("12:34:56", box.Text);
            }
        }
    }

    public class UserControlsBindingListTests
    {
        private class Row
        {
            public string Name { get; set; }
            public decimal Amount { get; set; }
        }

        private static Amin8BindingList<Row> Rows()
        {
            return new Amin8BindingList<Row>(new[]
            {
                new Row { Name = "b", Amount = 20 },
                new Row { Name = "a", Amount = 5 },
                new Row { Name = "c", Amount = 0 },
            });
        }

        [Fact]
        public void GridSortByColumnReordersAndResetsTheBinding()
        {
            var list = Rows();
            var changes = new List<ListChangedType>();
            list.ListChanged += (s, e) => changes.Add(e.ListChangedType);
            IBindingList bindingList = list;
            bindingList.ApplySort(TypeDescriptor.GetProperties(typeof(Row))["Amount"], ListSortDirection.Descending);
            Assert.Equal(new[] { "b", "a", "c" }, list.Select(r => r.Name));
            Assert.True(bindingList.IsSorted);
            Assert.Equal(new[] { ListChangedType.Reset }, changes.ToArray());
            list.Sort(r => r.Name, null);
            Assert.Equal(new[] { "a", "b", "c" }, list.Select(r => r.Name));
        }

        [Fact]
        public void FilterHidesRowsUntilRemovedAndKeepsRowsAddedMeanwhile()
        {
            var list = Rows();
            list.Filter(r => r.Amount != 0M);
            Assert.Equal(25M, list.Sum(r => r.Amount));
            Assert.Equal(2, list.Count);
            list.Add(new Row { Name = "d", Amount = 1 });
            list.RemoveFilter();
            Assert.Equal(new[] { "b", "a", "c", "d" }, list.Select(r => r.Name));
        }
    }

    public class UserControlsFormTests
    {
        private class Screen : Amin8Form
        {
            public int Printed;

            protected override void DoSetHotkeyParams()
            {
                AddHotkeyParams("چاپ", Keys.F2, () => Printed++);
            }

            public bool Press(Keys key)
            {
                Message msg = new Message();
                if (ProcessCmdKey(ref msg, key))
                    return true;
                var e = new KeyEventArgs(key);
                OnKeyDown(e);
                return e.Handled;
            }
        }

        [Fact]
        public void ScreenOpensInsideTheMainWindowRunsItsKeysAndClosesOnEscape()
        {
            var main = Global.gMainForm = new frmMainDefualt();
            try
            {
                var screen = new Screen();
                screen.Show();
                Assert.Same(main, screen.MdiParent);
                Assert.True(screen.Press(Keys.F2));
                Assert.Equal(1, screen.Printed);
                screen.Press(Keys.Escape);
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void FunctionKeyClicksTheBubbleBarButtonBoundToIt()
        {
            using (var screen = new Screen())
            {
                var bar = new Amin8BubbleBar();
                var tab = new DevComponents.DotNetBar.BubbleBarTab();
                bar.Tabs.Add(tab);
                tab.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnSort", Tag = "F6" });
                tab.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnExit", Shortcut = DevComponents.DotNetBar.eShortcut.ShiftF8 });
                screen.Controls.Add(bar);
                var clicked = new List<string>();
                bar.ButtonClick += (s, e) => clicked.Add(e.Button.Name);
                Assert.True(screen.Press(Keys.F6));
                Assert.True(screen.Press(Keys.Shift | Keys.F8));
                Assert.False(screen.Press(Keys.F7));
                Assert.Equal(new[] { "btnSort", "btnExit" }, clicked.ToArray());
            }
        }

        [Fact]
        public void EscapeIsLeftToTheScreenThatHandlesKeysItself()
        {
            using (var screen = new Screen())
            {
                int escapes = 0;
                screen.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) escapes++; };
                screen.Press(Keys.Escape);
                Assert.Equal(1, escapes);
                Assert.False(screen.IsDisposed);
            }
        }
    }
}
