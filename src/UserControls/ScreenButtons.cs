/*
 * Puts a named button on the first bubble bar found among the form's controls, reusing a button of
 * that name if the bar already has one, and has the given key click it. Add also stores the button
 * by reflection in a field of the same name on the form when that field is still empty.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>A browse screen's buttons (Amin8Form.MyButton): each one added goes on the screen's button bar
    /// (and into the screen's field of its name), and its key presses it.</summary>
    public class ScreenButtons
    {
        private readonly Amin8Form form;

        public ScreenButtons(Amin8Form form)
        {
            this.form = form;
        }

        public BubbleButton Add(string name, string action, string caption, Keys key)
        {
            // Only the first bar of a depth-first walk is used, and only that bar's tabs are
            // searched for an existing button.
            BubbleBar bar = Bars(form).FirstOrDefault();
            BubbleButton button = bar == null ? null : bar.Tabs.Cast<BubbleBarTab>().SelectMany(t => t.Buttons.Cast<BaseItem>())
                .OfType<BubbleButton>().FirstOrDefault(b => b.Name == name);
            if (button == null)
            {
                button = new BubbleButton { Name = name };
                // With no bar, or a bar without tabs, the button is created but not shown; its
                // field and key are still set.
                if (bar != null && bar.Tabs.Count > 0)
                    bar.Tabs[0].Buttons.Add(button);
            }
            button.Text = caption;
            button.Tooltip = caption;
            FieldInfo field = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // The field is set only when its type accepts a BubbleButton and it is still null, so
            // a button the form already holds is kept.
            if (field != null && field.FieldType.IsInstanceOfType(button) && field.GetValue(form) == null)
                field.SetValue(form, button);
            form.AddKey(key, () => button.PerformClick());
            return button;
        }

        private static System.Collections.Generic.IEnumerable<BubbleBar> Bars(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                // The walk is depth-first and lazy, yielding a parent before its children, so
                // FirstOrDefault stops at the first match.
                if (c is BubbleBar)
                    yield return (BubbleBar)c;
                foreach (var bar in Bars(c))
                    yield return bar;
            }
        }
    }
}
