// Plain stand-ins for DotNetBar's edit and list controls, named by the namespaces that screens import:
// TextBoxX edits text and ComboBoxEx lists items (Windows Forms TextBox and ComboBox), AdvTree shows a
// tree (TreeView), SuperGridControl shows rows (DataGridView) and DateTimeInput picks a date
// (DateTimePicker); SwitchButton switches on and off (CheckBox). Nothing is added to the Windows Forms controls they derive from.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox { }

    public class ComboBoxEx : ComboBox { }

    /// <summary>An on/off switch (a check box whose Value is its Checked state).</summary>
    public class SwitchButton : CheckBox
    {
        public bool Value { get { return Checked; } set { Checked = value; } }
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    public class SuperGridControl : DataGridView { }
}

namespace DevComponents.AdvTree
{
    public class AdvTree : TreeView { }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker { }
}
