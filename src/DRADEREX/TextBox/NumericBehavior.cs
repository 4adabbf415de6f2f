namespace DRADEREX.TextBox
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// TextBox control which accepts only a number, as its behavior allows: the digits before and
    /// after the decimal separator are limited, and the number is formatted when the box is left.
    /// </summary>
    [Description("TextBox control which accepts only a number."), Designer(typeof(NumericTextBox.Designer))]
    public class NumericTextBox : System.Windows.Forms.TextBox
    {
        NumericBehavior behavior;

        public NumericTextBox() : this(new NumericBehavior())
        {
        }

        public NumericTextBox(NumericBehavior behavior)
        {
            this.behavior = behavior;
            TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>The rules the typed text must keep.</summary>
        [Browsable(false)]
        public NumericBehavior Behavior
        {
            get { return behavior; }
            set { behavior = value ?? new NumericBehavior(); }
        }

        /// <summary>The largest number of digits before the decimal separator.</summary>
        public int MaxWholeDigits
        {
            get { return behavior.MaxWholeDigits; }
            set { behavior.MaxWholeDigits = value; }
        }

        /// <summary>The character that separates the whole part from the decimal places.</summary>
        public char DecimalSeparator
        {
            get { return behavior.DecimalSeparator; }
            set { behavior.DecimalSeparator = value; }
        }

        /// <summary>Drops a key that would leave text the behavior does not allow.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
                return;
            string text = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
            e.Handled = !behavior.IsValid(text);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Text = behavior.Format(Text);
        }

        /// <summary>Design-time support for NumericTextBox.</summary>
        internal class Designer : ControlDesigner
        {
        }
    }

    /// <summary>The rules of a number typed into a NumericTextBox.</summary>
    public class NumericBehavior
    {
        public int MaxWholeDigits = 15;
        public int MaxDecimalPlaces = 4;
        public bool AllowNegative = true;
        public bool GroupDigits;
        public char DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
        public char GroupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator[0];

        /// <summary>Whether the text is a number, or the start of one, within the limits.</summary>
        public virtual bool IsValid(string text)
        {
            text = text.Replace(GroupSeparator.ToString(), string.Empty);
            if (text.StartsWith("-"))
            {
                if (!AllowNegative)
                    return false;
                text = text.Substring(1);
            }
            string[] parts = text.Split(DecimalSeparator);
            if (parts.Length > 2 || (parts.Length == 2 && MaxDecimalPlaces == 0))
                return false;
            foreach (string part in parts)
                foreach (char c in part)
                    if (!char.IsDigit(c))
                        return false;
            return parts[0].Length <= MaxWholeDigits && (parts.Length == 1 || parts[1].Length <= MaxDecimalPlaces);
        }

        /// <summary>The number as the box shows it once it is left; the text itself when it is no number.</summary>
        public virtual string Format(string text)
        {
            var format = new NumberFormatInfo { NumberDecimalSeparator = DecimalSeparator.ToString(), NumberGroupSeparator = GroupSeparator.ToString() };
            decimal value;
            if (!decimal.TryParse(text, NumberStyles.Number, format, out value))
                return text;
            return value.ToString((GroupDigits ? "#,0." : "0.") + new string('#', MaxDecimalPlaces), format);
        }
    }

    /// <summary>Whole numbers only.</summary>
    public class IntegerBehavior : NumericBehavior
    {
        public IntegerBehavior()
        {
            MaxDecimalPlaces = 0;
        }
    }

    /// <summary>Amounts of money: the culture's decimal places, digits grouped.</summary>
    public class CurrencyBehavior : NumericBehavior
    {
        public CurrencyBehavior()
        {
            MaxDecimalPlaces = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            GroupDigits = true;
        }
    }
}
