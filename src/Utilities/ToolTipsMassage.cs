using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The messages a screen shows as a tip on the control they are about.</summary>
    public static class ToolTipsMassage
    {
        public enum MassageType { ErrorOnControl }

        public const string msgChListBoxChoise = "حداقل یک گروه را انتخاب کنید";
        public const string msgInformationConfDefinitiond = "این شخص قبلا در گروه های انتخاب شده ثبت شده است";
    }

    /// <summary>An item of a checked list that shows a text and stands for a value.</summary>
    public class ListValueItem
    {
        public ListValueItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; }
        public object Value { get; }

        public override string ToString()
        {
            return Text;
        }
    }

    public static class CheckedListItems
    {
        /// <summary>Adds an item that shows the text and stands for the value.</summary>
        public static int Add(this CheckedListBox.ObjectCollection items, string text, object value)
        {
            return items.Add(new ListValueItem(text, value));
        }
    }
}
