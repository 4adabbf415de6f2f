using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// The program's text box. By its TextType it takes any text, whole numbers, numbers with a
    /// fraction, or money (shown with thousands separators); a Mask limits the text to the mask's
    /// length, with digits where the mask has 0 or 9 and the mask's own characters elsewhere.
    /// Persian and Arabic digits typed in a number box become Latin digits.
    /// </summary>
    public class Amin8TextBox : TextBox
    {
        public enum txType
        {
            None,
            Justint,
            Number,
            Money,
        }

        public enum KindOfNumber
        {
            None,
            Integer,
            Decimal,
        }

        public enum TypingModes
        {
            None,
            Persian,
            English,
        }

        private txType textType;
        private string mask;
        private bool cleaning;

        public txType TextType
        {
            get { return textType; }
            set { textType = value; CleanText(); }
        }

        public KindOfNumber kindOfNumber { get; set; }

        public TypingModes TypingMode { get; set; }

        public string Mask
        {
            get { return mask; }
            set
            {
                mask = value;
                MaxLength = string.IsNullOrEmpty(value) ? 32767 : value.Length;
                CleanText();
            }
        }

        /// <summary>The text without thousands separators: what the user typed.</summary>
        public string TextOut
        {
            get { return textType == txType.Money ? Text.Replace(",", "") : Text; }
            set { Text = value; }
        }

        public string Amin8Text
        {
            get { return TextOut; }
            set { TextOut = value; }
        }

        /// <summary>The text, or null when the box is empty.</summary>
        public object Value
        {
            get { return TextOut.Length == 0 ? null : TextOut; }
            set { SetValue(value); }
        }

        public void SetValue(object value)
        {
            Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public int? IntV
        {
            get { int v; return int.TryParse(TextOut, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : null; }
            set { SetValue(value); }
        }

        public double? FltV
        {
            get { double v; return double.TryParse(TextOut, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : null; }
            set { SetValue(value); }
        }

        public decimal DecimalValue
        {
            get { decimal v; return decimal.TryParse(TextOut, NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0M; }
        }

        public long GetLong
        {
            get { long v; return long.TryParse(TextOut, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0L; }
        }

        public long GetLongValue()
        {
            return GetLong;
        }

        /// <summary>The date the box holds, as it is written (yyyy/MM/dd).</summary>
        public string GetDate
        {
            get { return TextOut.Trim(); }
        }

        /// <summary>The number the box holds; 0 when it holds none.</summary>
        public int ValueObject
        {
            get { return IntV ?? 0; }
        }

        public bool IsNullOrTextBoxEmpty()
        {
            return TextOut.Trim().Length == 0;
        }

        /// <summary>Writes the digits of the text in Persian.</summary>
        public void Amin8TextPersianAdad()
        {
            var chars = Text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if (chars[i] >= '0' && chars[i] <= '9')
                    chars[i] = (char)('\u06F0' + chars[i] - '0');
            Text = new string(chars);
        }

        private string minDate;
        private string maxDate;

        /// <summary>The earliest date (as yyyy/MM/dd) the box takes; an earlier one becomes it on leaving.</summary>
        public void SetMinDate(string date)
        {
            minDate = date;
        }

        /// <summary>The latest date (as yyyy/MM/dd) the box takes; a later one becomes it on leaving.</summary>
        public void SetMaxDate(string date)
        {
            maxDate = date;
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Dates written yyyy/MM/dd with their zeros compare as text.
            if (Text.Length > 0)
            {
                if (!string.IsNullOrEmpty(minDate) && string.CompareOrdinal(Text, minDate) < 0)
                    Text = minDate;
                else if (!string.IsNullOrEmpty(maxDate) && string.CompareOrdinal(Text, maxDate) > 0)
                    Text = maxDate;
            }
            base.OnValidating(e);
        }

        private bool IsNumeric
        {
            get { return textType == txType.Justint || textType == txType.Number || textType == txType.Money; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // A cleaned text raises its own change.
            if (!cleaning && CleanText())
                return;
            base.OnTextChanged(e);
            DoubleValueChanged?.Invoke(this, e);
        }

        /// <summary>Brings the text to the box's rule, keeping the caret after the same digits.</summary>
        private bool CleanText()
        {
            string clean = Clean(Text);
            if (clean == Text)
                return false;
            int kept = Clean(Text.Substring(0, Math.Min(SelectionStart, Text.Length))).Length;
            cleaning = true;
            try
            {
                Text = clean;
                SelectionStart = Math.Min(kept, clean.Length);
            }
            finally
            {
                cleaning = false;
            }
            return true;
        }

        /// <summary>The text as this box shows it: the rule of its mask or its TextType.</summary>
        public string Clean(string text)
        {
            text = ToLatinDigits(text ?? "");
            if (!string.IsNullOrEmpty(mask))
                return ApplyMask(text);
            if (!IsNumeric)
                return text;
            var sb = new StringBuilder();
            bool point = false;
            foreach (char c in text)
            {
                if (char.IsDigit(c))
                    sb.Append(c);
                else if (c == '-' && sb.Length == 0)
                    sb.Append(c);
                else if (c == '.' && !point && textType != txType.Justint)
                {
                    point = true;
                    sb.Append(c);
                }
            }
            string result = sb.ToString();
            return textType == txType.Money ? GroupThousands(result) : result;
        }

        private string ApplyMask(string text)
        {
            var sb = new StringBuilder();
            int i = 0;
            foreach (char c in text)
            {
                if (i >= mask.Length)
                    break;
                char m = mask[i];
                if (m == '0' || m == '9')
                {
                    if (!char.IsDigit(c))
                        continue;
                    sb.Append(c);
                    i++;
                }
                else if (c == m)
                {
                    sb.Append(c);
                    i++;
                }
                else if (char.IsDigit(c))
                {
                    // The mask's own character goes in before the digit typed in its place.
                    sb.Append(m);
                    i++;
                    if (i < mask.Length && (mask[i] == '0' || mask[i] == '9'))
                    {
                        sb.Append(c);
                        i++;
                    }
                }
            }
            return sb.ToString();
        }

        private static string GroupThousands(string number)
        {
            string sign = number.StartsWith("-") ? "-" : "";
            string digits = sign.Length > 0 ? number.Substring(1) : number;
            int point = digits.IndexOf('.');
            string whole = point < 0 ? digits : digits.Substring(0, point);
            string fraction = point < 0 ? "" : digits.Substring(point);
            var sb = new StringBuilder();
            for (int i = 0; i < whole.Length; i++)
            {
                if (i > 0 && (whole.Length - i) % 3 == 0)
                    sb.Append(',');
                sb.Append(whole[i]);
            }
            return sign + sb + fraction;
        }

        /// <summary>Persian (U+06F0..) and Arabic (U+0660..) digits become 0..9.</summary>
        public static string ToLatinDigits(string text)
        {
            if (!text.Any(c => (c >= '\u06F0' && c <= '\u06F9') || (c >= '\u0660' && c <= '\u0669')))
                return text;
            var chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] >= '\u06F0' && chars[i] <= '\u06F9')
                    chars[i] = (char)('0' + chars[i] - '\u06F0');
                else if (chars[i] >= '\u0660' && chars[i] <= '\u0669')
                    chars[i] = (char)('0' + chars[i] - '\u0660');
            }
            return new string(chars);
        }
    

        /// <summary>The most characters the box takes.</summary>
        public int Limit
        {
            get { return MaxLength; }
            set { MaxLength = value; }
        }

        public bool TextBoxEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        public bool Rtl
        {
            get { return RightToLeft == RightToLeft.Yes; }
            set { RightToLeft = value ? RightToLeft.Yes : RightToLeft.No; }
        }

        public bool FontBold
        {
            get { return Font.Bold; }
            set { Font = new System.Drawing.Font(Font, value ? Font.Style | System.Drawing.FontStyle.Bold : Font.Style & ~System.Drawing.FontStyle.Bold); }
        }

        public bool AllowNegative { get; set; }
        public bool BackchangeEnter { get; set; }
        public bool CanShowResault { get; set; }
        public int CornerRadius { get; set; }
        public bool DecimalPlaceOn { get; set; }
        public bool EnabelOK { get; set; }
        public bool ExGotFocus { get; set; }
        public bool Fa { get; set; }
        public bool FirstCapitalLetter { get; set; }
        public bool HandleLeave { get; set; }
        public bool MinDateReadOnly { get; set; }
        public bool NextControlsOutThisForm_HandleEnter { get; set; }
        public bool RightClickEnabled { get; set; }
        public bool SystemConnectedToolTip { get; set; }

        // Settings the designer gives the level boxes of Amin8LevelAfloat.
        public bool AllowPaintBackColor { get; set; }
        public bool DefaultCanBeMinus { get; set; }
        public bool DefaultCanBeZero { get; set; }
        public long DefaultMaxValue { get; set; }
        public long DefaultMinValue { get; set; }
        public int DivideBy { get; set; }
        public bool DontAskForFixZero { get; set; }
        public bool DontSaveHistory { get; set; }
        public Utilities.YesNoEn ECanBeMinus { get; set; }
        public Utilities.YesNoEn ECanBeZero { get; set; }
        public bool ECompelOnHaveFocus { get; set; }
        public bool ECompelOnLeave { get; set; }
        public Utilities.EnTextBoxDataType EDataType { get; set; }
        public Utilities.EnFormatValue EFormatValue { get; set; }
        public Utilities.EnLostFocusMode ELostFocusMode { get; set; }
        public Utilities.EnNumericBoxMaxValue EMaxValue { get; set; }
        public Utilities.EnNumericBoxMinValue EMinValue { get; set; }
        public bool FixZero { get; set; }
        public bool FixZeroIfIsNullOrEmpty { get; set; }
        public string Hesabs { get; set; }
        public bool HesabTafzilsDontGetsZeroCode { get; set; }
        public Utilities.EnHesabType HesabType { get; set; }
        public Utilities.EnKeyPressControlState KeyPressControlState { get; set; }
        public int MaxLengthEnableEnter { get; set; }
        public Utilities.OnlyAddHesabKol OnlyAddHesabKol { get; set; }
        public int OnlyOneLevel { get; set; }
        public bool OnlyPositive { get; set; }
        public OnlyTafsil OnlyTafsil { get; set; }
        public int OnlyWithLevel { get; set; }
        public bool OverWriteMode { get; set; }
        public bool ProgramMode { get; set; }
        public bool RemoveSeparator { get; set; }
        public bool RepetPounding { get; set; }
        public bool SelectAllByLoadUserControl { get; set; }
        public bool SelectOnGotFocus { get; set; }
        public int SelModeSearch { get; set; }
        public bool SetByEnter { get; set; }
        public bool ShowFormatValue { get; set; }
        public System.Drawing.Font TheFirst { get; set; }
        public System.Drawing.Font TheLast { get; set; }
        public string ThrowErrorMs { get; set; }
        public string ToolTipText { get; set; }
        public Utilities.EnTextBoxValidate Validate { get; set; }
        public bool VisibleInfo { get; set; }
        public bool WriterByObject { get; set; }
        public bool WriterHesab { get; set; }
        public string ZFormatValue { get; set; }
        /// <summary>The kind of code the box searches for; 255 is any kind.</summary>
        public byte nCodeType { get; set; }

        /// <summary>True when the box passes its own check: a box that validates must not be empty.</summary>
        public bool ValidateIt(string title)
        {
            return Validate == Utilities.EnTextBoxValidate.NonValidate || !IsNullOrTextBoxEmpty();
        }

        /// <summary>Binds the box to a code column, with its direction and length; true when it is bound.</summary>
        public bool DataBindingsNTLDESC(Binding binding, string desc, cEnTxtDir dir, int maxLength, bool EnabledCoponent = true)
        {
            DataBindings.Add(binding);
            RightToLeft = dir == cEnTxtDir.ENxLeft2Right ? RightToLeft.No : RightToLeft.Yes;
            MaxLength = maxLength;
            if (EnabledCoponent)
                Enabled = true;
            return DataBindings.Count > 0;
        }

        /// <summary>Whether the text, when there is one, is wrong for the box: shorter or longer than its mask, or no number in a number box.</summary>
        public bool ErrorProvider
        {
            get
            {
                if (Text.Length == 0)
                    return false;
                if (!string.IsNullOrEmpty(mask) && Text.Length != mask.Length)
                    return true;
                decimal number;
                return IsNumeric && !decimal.TryParse(TextOut, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number);
            }
        }

        // Settings the designer gives the boxes of the tax-payer settings screen.
        public MyTextBox.BoxDirectionType BoxDirection { get; set; }
        public MyTextBox.DataType Data_Type { get; set; }
        public object ComeFromClass { get; set; }
        public string ErrorMessageForNullOrEmpty { get; set; }
        public object FireOtherClass_KeyDown { get; set; }
        public Control NextControlsInThisForm { get; set; }
        public Control NextControlsOutThisForm { get; set; }
        public Control NextControlsOutThisForm_AccessEnter { get; set; }
        public object Tag1 { get; set; }

        /// <summary>The designer gives some boxes a transparent back colour.</summary>
        public Amin8TextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        // cost screens
        /// <summary>The whole number the box holds; 0 when it holds none.</summary>
        public int GetIntValue()
        {
            return IntV ?? 0;
        }

        /// <summary>The number the box holds; 0 when it holds none.</summary>
        public decimal GetDecimalValue()
        {
            return DecimalValue;
        }

        /// <summary>Puts today's date (yyyy/MM/dd) in the box.</summary>
        public void NowDate()
        {
            Text = Utilities.PersianDate.TodayString;
        }

        /// <summary>The designer's settings of the box: what it holds, how it checks and shows its text.</summary>
        public bool isenable { get { return Enabled; } set { Enabled = value; } }
        public bool SelectTextOnFocus { get { return SelectOnGotFocus; } set { SelectOnGotFocus = value; } }
        public bool IsValid { get; set; }
        public System.Drawing.Color FocuesdColor { get; set; }
        public bool DisableSpaceFirstLastKey { get; set; }
        public string CustomStringCharacters { get; set; }
        public bool BeforeTextChanged { get; set; }
        public Type ValidatingType { get; set; }
        public string Datavalue { get; set; }
        public bool PersianMaskEnable { get; set; }

        /// <summary>Takes the focus with its text selected, so what is typed replaces it.</summary>
        public void SelectStart()
        {
            Focus();
            SelectAll();
        }

        /// <summary>The solar (Shamsi) date the box holds, as written (yyyy/mm/dd).</summary>
        public string ShamsiDate
        {
            get { return GetDate; }
        }

        /// <summary>The date the box holds (yyyy/MM/dd); null when it is empty.</summary>
        public string nDate
        {
            get { return IsNullOrTextBoxEmpty() ? null : GetDate; }
        }

        /// <summary>The amount the box holds (0 when none); setting it writes the amount.</summary>
        public decimal IntText
        {
            get { return decimal.TryParse(Text.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : 0M; }
            set { SetValue(value); }
        }

        /// <summary>Makes the box a date box that starts, while it is empty, at the given date.</summary>
        public void BeforeEnter(DateTimePickerFormat format, DateTime date)
        {
            if (IsNullOrTextBoxEmpty())
                Text = Utilities.PersianDate.ToShamsi(date);
        }

        /// <summary>The number the box holds (an Int32), else its text; null when it is empty.</summary>
        public object MyValue
        {
            get { return IntV.HasValue ? IntV.Value : Value; }
            set { SetValue(value); }
        }

        /// <summary>The digits shown after the decimal point.</summary>
        public short DecimalPlaceNumber { get; set; }

        /// <summary>Raised whenever the box's value changes.</summary>
        public event EventHandler DoubleValueChanged;

        /// <summary>The prefix a code starts with: an empty box shows it, so the user types the rest.</summary>
        public string PreText
        {
            get { return preText; }
            set
            {
                preText = value ?? "";
                if (Text.Length == 0)
                    Text = preText;
            }
        }
        private string preText = "";

        // club2: the task inbox's dates and times
        /// <summary>The box's Persian date as the Gregorian date "yyyy/MM/dd" (the text as it is where it is no date).</summary>
        public string MiladiDate
        {
            get
            {
                Utilities.PersianDate date;
                return Utilities.PersianDate.TryParse(Text, out date) ? date.ToDateTime().ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) : Text;
            }
        }

        /// <summary>The key a date box searches by: its Gregorian date.</summary>
        public string LKey
        {
            get { return MiladiDate; }
        }

        /// <summary>The box's time "HH:mm" (its text).</summary>
        public string Time
        {
            get { return Text.Trim(); }
        }

        // reserved invoices: the search box's hint
        private string watermark;

        /// <summary>The hint shown, greyed, in the box while it is empty and has not the focus.</summary>
        public string Watermark
        {
            get { return watermark; }
            set { watermark = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && TextLength == 0 && !Focused && !string.IsNullOrEmpty(watermark))
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, watermark, Font, ClientRectangle, System.Drawing.SystemColors.GrayText,
                        TextFormatFlags.VerticalCenter | (RightToLeft == RightToLeft.Yes ? TextFormatFlags.Right | TextFormatFlags.RightToLeft : TextFormatFlags.Left));
        }

        // club2: the family of the screens' fonts
        /// <summary>The font family the screens write in.</summary>
        public static string defFontFamily = "Tahoma";
        // sales2: whether the user may type in the box (an access check decides); a box not accessed is read-only
        public bool Accessed
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        // sales2: purchase/sale report dialog: the box's kind of text, its limits and colours, and its value as a number or text
        public clsDataBase.TextMode txtTextMode { get; set; }
        public int txtID { get; set; }
        public int txtLength { get; set; }
        public int txtMinLength { get; set; }
        /// <summary>Whether the box must be filled.</summary>
        public bool txtMandatory { get; set; }
        public decimal? Increment { get; set; }

        public bool txtReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public int txtMaxLength
        {
            get { return MaxLength; }
            set { MaxLength = value; }
        }

        public HorizontalAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        /// <summary>The colour of the box while it has the focus, and after it leaves it.</summary>
        public Color EnterBackgroundColor { get; set; }
        public Color ExitBackgroundColor { get; set; }

        public decimal ValueDecimal
        {
            get { return DecimalValue; }
            set { SetValue(value); }
        }

        public int ValueInt
        {
            get { return IntV ?? 0; }
            set { SetValue(value); }
        }

        public string ValueString
        {
            get { return TextOut; }
            set { Text = value; }
        }

        // chart parameters: whether the code box takes goods, goods groups or both
        public global::Utilities.EnControlType ControlType { get; set; }

        /// <summary>Designer settings of the box: its text direction, the data of its button, its display format,
        /// whether it has up/down arrows, which characters it takes, and its address form (bytes, rich).</summary>
        public System.Windows.Forms.RightToLeft TextDirection { get; set; }
        public object ButtonData { get; set; }
        public string FormatString { get; set; }
        public bool HaveUpDown { get; set; }
        public UserControls.AmIn InputAccepted { get; set; }
        public byte[] IPAddress { get; set; }
        public bool RichIP { get; set; }

        // goods attributes: whether the code box of an existing record takes a click to pick it
        public bool Clickable { get; set; } = true;

        // fish food coefficients: the decimals the box takes
        public int Digit
        {
            get { return DecimalPlaceNumber; }
            set { DecimalPlaceNumber = (short)value; }
        }
    }

    /// <summary>The text box under the name the Fennotro8 screens use, with their value names.</summary>
    public class Fennotro8TextBox : Amin8TextBox
    {
        /// <summary>The box's custom state: Enable lets it be typed in.</summary>
        public Utilities.EnCustomTextBox CT
        {
            get { return ct; }
            set { ct = value; Enabled = value == Utilities.EnCustomTextBox.Enable; }
        }
        private Utilities.EnCustomTextBox ct;

        public decimal? ValueDec
        {
            get { decimal v; return decimal.TryParse(TextOut, NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : null; }
            set { SetValue(value); }
        }

        public decimal? MyValue
        {
            get { return ValueDec; }
            set { ValueDec = value; }
        }

        public string TextFennotro
        {
            get { return TextOut; }
        }

        /// <summary>The typed text read as a number (0 when it is none) or as empty.</summary>
        public FennotroValue FennotroText
        {
            get { return new FennotroValue(TextOut); }
        }

        public class FennotroValue
        {
            private readonly string text;

            public FennotroValue(string text)
            {
                this.text = text ?? "";
            }

            public bool IsEmpty
            {
                get { return text.Trim().Length == 0; }
            }

            public double FennotroNumeric
            {
                get { double v; return double.TryParse(ToLatinDigits(text), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v) ? v : 0d; }
            }
        }
    
        public string Comment { get; set; }
        public bool LeftRightFormat { get; set; }
        public bool RaiseEvents { get; set; }

        /// <summary>The code the box holds (a customer's or group's code): its number, 0 when it holds none.</summary>
        public decimal CodeCustomer
        {
            get { return ValueDec ?? 0; }
            set { Text = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>Whether the box's value is accepted; a value that is not shows on a pink ground.</summary>
        public bool IsValidate
        {
            get { return isValidate; }
            set
            {
                isValidate = value;
                BackColor = value ? SystemColors.Window : Color.MistyRose;
            }
        }
        private bool isValidate = true;

        /// <summary>True when the box fails its check: text wrong for the box, or empty where it must be filled.</summary>
        public bool IsThereError()
        {
            return ErrorProvider || !ValidateIt(Name);
        }

        // warehouse: the settings the barcode dialog's box is laid out with
        /// <summary>The key search the box opens (its table, keys and shortcut), when one is set for it.</summary>
        public global::Utilities.KbSearch Kb_Search { get; set; }
        public string Kb_SearchQuery { get; set; }
        public int? Kb_SearchSizeX { get; set; }
        public int? Kb_SearchSizeY { get; set; }
        /// <summary>The keys (SendKeys notation) that open the box's key search.</summary>
        public string Shortcut { get; set; }
        public int? CaptionWidth { get; set; }
        public int? DecimialPoint { get; set; }
        public global::Utilities.Direction Dir { get; set; }
        public Control NextControl { get; set; }
        public Control PrevControl { get; set; }
        public Control ParentControl { get; set; }
        public int? NumberofChar { get; set; }
        public int? NumberofLine { get; set; }
        public Numbertype NumType { get; set; }
        public decimal? NumValue { get; set; }
        public TextBoxStop StopType { get; set; }
        public int? TextBoxWidth { get; set; }
        public string TextDisplay { get; set; }
        public string TextOrginal { get; set; }
        public string TextPad { get; set; }
        public int? TextWidth { get; set; }
        public string Typed { get; set; }
    }

    /// <summary>What a text box takes: a number or any text.</summary>
    public enum Numbertype
    {
        Number,
        Text,
    }

    /// <summary>Where focus stops on a text box: nowhere special, or not at all.</summary>
    public enum TextBoxStop
    {
        None,
        NoStop,
    }

    /// <summary>The direction a text box writes in.</summary>
    public enum cEnTxtDir
    {
        ENxLeft2Right,
        ENxRight2Left,
    }

    public enum OnlyTafsil
    {
        Non,
    }

    /// <summary>The text box of amounts.</summary>
    public class Amin8NumericTextBox : Amin8TextBox
    {
        /// <summary>Above zero, an empty or zero amount box shows "0" when it takes the focus.</summary>
        public static int Moalef0Rag { get; set; }
    }
}

namespace Elsanex.MyTextBox
{
    /// <summary>Where a text box stands in its box (the designer's BoxDirection).</summary>
    public enum BoxDirectionType { None, RightToLeft, LeftToRight }

    /// <summary>The kind of value a text box holds (the designer's Data_Type).</summary>
    public enum DataType { String, Numeric, Date, Money }
}
