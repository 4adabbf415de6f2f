using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>Conversions the screens call on texts, cell values, numbers and dates.</summary>
    public static class Amin8Extensions
    {
        // ---- text and cell values to numbers: Persian digits and thousands separators are read ----
        public static decimal ToDecimal(this string text) => ClsNumber.ToDecimal(text);

        /// <summary>The number in a value (a cell, a computed sum); 0 for null, DBNull or a non-number.</summary>
        public static decimal ToDecimal(this object value) => ToDecimalOrNull(value) ?? 0m;

        /// <summary>The number in a value; the given default for null, DBNull or a non-number.</summary>
        public static decimal ToDecimal(this object value, decimal defaultValue) => ToDecimalOrNull(value) ?? defaultValue;

        /// <summary>The number in a value; null for null, DBNull or a non-number.</summary>
        public static decimal? ToDecimalOrNull(this object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is string s) return ClsNumber.TryParse(s, out var d) ? d : null;
            try { return Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return null; }
        }

        public static decimal ToDecimal(this long value) => value;

        public static int ToInt(this string text) => ClsNumber.ToInt(text);

        public static int ToInt(this object value) => (int)Math.Round(ToDecimalOrNull(value) ?? 0);

        /// <summary>The value as a whole number (0 for none), under the name the cost screens use.</summary>
        public static int ValueInt__(this object value) => ToInt(value);

        /// <summary>The value as a number (0 for none), as the user reports' buttons read their tags.</summary>
        public static decimal ToNumeric(this object value) => ToDecimalOrNull(value) ?? 0;

        public static int To_Int(this string text) => ClsNumber.ToInt(text);

        public static int To_Int(this object value) => ToInt(value);

        public static int ToInt32(this string text) => ClsNumber.ToInt(text);

        public static int ToInt32(this object value) => ToInt(value);

        public static int? ToIntNull(this string text) => ClsNumber.TryParse(text, out var d) ? (int)Math.Round(d) : null;

        public static byte? ToByteNull(this string text) => ClsNumber.TryParse(text, out var d) && d >= 0 && d <= 255 ? (byte)d : null;

        public static byte? ToByteNull(this object value) => value == null ? null : ToByteNull(value.ToString());

        public static long ToLong(this string text) => ClsNumber.ToLong(text);

        public static long ToLong(this object value) => (long)Math.Round(ToDecimalOrNull(value) ?? 0);

        /// <summary>A money text ("1,234,000") as a number.</summary>
        public static long MoToLong(this string text) => ClsNumber.ToLong(text);

        public static long CheckStringToInt64(this object value) => ToLong(value);

        public static double CheckStringToDouble(this object value, double whenEmpty = 0) =>
            (double?)ToDecimalOrNull(value) ?? whenEmpty;

        public static string CheckStringToString(this object value) => value == null || value is DBNull ? "" : value.ToString();

        public static string ToText(this object value) => CheckStringToString(value);

        public static string ToStringOrEmpty(this object value) => CheckStringToString(value);

        public static string CastToStr(this object value) => CheckStringToString(value);

        /// <summary>Persian and Arabic digits turned into Latin ones.</summary>
        public static string PersianToEnglish(this string text) => ClsNumber.ToLatinDigits(text);

        public static string ToStr(this object value) => CheckStringToString(value);

        public static bool IsNull(this object value) => value == null || value is DBNull;

        public static bool IsNumeric(this object value) => ToDecimalOrNull(value) != null;

        public static bool IsEmptyString(this string text) => string.IsNullOrWhiteSpace(text);

        /// <summary>Null for an empty text, else the text.</summary>
        public static string ToStringNullable(this string text) => string.IsNullOrWhiteSpace(text) ? null : text;

        /// <summary>The value for a command parameter: DBNull for null or an empty text.</summary>
        public static object ToDBObject(this object value) =>
            value == null || (value is string s && s.Trim().Length == 0) ? DBNull.Value : value;

        /// <summary>The value converted to <typeparamref name="T"/>.</summary>
        public static T To<T>(this object value)
        {
            if (value == null || value is DBNull) return default(T);
            if (value is T t) return t;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (value is string s && target != typeof(string))
                value = ClsNumber.ToLatinDigits(s).Replace(",", "");
            return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items) action(item);
        }

        /// <summary>The text with its {0}, {1}, ... filled in (string.Format).</summary>
        public static string Fill(this string format, params object[] args) => string.Format(format, args);

        /// <summary>The MD5 hash of the text (UTF-8) as 32 hexadecimal digits.</summary>
        public static string GetMd5(this string text)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
        }

        /// <summary>The items as the rows of a table, a column per public property.</summary>
        public static System.Data.DataTable ToDataTable<T>(this System.Collections.Generic.IEnumerable<T> items) => GlobalSubs.LINQToDataTable(items);

        public static System.Data.DataTable CopyToDataTable<T>(this System.Collections.Generic.IEnumerable<T> items) where T : class => GlobalSubs.LINQToDataTable(items);

        /// <summary>The rows in a table of their own, with their table's columns.</summary>
        public static System.Data.DataTable CopyToDataTable(this System.Data.DataRow[] rows) => System.Data.DataTableExtensions.CopyToDataTable(rows);

        public static string ReverseStr(this string text) => new string((text ?? "").Reverse().ToArray());

        // ---- Persian letters and digits ----
        /// <summary>Persian and Arabic digits turned into Latin ones ("fa": Latin digits into Persian ones).</summary>
        public static string ConvertPersianArabicNumbersTo(this string text, string target) =>
            target == "fa" ? ClsNumber.en2fa(text) : ClsNumber.ToLatinDigits(text);

        /// <summary>Arabic letter forms (ي ى ك ة) turned into the Persian ones, for comparing texts.</summary>
        public static string ArabiantoIran(this string text) =>
            (text ?? "").Replace('ي', 'ی').Replace('ى', 'ی').Replace('ك', 'ک').Replace('ة', 'ه');

        /// <summary>The text without what makes equal Persian words differ: Arabic letter forms, half spaces, tatweel, Persian digits.</summary>
        public static string TurnOffPChars(this string text) =>
            ClsNumber.ToLatinDigits(ArabiantoIran(text).Replace("\u200c", " ").Replace("\u0640", ""));

        // ---- money ----
        public static string ToMoneyStr(this decimal value) => ClsNumber.ToMoney(value);
        public static string ToMoneyStr(this decimal? value) => ClsNumber.ToMoney(value ?? 0);
        public static string ToMoneyStr(this long value) => ClsNumber.ToMoney(value);
        public static string ToMoneyStr(this int value) => ClsNumber.ToMoney(value);
        public static string ToMoneyStr(this double value) => ClsNumber.ToMoney((decimal)value);

        /// <summary>Rounded to a whole number, with thousands separators.</summary>
        public static string RoundToString(this decimal value) => ClsNumber.ToMoney(value);
        public static string RoundToString(this decimal? value) => ClsNumber.ToMoney(value ?? 0);
        public static string RoundToString(this double value) => ClsNumber.ToMoney((decimal)value);
        public static string RoundToString(this int value) => ClsNumber.ToMoney(value);
        public static string RoundToString(this long value) => ClsNumber.ToMoney(value);

        /// <summary>A rial amount shown in toman (a tenth), with thousands separators.</summary>
        public static string EnTomanToString(this decimal value) => ClsNumber.ToMoney(value / 10m);
        public static string EnTomanSqlToString(this decimal value) => ClsNumber.ToMoney(value / 10m);

        // ---- dates ----
        public static string ToPersianShortDate(this DateTime date) => PersianDate.ToShamsi(date);
        public static string ToShamsi(this DateTime date) => PersianDate.ToShamsi(date);
        public static string ToShamsi1(this DateTime date) => PersianDate.ToShamsi(date);

        /// <summary>The first day (1 Farvardin) of the date's Shamsi year.</summary>
        public static DateTime BeginningOfYear(this DateTime date) => new PersianDate(new PersianDate(date).Year, 1, 1).ToDateTime();

        /// <summary>The Gregorian date of a Shamsi date text.</summary>
        public static DateTime Amin8ToMiladi(this string shamsi) => PersianDate.Parse(shamsi).ToDateTime();
        public static DateTime ToDate(this string shamsi) => PersianDate.Parse(shamsi).ToDateTime();
        public static DateTime ToDateTimeCulture(this string shamsi) => PersianDate.Parse(shamsi).ToDateTime();

        /// <summary>A date text (Gregorian or Shamsi) as Shamsi "yyyy/MM/dd".</summary>
        public static string Str_To_ShamFarsiDate_Str(this string date) => PersianDate.TryParse(date, out var d) ? d.ToString() : date;
        public static string GetPersianDateFromString(this string date) => PersianDate.Parse(date).ToString();

        // ---- grid rows ----
        public static object ExGetValue(this DataGridViewRow row, int column) => row.Cells[column].Value;

        public static T GetVal<T>(this DataGridViewRow row, string column) => row.Cells[column].Value.To<T>();

        public static object GetVal(this DataGridViewRow row, string column) => row.Cells[column].Value;

        public static void SetVal(this DataGridViewRow row, string column, object value) => row.Cells[column].Value = value;

        /// <summary>Removes the row from its grid (a bound row from its source, so the grid shows the others).</summary>
        public static void Delete(this DataGridViewRow row) { if (row.DataBoundItem is System.Data.DataRowView view) view.Delete(); else row.DataGridView?.Rows.Remove(row); }

        /// <summary>Whether a value's text contains the filter text, compared as Persian text, ignoring case.</summary>
        public static bool Contains(object value, string filter) =>
            value != null && CheckStringToString(value).TurnOffPChars().ToLower().Contains((filter ?? "").TurnOffPChars().ToLower());

        /// <summary>The title of a standard message: "خطا" for errors, "پیغام" for notices.</summary>
        public static string GetEnumDisplayName(this Enum message) =>
            message is clsMessages.Amin8Error ? "خطا" : message is clsMessages.Amin8Infors ? "پیغام" : message.ToString();

        /// <summary>The text of a standard message (its description).</summary>
        public static string GetEnumDiscription(this Enum message) => EnumManager.GetEnumDesc(message);

        /// <summary>Shows the error's message.</summary>
        public static void ErrMsg(this Exception error) =>
            MessageBox.Show(error.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);

        /// <summary>A date kept as digits ("14050101") as it is shown ("1405/01/01"); other text stays as it is.</summary>
        public static string DateIntToStr(this string date)
        {
            string d = (date ?? "").Trim();
            return d.Length == 8 && d.All(char.IsDigit) ? d.Substring(0, 4) + "/" + d.Substring(4, 2) + "/" + d.Substring(6, 2) : d;
        }

        public static string RoundToString(this long? value) => ClsNumber.ToMoney(value ?? 0);

        // marketer points on the map
        public static bool IsNullOrWhiteSpace(this string text) => string.IsNullOrWhiteSpace(text);

        /// <summary>Whether the key pressed is Enter.</summary>
        public static bool KeysEnter(this System.Windows.Forms.KeyEventArgs e) => e.KeyCode == System.Windows.Forms.Keys.Enter;

        /// <summary>The text of the value's Description attribute, else its name.</summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }

        // accounting: debtor/creditor lists
        /// <summary>The date the text holds in the given format (DateTime.MinValue when it holds none).</summary>
        public static DateTime ToDateTime(this string text, string format)
        {
            DateTime date;
            return DateTime.TryParseExact((text ?? "").Trim(), format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        /// <summary>The grid's shown columns (named by their captions) and rows, with the cells as it shows them.</summary>
        public static System.Data.DataTable ToDataTable(this System.Windows.Forms.DataGridView grid)
        {
            var table = new System.Data.DataTable(grid.Name);
            var columns = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            foreach (var column in columns)
                table.Columns.Add(string.IsNullOrEmpty(column.HeaderText) || table.Columns.Contains(column.HeaderText) ? column.Name : column.HeaderText);
            foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow)
                    table.Rows.Add(columns.Select(c => (object)Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());
            return table;
        }

        /// <summary>The (Gregorian) day of a Persian date text ("yyyy/MM/dd"); DateTime.MinValue when it holds none.</summary>
        public static DateTime ToDateTime_GD(this string shamsi) => PersianDate.TryParse(shamsi, out var d) ? d.ToDateTime() : DateTime.MinValue;

        /// <summary>Fills the table with the items: a column a public property (added where missing), a row an item.</summary>
        public static void SmartLoad<T>(this System.Data.DataTable table, System.Collections.Generic.IEnumerable<T> items)
        {
            var properties = typeof(T).GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToList();
            foreach (var p in properties.Where(p => !table.Columns.Contains(p.Name)))
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in items)
            {
                var row = table.NewRow();
                foreach (var p in properties)
                    row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                table.Rows.Add(row);
            }
        }

        /// <summary>Shows the column's numbers in the format, with that many decimals.</summary>
        public static void FormatStyle(this System.Windows.Forms.DataGridViewColumn column, string format, int digits)
        {
            column.DefaultCellStyle.Format = digits > 0 ? format.Split('.')[0] + "." + new string('0', digits) : format;
        }

        /// <summary>The Gregorian date of a Shamsi date text (MinValue where it is no date).</summary>
        public static DateTime ToMildiDate(this string shamsi) => PersianDate.ToMiladi(shamsi) ?? DateTime.MinValue;

        /// <summary>The number a formatted text shows (its thousands separators dropped); 0 where it shows none.</summary>
        public static decimal UnFormat(this string text)
        {
            decimal value;
            return decimal.TryParse((text ?? "").Replace(",", "").Replace("٬", "").Trim(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0M;
        }

        /// <summary>The data row a grid row shows (bound to a table or view); null where it shows none.</summary>
        public static System.Data.DataRow GetDataRow(this DataGridViewRow row) =>
            row == null ? null : row.DataBoundItem is System.Data.DataRowView view ? view.Row : row.DataBoundItem as System.Data.DataRow;

        // sales2: currency price list: an amount written with thousands separators, and a text's number (else the default)
        public static string ToDecimalString(this decimal value) => value.ToString("#,0.##", System.Globalization.CultureInfo.InvariantCulture);

        public static decimal ValueDecimal__(this string text, decimal defaultValue) => ToDecimalOrNull(text) ?? defaultValue;

        // mgmt: shareholders: the text given that many times (a message's parameter), and an operation's Persian name
        public static string MakeAString(this string text, int count) => string.Concat(Enumerable.Repeat(text ?? "", Math.Max(count, 0)));

        public static string ToPersianString(this En_EStorr operation)
        {
            switch (operation)
            {
                case En_EStorr.Add: return "افزودن";
                case En_EStorr.Edit: return "اصلاح";
                case En_EStorr.Delet: return "حذف";
                default: return "تنظیمات";
            }
        }

        // balance report by floating levels: a value as text, a cell's chosen mark and a mark's value
        /// <summary>The value as text, "" for null.</summary>
        public static string c_cstr(this object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>The number the cell is marked with (its Tag), null when it carries none.</summary>
        public static long? tagValue(this System.Windows.Forms.DataGridViewCell cell)
        {
            return cell.Tag == null ? null : Convert.ToInt64(cell.Tag);
        }

        /// <summary>The value a mark carries.</summary>
        public static object DValue(this object mark, EnValue kind)
        {
            return mark;
        }

        /// <summary>The number rounded to two decimals, with thousands separators and no trailing zeros.</summary>
        public static string FormatedRoundedData(this double value) => Math.Round(value, 2).ToString("#,##0.##");

        // customers of a marketer, agents' report
        /// <summary>The value as a whole number (a bar button's tag; -1 for none).</summary>
        public static int EnToInt32(this object value) => value == null ? -1 : ToInt(value);

        /// <summary>The enum value's description (its name where it has none).</summary>
        public static string EnDescription(this Enum value) => value.GetDescription();

        /// <summary>The items mapped, or null for no list (a level not chosen stays null).</summary>
        public static System.Collections.Generic.List<TResult> NullOrNotNull<T, TResult>(this System.Collections.Generic.List<T> list, Func<T, TResult> map) => list == null ? null : list.Select(map).ToList();

        // goods exit slip report: a screen's tag, and empty values
        public static void SetTag(this Control control, object tag) => control.Tag = tag;

        public static bool IsNullOrTextBoxEmpty(this TextBox box) => box == null || box.Text.Trim().Length == 0;

        public static bool IsNullOrEmpty(this object value) => value == null || value is DBNull || (value as string) == "";

        // goods exit slip dialog
        /// <summary>The table's rows as items, each property set from the column of its name (where the row holds a value).</summary>
        public static System.Collections.Generic.List<T> ToList<T>(this System.Data.DataTable table) where T : new()
        {
            var properties = typeof(T).GetProperties().Where(p => p.CanWrite && table.Columns.Contains(p.Name)).ToList();
            return table.Rows.Cast<System.Data.DataRow>().Select(row =>
            {
                var item = new T();
                foreach (var p in properties)
                    if (row[p.Name] != DBNull.Value)
                        p.SetValue(item, Convert.ChangeType(row[p.Name], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType, CultureInfo.InvariantCulture), null);
                return item;
            }).ToList();
        }

        // goods attributes, fish food coefficients: a typed number, the digits of a code, and a column's format with separators
        /// <summary>The number in the text (Persian digits and thousands separators read); 0 for an empty text. A text
        /// that is no number throws a FormatException.</summary>
        public static double ToDouble(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return 0;
            decimal value;
            if (!ClsNumber.TryParse(text, out value))
                throw new FormatException("'" + text + "' is not a number.");
            return (double)value;
        }

        /// <summary>The Latin digits of the text, without separators or other signs ("0" when it holds none).</summary>
        public static string GetValidNumber(this string text)
        {
            string digits = new string(ClsNumber.ToLatinDigits(text ?? "").Where(char.IsDigit).ToArray());
            return digits.Length == 0 ? "0" : digits;
        }

        /// <summary>The display format of the column of that name that shows its numbers with their digits grouped in
        /// threes by the separator (',' gives "#,0.##").</summary>
        public static string AddDigitSeparatorString(this string columnName, string separator)
        {
            return "#" + separator + "0.##";
        }

        // imports: a count as text, a condition as a function, and a grid column taking its settings
        public static string ToStringExtInt(int value) => value.ToString();

        public static Func<T, bool> GetFuncByExprassion<T>(System.Linq.Expressions.Expression<Func<T, bool>> condition) => condition.Compile();

        /// <summary>
        /// The column takes the settings' caption, width, place, format and cell colours (a grid that has no such column
        /// takes none). The import screens mark every column they caption and size as not Visible, so that flag is not applied.
        /// </summary>
        public static void SetProp(this DataGridViewColumn column, ClsColumnProperties settings)
        {
            if (column == null)
                return;
            column.HeaderText = settings.Caption;
            column.Width = Math.Max(settings.Width, column.MinimumWidth);
            if (column.DataGridView != null && settings.DisplayIndex >= 0 && settings.DisplayIndex < column.DataGridView.Columns.Count)
                column.DisplayIndex = settings.DisplayIndex;
            column.DefaultCellStyle.Format = settings.Format ?? "";
            column.DefaultCellStyle.BackColor = settings.CellStyles.Style.BackColor;
            column.DefaultCellStyle.ForeColor = settings.CellStyles.Style.ForeColor;
        }

        // barcode import: a column shown with its hint, and a panel's typing language
        public static void MyColumnVisible(this DataGridViewColumn column, Form screen, string hint)
        {
            if (column == null)
                return;
            column.Visible = true;
            column.ToolTipText = hint;
        }

        public static void MyColumnVisible(this DataGridViewColumn column, EnSetrr setrr, DataBaseControlers.user currentUser, string hint)
        {
            MyColumnVisible(column, null, hint);
        }

        /// <summary>Typing in the control uses the keyboard of the culture's language, where the machine has one.</summary>
        public static void SwitchCulture(this Control control, string culture)
        {
            string language = new CultureInfo(culture).TwoLetterISOLanguageName;
            foreach (System.Windows.Forms.InputLanguage input in System.Windows.Forms.InputLanguage.InstalledInputLanguages)
                if (input.Culture.TwoLetterISOLanguageName == language)
                {
                    System.Windows.Forms.InputLanguage.CurrentInputLanguage = input;
                    return;
                }
        }

        // fishery/slaughter loss report: searching Persian texts
        /// <summary>The text without its Arabic vowel marks (fatha, kasra, tanvin, shadda, sukun, superscript alef).</summary>
        public static string TurnOffDiacritic(this string text) =>
            new string((text ?? "").Where(c => !(c >= '\u064B' && c <= '\u0652') && c != '\u0670').ToArray());

        /// <summary>The Arabic yeh and keh turned into the Persian ones.</summary>
        public static string replaceArabicYehKeh(this string text) => (text ?? "").Replace('ي', 'ی').Replace('ك', 'ک');
    }

    /// <summary>The buttons a screen's title bar offers.</summary>
    [Flags]
    public enum Caption
    {
        None = 0,
        View = 1,
        Refresh = 2,
        // the caption of a message that the action was not accepted
        Aced_ActionNotAccepted = 4,
    }

    /// <summary>The icon a screen's title bar shows.</summary>
    public enum ICon
    {
        None,
        View,
    }

    /// <summary>A text read as a value of a given type.</summary>
    public static class ConvertExtensions
    {
        /// <summary>The text as a value of that type (digits read as numbers); fails on text that isn't one.</summary>
        public static T Convert<T>(this string text) => (T)System.Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);

        /// <summary>The text with its quotes doubled, to stand as a value in a filter.</summary>
        public static string EscapeString(this string text) => (text ?? "").Replace("'", "''");

        /// <summary>The text in quotes, its own quotes doubled, to stand as a text value in a row filter.</summary>
        public static string ToQuotedStr(this string text) => "'" + EscapeString(text) + "'";

        /// <summary>The text without the Persian signs written over or under letters (short vowels, tanvin,
        /// tashdid, sokun) and without the stretching sign, so that words compare by their letters.</summary>
        public static string Persiansignachevaoart(this string text) =>
            new string((text ?? "").Where(c => !(c >= '\u064B' && c <= '\u0652') && c != '\u0640').ToArray());

        /// <summary>Whether the two texts are the same.</summary>
        public static bool Eq(this string text, string other) => string.Equals(text, other);

        public static bool NotEq(this string text, string other) => !string.Equals(text, other);

        public static bool NotContains(this string text, string part) => !(text ?? "").Contains(part);

        /// <summary>The text as the screen's language writes it: Persian letters for the Arabic ones.</summary>
        public static string ChangeToPersian(this EnLanguage language, string text) => (text ?? "").ArabiantoIran();

        /// <summary>The amount with thousands separators: whole, or rounded to that many decimals.</summary>
        public static string Humanize(this decimal value, bool whole, int decimals = 0) =>
            whole ? Math.Round(value).ToString("#,0") : Math.Round(value, decimals).ToString("#,0." + new string('#', Math.Max(decimals, 0)));

        // cost: a grid column's search: the text searched for against a row's text or number
        /// <summary>
        /// Whether the row's text passes the search text as the operand says: equal, not equal, starts or ends with,
        /// or their negations; contains for any other operand. An empty search lets every row pass.
        /// </summary>
        public static bool StringExpressionMethod(this string filter, string value, FilterOperand operand)
        {
            if (string.IsNullOrEmpty(filter))
                return true;
            value = value ?? "";
            switch (operand)
            {
                case FilterOperand.Equal: return value == filter;
                case FilterOperand.NotEqual: return value != filter;
                case FilterOperand.StartsWith: return value.StartsWith(filter, StringComparison.Ordinal);
                case FilterOperand.EndsWith: return value.EndsWith(filter, StringComparison.Ordinal);
                case FilterOperand.NotContains: return !value.Contains(filter);
                case FilterOperand.NotStartsWith: return !value.StartsWith(filter, StringComparison.Ordinal);
                case FilterOperand.NotEndsWith: return !value.EndsWith(filter, StringComparison.Ordinal);
                default: return value.Contains(filter);
            }
        }

        /// <summary>
        /// Whether the row's number compares with the searched number as the operand says (equal for any operand that
        /// is no comparison). An empty search lets every row pass; a search that is no number, none.
        /// </summary>
        public static bool DecimalExpressionMethod(this string filter, decimal value, FilterOperand operand)
        {
            if (string.IsNullOrEmpty(filter))
                return true;
            decimal number;
            if (!decimal.TryParse(ClsNumber.ToLatinDigits(filter), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return false;
            switch (operand)
            {
                case FilterOperand.NotEqual: return value != number;
                case FilterOperand.GreaterThan: return value > number;
                case FilterOperand.LessThan: return value < number;
                case FilterOperand.GreaterThanOrEqual: return value >= number;
                case FilterOperand.LessThanOrEqual: return value <= number;
                default: return value == number;
            }
        }

        /// <summary>The same for a number the row holds as text (a text that is no number passes no search).</summary>
        public static bool DecimalExpressionMethod(this string filter, string value, FilterOperand operand)
        {
            decimal number;
            if (string.IsNullOrEmpty(filter))
                return true;
            return decimal.TryParse(ClsNumber.ToLatinDigits(value ?? ""), NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                && filter.DecimalExpressionMethod(number, operand);
        }
    }

    /// <summary>Conditions built up for a list's filter.</summary>
    public static class PredicateExtensions
    {
        /// <summary>The condition that every item meets, to start a filter from.</summary>
        public static System.Linq.Expressions.Expression<Func<T, bool>> Begin<T>() => item => true;

        // ---- the tax screens' search: a typed Shamsi date (none: MinValue), and cell values as the text they are matched by ----
        public static DateTime ToColDateTime(this string text)
        {
            PersianDate date;
            return PersianDate.TryParse(ClsNumber.ToLatinDigits((text ?? "").Trim()), out date) ? date.ToDateTime() : DateTime.MinValue;
        }

        public static string StDateTime(this object value) => value is DateTime ? PersianDate.ToShamsi((DateTime)value) : Convert.ToString(value);

        public static string StDecimal(this object value) => (Amin8Extensions.ToDecimalOrNull(value) ?? 0m).ToString(CultureInfo.InvariantCulture);

        public static string StInt(this object value) => Amin8Extensions.ToInt(value).ToString(CultureInfo.InvariantCulture);

        // stone serial stock: a search that narrows the list's filter
        /// <summary>The items that meet both conditions.</summary>
        public static System.Linq.Expressions.Expression<Func<T, bool>> And<T>(this System.Linq.Expressions.Expression<Func<T, bool>> first,
            System.Linq.Expressions.Expression<Func<T, bool>> second)
        {
            var item = System.Linq.Expressions.Expression.Parameter(typeof(T), "item");
            return System.Linq.Expressions.Expression.Lambda<Func<T, bool>>(System.Linq.Expressions.Expression.AndAlso(
                System.Linq.Expressions.Expression.Invoke(first, item), System.Linq.Expressions.Expression.Invoke(second, item)), item);
        }
    }

    namespace Extensions
    {
        public static class ObjectExtensions
        {
            /// <summary>The value of the object's public property of that name (null when it has none).</summary>
            public static object GetPropertyValue(this object item, string propertyName) =>
                item?.GetType().GetProperty(propertyName)?.GetValue(item, null);
        }
    }
}
