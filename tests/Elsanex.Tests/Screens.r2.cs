using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Elsanex.Tests
{
    public static partial class Screens
    {
        /// <summary>The grid of that name under the screen, at any depth.</summary>
        public static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        /// <summary>The text of the control of that name under the screen, at any depth.</summary>
        public static string Label(Form screen, string name)
        {
            return screen.Controls.Find(name, true).Single().Text;
        }

        /// <summary>Types the text into the box and leaves it, as the user does.</summary>
        public static void Enter(Form form, string box, string text)
        {
            form.Controls.Find(box, true).Single().Text = text;
            form.GetType().GetMethod(box + "_Leave", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Clicks the button of that name on the first tab of the screen's bar (amin8BubbleBar1).</summary>
        public static void ClickBar(Form screen, string button)
        {
            var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
            bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == button).PerformClick();
        }

        /// <summary>The button of that name on the shown tab of the screen's own bar.</summary>
        public static DevComponents.DotNetBar.BubbleButton BarButton(Form screen, string name)
        {
            return screen.Controls.OfType<Amin8BubbleBar>().Single().Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == name);
        }
    }
}
