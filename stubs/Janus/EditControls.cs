// Plain stand-in for Janus Systems' edit controls (Janus.Windows.GridEX.EditControls): the combo box
// that screens fill with values and their texts, over a Windows Forms ComboBox.
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class UIComboBox : ComboBox
    {
        public UIComboBox()
        {
            Items = new UIComboBoxItemCollection(this);
        }

        /// <summary>
        /// Items shown here display by their Text. With no DataSource, the inherited SelectedValue
        /// stays null, unlike Janus, where it gives the selected item's Value.
        /// </summary>
        public new UIComboBoxItemCollection Items { get; }

        public ComboStyle ComboStyle
        {
            get => DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.Combo;
            set => DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
    }

    public class UIComboBoxItemCollection
    {
        private readonly ComboBox box;

        internal UIComboBoxItemCollection(ComboBox box) { this.box = box; }

        public int Count => box.Items.Count;

        public UIComboBoxItem Add(object value, string text)
        {
            var item = new UIComboBoxItem { Value = value, Text = text };
            box.Items.Add(item);
            return item;
        }
    }

    public class UIComboBoxItem
    {
        public object Value { get; set; }
        public string Text { get; set; }
        public override string ToString() => Text;
    }
}
