using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// The program's check box. PrePai, IsCheckedBox and PropChecked are its check, IsEnabledCheckBox
    /// whether it can be changed, MyText its text; with MyCheckTrueText and MyCheckFalseText set, its
    /// text follows its check.
    /// </summary>
    public class MyCheckBox : CheckBox
    {
        public enum EnMyTextPos
        {
            mtpRight,
            mtpLeft,
            mtpTop,
            mtpBottom,
        }

        private string trueText;
        private string falseText;

        public bool PrePai
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public bool IsCheckedBox
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public bool PropChecked
        {
            get { return Checked; }
        }

        public bool IsEnabledCheckBox
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        public string MyText
        {
            get { return Text; }
            set { Text = value; }
        }

        public string MyCheckTrueText
        {
            get { return trueText; }
            set { trueText = value; ShowCheckText(); }
        }

        public string MyCheckFalseText
        {
            get { return falseText; }
            set { falseText = value; ShowCheckText(); }
        }

        public EnMyTextPos MyTextPos
        {
            get
            {
                switch (CheckAlign)
                {
                    case ContentAlignment.BottomCenter: return EnMyTextPos.mtpTop;
                    case ContentAlignment.TopCenter: return EnMyTextPos.mtpBottom;
                    case ContentAlignment.MiddleLeft: return EnMyTextPos.mtpRight;
                    default: return EnMyTextPos.mtpLeft;
                }
            }
            set
            {
                switch (value)
                {
                    case EnMyTextPos.mtpTop: CheckAlign = ContentAlignment.BottomCenter; TextAlign = ContentAlignment.TopCenter; break;
                    case EnMyTextPos.mtpBottom: CheckAlign = ContentAlignment.TopCenter; TextAlign = ContentAlignment.BottomCenter; break;
                    case EnMyTextPos.mtpRight: CheckAlign = ContentAlignment.MiddleLeft; TextAlign = ContentAlignment.MiddleRight; break;
                    default: CheckAlign = ContentAlignment.MiddleRight; TextAlign = ContentAlignment.MiddleLeft; break;
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            ShowCheckText();
            base.OnCheckedChanged(e);
        }

        private void ShowCheckText()
        {
            string text = Checked ? trueText : falseText;
            if (!string.IsNullOrEmpty(text))
                Text = text;
        }

        public Image ImageIconForChecked { get; set; }
        public Image ImageIconForUnChecked { get; set; }
        public int CheckValue { get; set; }
        public bool UseUcLableEffect { get; set; }
    }

    /// <summary>
    /// The program's combo box. IsControlCompleted tells that a choice is made; FillWithEnumDescription
    /// lists an enumeration by the descriptions of its values.
    /// </summary>
    public class MyComboBox : ComboBox
    {
        public bool IsControlCompleted
        {
            get { return SelectedIndex >= 0 || (DropDownStyle != ComboBoxStyle.DropDownList && Text.Trim().Length > 0); }
        }

        /// <summary>The chosen item: its value (or the item itself) in Tag, "" when none is chosen.</summary>
        public DataRowValue SelectedDataRowValue
        {
            get { return new DataRowValue { Tag = SelectedValue ?? SelectedItem ?? "" }; }
        }

        public class DataRowValue
        {
            public object Tag { get; set; }
        }

        /// <summary>The value of the chosen item (the chosen bank's code in the bank lists).</summary>
        public string SelectedBankCode()
        {
            return Convert.ToString(SelectedValue ?? SelectedItem);
        }

        /// <summary>
        /// Lists the enumeration's values, each shown by its Description attribute (else its name);
        /// SelectedValue is then the value.
        /// </summary>
        public void FillWithEnumDescription(Type enumType)
        {
            var items = Enum.GetValues(enumType).Cast<object>().Select(v =>
            {
                FieldInfo field = enumType.GetField(Enum.GetName(enumType, v));
                var description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                return new KeyValuePair<object, string>(v, description != null ? description.Description : field.Name);
            }).ToList();
            DataSource = null;
            DisplayMember = "Value";
            ValueMember = "Key";
            DataSource = items;
        }

        public Color FocusBorderColor { get; set; }
        public bool FocusBorderEnable { get; set; }

        /// <summary>The items listed: each shown by its name, SelectedValue its key.</summary>
        public List<Utilities.ListCombo> ListItem
        {
            get { return DataSource as List<Utilities.ListCombo>; }
            set
            {
                DataSource = null;
                DisplayMember = "Name";
                ValueMember = "ID";
                DataSource = value;
            }
        }

        /// <summary>Lists the items (for the list of that code), the first chosen.</summary>
        public void Fill(IEnumerable<Utilities.ListCombo> items, DataBaseControlers.ListComboCode code, bool selectFirst)
        {
            ListItem = items.ToList();
            if (selectFirst && Items.Count > 0)
                SelectedIndex = 0;
        }

        /// <summary>Lists that one item (of key 0), chosen.</summary>
        public void FillYek(string title)
        {
            Fill(new[] { new Utilities.ListCombo(title, 0) }, DataBaseControlers.ListComboCode.OperationMojodi, true);
        }

        /// <summary>The box's colour; a transparent one, which a combo box can't show, is taken opaque.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? Color.FromArgb(255, value) : value; }
        }

        /// <summary>The height of an item, as the designer writes it.</summary>
        public new float ItemHeight
        {
            get { return base.ItemHeight; }
            set { base.ItemHeight = (int)value; }
        }

        /// <summary>The chosen item's place; choosing the first item of a list that is still empty chooses nothing.</summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (value == 0 && Items.Count == 0)
                    return;
                base.SelectedIndex = value;
            }
        }

        // marketers' visiting schedules
        /// <summary>Chooses the item shown as that text; none for an empty text or one no item shows.</summary>
        public void Select(string text)
        {
            int index = string.IsNullOrEmpty(text) ? -1 : FindStringExact(text);
            if (index < 0 && Items.Count == 0)
                return;
            SelectedIndex = index;
            if (index < 0)
                SelectedIndex = -1;
        }

        // goods attributes: the list, the member shown and the member kept, under the names its screen gives them
        public object Combo_DataSource { get { return DataSource; } set { DataSource = value; } }
        public string Combo_DisplayMember { get { return DisplayMember; } set { DisplayMember = value; } }
        public string Combo_ValueMember { get { return ValueMember; } set { ValueMember = value; } }
    }

    public class MyRadioButton : RadioButton
    {
    }

    public class MyListBox : ListBox
    {
    }

    public class MyNumericUpDown : NumericUpDown
    {
    }

    public class UCTextBox : TextBox
    {
        /// <summary>Whether the box holds a value (what a screen checks before it lets the entry be saved).</summary>
        public new bool Validated()
        {
            return Text.Trim().Length > 0;
        }
    }

    /// <summary>A text box of several lines.</summary>
    public class UCMultilineTextBox : TextBox
    {
        public UCMultilineTextBox()
        {
            Multiline = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool BackchangeEnter { get; set; }
        public bool CanShowResault { get; set; }
        public bool ExGotFocus { get; set; }
        public bool HandleLeave { get; set; }
        public bool NextControlsOutThisForm_HandleEnter { get; set; }
        public object ComeFromClass { get; set; }
        public object FireOtherClass_KeyDown { get; set; }
        public Control NextControlsInThisForm { get; set; }
        public Control NextControlsOutThisForm { get; set; }
        public Control NextControlsOutThisForm_AccessEnter { get; set; }
    }

    public class UCRichTextBox : RichTextBox
    {
        // SMS pattern screen: the text's lines, each with where it starts
        public new Line[] Lines
        {
            get
            {
                var lines = base.Lines;
                var result = new Line[lines.Length];
                for (int i = 0, start = 0; i < lines.Length; start += lines[i].Length + 1, i++)
                    result[i] = new Line(lines[i], new DataBaseControlers.TagPoint(start, i));
                return result;
            }
        }
    }

    /// <summary>A line of a text box: its text and the place of its first character.</summary>
    public class Line
    {
        public Line(string text, DataBaseControlers.TagPoint start)
        {
            Text = text;
            Start = start;
        }

        public string Text { get; }
        public DataBaseControlers.TagPoint Start { get; }
        public DataBaseControlers.TagPoint StarPoint => Start;
    }

    public class UCComboBox : ComboBox
    {
    }

    public class UCComboList : ComboBox
    {
        // barcode import: the list shows its first choice
        public void SetText()
        {
            if (Items.Count > 0)
                SelectedIndex = 0;
        }
    }

    public class UCTabControl : TabControl
    {
    }

    /// <summary>A grid column of buttons.</summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
    }

    /// <summary>A checked list whose items may be list items with a value.</summary>
    public class UCCheckedListBox : CheckedListBox
    {
        /// <summary>The item's value: by ValueMember when one is set, else the item itself.</summary>
        public object GetItemValue(object item)
        {
            if (item is global::Utilities.ListValueItem valueItem)
                return valueItem.Value;
            return string.IsNullOrEmpty(ValueMember) ? item : FilterItemOnProperty(item, ValueMember);
        }

        /// <summary>The items whose tick was set or taken back.</summary>
        private readonly System.Collections.Generic.HashSet<int> itemsTicked = new System.Collections.Generic.HashSet<int>();

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            itemsTicked.Add(ice.Index);
            base.OnItemCheck(ice);
        }

        /// <summary>Sets the check state of the item last chosen (the selected one), when there is one and its tick
        /// was not set or taken back.</summary>
        public void SetLastItemCheckState(CheckState state)
        {
            if (SelectedIndex >= 0 && !itemsTicked.Contains(SelectedIndex))
                SetItemCheckState(SelectedIndex, state);
        }

        /// <summary>Per item, in order: 1 when it is ticked, else 0.</summary>
        public System.Collections.Generic.List<object> GetListPrimitive()
        {
            var flags = new System.Collections.Generic.List<object>();
            for (int i = 0; i < Items.Count; i++)
                flags.Add(GetItemChecked(i) ? 1 : 0);
            return flags;
        }
    }

    /// <summary>A text box that offers to complete what is typed from the values it is given.</summary>
    public class IQCompleteTextBox : TextBox
    {
        public IQCompleteTextBox()
        {
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.CustomSource;
        }
    }
}
