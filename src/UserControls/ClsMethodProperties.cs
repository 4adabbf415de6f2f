using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Utilities;

namespace Elsanex
{
    /// <summary>What a group of bar actions does for the screen (a report, a print, the grid's column filter...).</summary>
    public enum enStdMethod { None, Report, Print, setFilterColumn }

    /// <summary>The mode a screen is opened in.</summary>
    public enum enCtlrMode { browse, add, edit, delete }

    /// <summary>The screen's last work: a preview it showed, or its closing.</summary>
    public enum enVaziatEmal { None, DidPreview, Exit }

    /// <summary>A check the screen runs on its data before saving: the field, and the message it gives when the check fails.</summary>
    public class ErrorCheck
    {
        public string FieldName { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// One action of a screen's button bar: the method name its ButtonClick runs (MethodName), the value
    /// the screen hands it (Tag), its caption, image and key.
    /// </summary>
    public class ClsMethodProperties
    {
        public string MethodName { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public Keys Shortcut { get; set; }
        /// <summary>A single button (sglbtn...), else one of the group's buttons.</summary>
        public bool Single { get; set; }
        public BubbleButton Button { get; set; }
    }

    /// <summary>
    /// A group of bar actions that a screen defines in its DefineKey (Amin8BubbleBar.AddMainTab/AddRTab): the
    /// buttons it adds (btn..., sglbtn...), the control and the method names the group acts on. The screen's bar
    /// shows them once the screen has defined them (Amin8Form.SetActionMethodsShortcutString, or the bar's
    /// ResetControlState); a click hands the action to the screen's ButtonClick in the button's Tag.
    /// </summary>
    public class ClsMethodPropertiesCollection : List<ClsMethodProperties>
    {
        public ClsMethodPropertiesCollection(string name, string title)
        {
            Name = name;
            Title = title;
        }

        public string Name { get; private set; }
        public string Title { get; private set; }
        public Control Control { get; private set; }
        public List<string> MethodNames { get; } = new List<string>();
        public enStdMethod EnStdMethod { get; set; }
        public bool CheckCorrectOperation_BeforeRun { get; set; }
        public bool ColumnHeader_lsColumnSearchProperties_NOT_SORT { get; set; }
        public string Hotkey { get; set; }
        public eButtonStyle Style { get; private set; }
        public EnSetrr? Setrr { get; private set; }

        /// <summary>The control (the grid) the group's methods ("DoSort|DoSearch") act on.</summary>
        public void AddPropertyAndMethods(Control control, string methods)
        {
            Control = control;
            MethodNames.AddRange(methods.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public ClsMethodProperties btn(Image image, string text, string methodName, bool showText = false)
        {
            return Add(image, text, methodName, Keys.None, false);
        }

        public ClsMethodProperties sglbtn(Image image, string text, string methodName, bool showText = false, bool enabled = true)
        {
            return Add(image, text, methodName, Keys.None, true);
        }

        public ClsMethodProperties btnSF2(Image image, string text, EnumShortcutKeyStyle key, string methodName, bool showText = false)
        {
            return Add(image, text, methodName, KeyOf(key), false);
        }

        public ClsMethodProperties sglbtnSF2(Image image, string text, EnumShortcutKeyStyle key, string methodName, bool showText = false)
        {
            return Add(image, text, methodName, KeyOf(key), true);
        }

        public void style(eButtonStyle style)
        {
            Style = style;
        }

        /// <summary>The screen use whose rights the group's actions need.</summary>
        public void InFormSetrr(EnSetrr setrr)
        {
            Setrr = setrr;
        }

        private ClsMethodProperties Add(Image image, string text, string methodName, Keys key, bool single)
        {
            var action = new ClsMethodProperties { Image = image, Text = text, MethodName = methodName, Shortcut = key, Single = single };
            Add(action);
            return action;
        }

        public static Keys KeyOf(EnumShortcutKeyStyle key)
        {
            switch (key)
            {
                case EnumShortcutKeyStyle.Esc: return Keys.Escape;
                case EnumShortcutKeyStyle.F2: return Keys.F2;
                case EnumShortcutKeyStyle.AltF2: return Keys.Alt | Keys.F2;
                case EnumShortcutKeyStyle.CtrlA: return Keys.Control | Keys.A;
                case EnumShortcutKeyStyle.CtrlSaMad: return Keys.Control | Keys.End;
                case EnumShortcutKeyStyle.CtrlShfitA: return Keys.Control | Keys.Shift | Keys.A;
                case EnumShortcutKeyStyle.CtrlShfitR: return Keys.Control | Keys.Shift | Keys.R;
                case EnumShortcutKeyStyle.CtrlShfitS: return Keys.Control | Keys.Shift | Keys.S;
            }
            return Keys.None;
        }
    }

    /// <summary>The program's look: the flat style its button images are chosen by.</summary>
    public enum eAmin8FlatStyle { Office2007, Office2010, Metro }

    public class FlatUI
    {
        public static FlatUI GetInstance { get; } = new FlatUI();

        public Theme Light { get; } = new Theme();

        public class Theme
        {
            public eAmin8FlatStyle FlatStyle { get; set; } = eAmin8FlatStyle.Metro;
        }
    }

    /// <summary>The 24 pixel icons of the bars.</summary>
    public static class Icons24
    {
        public static Bitmap Thumbs_Up_24x24 => Properties.Resources.Thumbs_Up_24x24;
        public static Bitmap Thumbs_Down_24x24 => Properties.Resources.Thumbs_Down_24x24;
    }
}
