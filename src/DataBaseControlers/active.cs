/*
 * Holds the controls an entry screen hands over. FormManager keeps the picture check box and the
 * cancel button from its constructor, and collects check boxes and Button wrappers in two lists.
 * ToolBarManager keeps a bubble bar and a width, and collects BubbleButton wrappers. Each Button
 * or BubbleButton stores its control and the manager passed to it, but nothing here adds a wrapper
 * to that manager's list, so the caller must pair them.
 */
using System.Collections.Generic;

namespace DataBaseControlers
{
    // The managers of an entry screen's buttons and toolbar: they keep the controls the screen hands them.
    public partial class active
    {
        public partial class FormManager
        {
            public FormManager(ref UserControls.MyCheckBox picture, ref UserControls.UCButton preview, ref UserControls.UCButton delete,
                ref UserControls.UCButton edit, ref UserControls.UCButton ok, UserControls.UCButton cancel)
            {
                // This copies the reference the ref parameter holds now, so later reassigning the
                // caller's variable is not seen through Picture.
                Picture = picture;
                Cancel = cancel;
            }

            public UserControls.MyCheckBox Picture { get; private set; }
            public UserControls.UCButton Cancel { get; private set; }
            /// <summary>
            /// Starts empty and only grows through Controls.Add, because the Button constructor
            /// does not add itself.
            /// </summary>
            public List<Button> Controls { get; } = new List<Button>();
            public List<UserControls.MyCheckBox> CheckBoxes { get; } = new List<UserControls.MyCheckBox>();

            /// <summary>
            /// Appends without a null or duplicate check, so the same box can appear twice.
            /// </summary>
            public void AddControl(ref UserControls.MyCheckBox box)
            {
                CheckBoxes.Add(box);
            }
        }

        public partial class Button
        {
            public Button(ref UserControls.UCButton button, FormManager manager)
            {
                Control = button;
                Manager = manager;
            }

            public UserControls.UCButton Control { get; private set; }
            public FormManager Manager { get; private set; }
        }

        public partial class ToolBarManager
        {
            public ToolBarManager(ref Elsanex.Amin8BubbleBar bar, int width)
            {
                Bar = bar;
                // Stored as given, with no range check; zero and negative widths are kept.
                Width = width;
            }

            public Elsanex.Amin8BubbleBar Bar { get; private set; }
            public int Width { get; private set; }
            public List<BubbleButton> Buttons { get; } = new List<BubbleButton>();
        }

        public partial class BubbleButton
        {
            public BubbleButton(ref DevComponents.DotNetBar.BubbleButton button, ToolBarManager manager)
            {
                Control = button;
                Manager = manager;
            }

            public DevComponents.DotNetBar.BubbleButton Control { get; private set; }
            public ToolBarManager Manager { get; private set; }
        }
    }
}
