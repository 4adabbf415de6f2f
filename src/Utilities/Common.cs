using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>Base of the program's common functions (clsPublicFunction.Common): value reading and the
    /// tables that the field pickers fill.</summary>
    public class clsUTCommon
    {
        public int val_int(object value) => clsMath.val_int(value);

        public long val_long(object value) => clsMath.val_long(value);

        /// <summary>The caption of a table's column. The program's own list of captions overrides this;
        /// without one the column's name is its caption.</summary>
        public virtual string GetColumnCaption(string tableName, string columnName) => columnName;

        /// <summary>The table of a field picker: FieldName and its caption (FiledCaption, as the callers spell it).</summary>
        public DataTable CreateTblFileds()
        {
            var t = new DataTable("Fields");
            t.Columns.Add("FieldName", typeof(string));
            t.Columns.Add("FiledCaption", typeof(string));
            return t;
        }

        /// <summary>The table of a combo field's choices: ID and Name.</summary>
        public DataTable CreateTypeTable()
        {
            var t = new DataTable("Types");
            t.Columns.Add("ID", typeof(string));
            t.Columns.Add("Name", typeof(string));
            return t;
        }

        /// <summary>The Persian name of an invoice kind (an <see cref="EN_Factor"/> name).</summary>
        public string GetNameEnFactor(string factorKind) =>
            factorKind == EN_Factor.MahiRizi.ToString() ? "ماهی ریزی" : factorKind;

        /// <summary>An amount as text, with thousands separators when comma is set.</summary>
        public string FormatNumber(decimal value, bool comma) =>
            comma ? ClsNumber.ToMoney(value) : value.ToString("0.##", CultureInfo.InvariantCulture);
    }

    /// <summary>Reading numbers out of cells, rows and texts: null, DBNull, empty or a non-number give 0.</summary>
    public static class clsMath
    {
        public static int val_intEnum(Enum value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);

        public static int val_int(object value) => (int)Math.Round(value.ToDecimalOrNull() ?? 0);

        public static long val_long(object value) => (long)Math.Round(value.ToDecimalOrNull() ?? 0);

        public static byte val_Byte(object value) => (byte)Math.Max(0, Math.Min(255, val_int(value)));
    }

    public static class clsStaticFunction
    {
        /// <summary>The value's text; "" for null or DBNull.</summary>
        public static string ToStringNull(object value) => value == null || value is DBNull ? "" : value.ToString();

        /// <summary>The name of the property read in the expression (() =&gt; item.Name gives "Name").</summary>
        public static string GetPropertName<T>(System.Linq.Expressions.Expression<Func<T>> property) =>
            ((System.Linq.Expressions.MemberExpression)property.Body).Member.Name;
    }

    public static class ClsConvertor
    {
        public static string ToString(object value) => clsStaticFunction.ToStringNull(value);
    }

    /// <summary>Titles of cheque operations: the names of <see cref="EnAmaliatChek"/> and <see cref="EnD_P"/>.</summary>
    public class clsUTChekHeader
    {
        public string OnvanAmaliatChek(int operation) =>
            Enum.IsDefined(typeof(EnAmaliatChek), operation) ? ((EnAmaliatChek)operation).ToString().Replace('_', ' ') : "";

        /// <summary>The title of a cheque's direction (received, paid, ...).</summary>
        public string OnvanAmaliatChek(int operation, EnD_P direction) => direction.ToString().Replace('_', ' ');
    }

    public class clsUTStr
    {
        /// <summary>The text without spaces around it (null gives ""), with Arabic letter forms made Persian.</summary>
        public string Trim(string text) => (text ?? "").Trim().ArabiantoIran();
    }

    public static class clsUTString
    {
        public static clsUTStr clsUTStr { get; } = new clsUTStr();
    }

    public static class EnumManager
    {
        /// <summary>The [Description] of an enum value, else its name.</summary>
        public static string GetEnumDesc(Enum value)
        {
            var f = value.GetType().GetField(value.ToString());
            var d = f?.GetCustomAttribute<DescriptionAttribute>();
            return d?.Description ?? value.ToString();
        }
    }

    public static class Amin8FumctionUsingData
    {
        /// <summary>Whether a text reads as a value of the given type (Persian digits and separators allowed for numbers).</summary>
        public static bool IsValidValue(string text, Type type)
        {
            if (type == null) return false;
            if (type == typeof(string)) return true;
            string s = ClsNumber.ToLatinDigits(text ?? "").Trim();
            if (s.Length == 0) return false;
            if (type == typeof(DateTime)) return PersianDate.IsValid(s);
            if (type == typeof(bool)) return bool.TryParse(s, out _);
            try { Convert.ChangeType(s.Replace(",", ""), type, CultureInfo.InvariantCulture); return true; }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException) { return false; }
        }

        public static string GetNameComputer() => Environment.MachineName;
    }

    public static class Paths
    {
        /// <summary>The help file: the "HelpPath" setting, else Help.chm beside the program.</summary>
        public static string GetHelpPath() =>
            ConfigurationManager.AppSettings["HelpPath"] ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.chm");
    }

    public static class OtherControler
    {
        public static string RepeatString(string text, int count) => string.Concat(Enumerable.Repeat(text ?? "", Math.Max(count, 0)));
    }

    public static class FormatDataGridView
    {
        /// <summary>The width in pixels of <paramref name="chars"/> characters in the column's font.</summary>
        public static int ConvertSizeToPixels(DataGridViewColumn column, int chars)
        {
            var font = column?.DefaultCellStyle?.Font ?? column?.DataGridView?.Font ?? Control.DefaultFont;
            return TextRenderer.MeasureText(new string('0', Math.Max(chars, 1)), font).Width + 8;
        }

        /// <summary>The grid's plain look: right to left, whole-row selection, no row headers, no adding rows.</summary>
        public static void Execute(DataGridView grid)
        {
            grid.RightToLeft = RightToLeft.Yes;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.AllowUserToAddRows = false;
        }
    }

    public static class Font_Forms
    {
        /// <summary>Puts the font on the controls and all controls inside them.</summary>
        public static void SetFontFormInControls(Control.ControlCollection controls, Font font)
        {
            foreach (Control c in controls)
            {
                c.Font = font;
                SetFontFormInControls(c.Controls, font);
            }
        }
    }

    public static class Tools
    {
        /// <summary>The form fills the screen's working area; a window inside the main window fills the main window's area.</summary>
        public static void FillFullScreen(Form form) => form.Bounds = form.IsMdiChild ? form.Parent.ClientRectangle : Screen.FromControl(form).WorkingArea;

        public static PersianDate GetDateShamsi(string date) => PersianDate.Parse(date);

        public static string GetMyDateStringSh(PersianDate date) => date.ToString();

        // cost: the file a report is exported to
        /// <summary>The Excel file the user names to save to; empty when the user cancels.</summary>
        public static string SaveDialogExcelFile()
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls", DefaultExt = "xlsx" })
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
        }

        // order payment: the cash share rounded to the currency's unit
        /// <summary>The amount rounded down to a whole number of units (1: rials, 10: tomans); 12,345 by 10 gives 12,340.</summary>
        public static long RoundMablagh(long amount, long unit) => unit <= 1 ? amount : amount - amount % unit;
    }

    public static class InputLanguage
    {
        /// <summary>Switches the keyboard to the given language (the user's choice is not kept).</summary>
        public static void SetLanguage(object userId, CultureInfo culture)
        {
            var l = System.Windows.Forms.InputLanguage.FromCulture(culture);
            if (l != null) System.Windows.Forms.InputLanguage.CurrentInputLanguage = l;
        }
    }

    /// <summary>The captions, read through a screen's language (the screens' Language.language_String).</summary>
    public static class LanguageCaptions
    {
        public static void LoadFromXML(this EnLanguage language) => Language.LoadFromXML();

        public static string language_String(this EnLanguage language, string key) => Language.language_String(key);

        public static void language_LoadMemory(this EnLanguage language) => Language.LoadFromXML();

        // goods attributes, fish food coefficients: a message in the screen's language, a name with Persian letters
        public static string Tranlate(this EnLanguage language, string text) => Language.Tranlate(text);

        public static string GetPersianStringWithOutArabicChar(this EnLanguage language, string text) => Language.GetPersianStringWithOutArabicChar(text);
    }

    /// <summary>The program's captions by key, read from its language file.</summary>
    public static class Language
    {
        private static Dictionary<string, string> strings;

        /// <summary>The keyboard for Persian (and Arabic) text.</summary>
        public static readonly CultureInfo EnArabicKeyboard = new CultureInfo("fa-IR");

        /// <summary>Reads the captions: the "LanguageFile" setting, else Language.xml beside the program; elements
        /// &lt;string key="..."&gt;text&lt;/string&gt;. No file leaves the keys as captions.</summary>
        public static void LoadFromXML()
        {
            strings = new Dictionary<string, string>();
            string path = ConfigurationManager.AppSettings["LanguageFile"] ??
                          System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml");
            if (!System.IO.File.Exists(path)) return;
            foreach (var e in System.Xml.Linq.XDocument.Load(path).Descendants("string"))
            {
                var key = (string)e.Attribute("key");
                if (key != null) strings[key] = e.Value;
            }
        }

        /// <summary>The caption of a key; where the language file has none, the screens' caption of it (ClsMain.resx), else the key itself.</summary>
        public static string language_String(string key)
        {
            if (strings == null) LoadFromXML();
            return key != null && strings.TryGetValue(key, out var s) ? s : key == null ? null : Elsanex.ClsMain.GetResourceStr(key);
        }

        /// <summary>The captions as members: Language.loc.Key is the caption of "Key".</summary>
        public static readonly dynamic loc = new Captions();

        /// <summary>The program's language by its Persian name ("فارسی", "عربی", "انگلیسی"): the "Language" setting, else Persian.</summary>
        public static string CurrentLanguage => ConfigurationManager.AppSettings["Language"] ?? "فارسی";

        /// <summary>The text in the program's language: its caption when the language file has one.</summary>
        public static string Tranlate(string text) => language_String(text);

        private sealed class Captions : System.Dynamic.DynamicObject
        {
            public override bool TryGetMember(System.Dynamic.GetMemberBinder binder, out object result)
            {
                result = language_String(binder.Name);
                return true;
            }
        }

        /// <summary>The text with Arabic letter forms made Persian.</summary>
        public static string ChangeToPersian(string text) => text.ArabiantoIran();

        public static string GetPersianStringWithOutArabicChar(string text) => text.ArabiantoIran();
    }

    /// <summary>An item of a combo box or list: its shown name, its key and an optional value.</summary>
    public partial class ListCombo
    {
        public ListCombo() { }

        public ListCombo(string name, object id) { Name = name; ID = id; }

        public ListCombo(string name, object id, object value) : this(name, id) { Value = value; }

        public string Name { get; set; }
        public object ID { get; set; }
        public object Value { get; set; }
        public string Code { get; set; }
        public string Title { get => Name; set => Name = value; }
        public string Text => Name;
        /// <summary>The item's value, else (none, or a database null) its ID.</summary>
        public object DataValue => Value == null || Value is DBNull ? ID : Value;
        public object Key => ID;

        public override string ToString() => Name;

        /// <summary>An item for an enumeration's value: its number is the ID the list selects by.</summary>
        public ListCombo(Enum id, string name, bool enabled) : this(name, Convert.ToInt32(id)) { }

        /// <summary>Fills the combo with the items, after an item of key 0 named allText (when given) that stands
        /// for them all, and selects the item whose key is selectedID (the first when none).</summary>
        public static void BuildListCombo(System.Windows.Forms.ComboBox combo, System.Collections.Generic.IEnumerable<ListCombo> items,
            UltraDropDownStyle style, string allText, string selectedID)
        {
            var list = new System.Collections.Generic.List<ListCombo>();
            if (!string.IsNullOrEmpty(allText))
                list.Add(new ListCombo(allText, 0));
            list.AddRange(items);
            combo.DropDownStyle = style == UltraDropDownStyle.DropDownList ? System.Windows.Forms.ComboBoxStyle.DropDownList : System.Windows.Forms.ComboBoxStyle.DropDown;
            combo.DisplayMember = "Name";
            combo.ValueMember = "ID";
            combo.DataSource = list;
            int index = list.FindIndex(i => Convert.ToString(i.ID) == selectedID);
            if (list.Count > 0)
                combo.SelectedIndex = Math.Max(index, 0);
        }
    }

    public partial class ListCombo
    {
        // club2: the task inbox's statuses and priorities
        /// <summary>The statuses of a workflow task, in the order the inbox lists them (shown by Value, keyed by ID).</summary>
        public System.Collections.Generic.List<ListCombo> SelectToDoStatus()
        {
            var statuses = new[] { Tuple.Create(1, "ارجاع"), Tuple.Create(2, "پیگیری"), Tuple.Create(3, "پیگیری بعدی"), Tuple.Create(4, "چاره اندیشی انجام نشده"),
                Tuple.Create(5, "چاره اندیشی تکمیل شده"), Tuple.Create(7, "فعال"), Tuple.Create(-1, "غیر فعال"), Tuple.Create(-2, "خاتمه"), Tuple.Create(6, "خطا") };
            return statuses.Select(s => new ListCombo(s.Item2, s.Item1, s.Item2)).ToList();
        }

        /// <summary>The priorities of a workflow task (E_FlowPriorityLevel, by their descriptions).</summary>
        public System.Collections.Generic.List<ListCombo> SelectToDoPriority()
        {
            return Enum.GetValues(typeof(Elsanex.E_FlowPriorityLevel)).Cast<Elsanex.E_FlowPriorityLevel>().Select(p =>
            {
                var description = (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(typeof(Elsanex.E_FlowPriorityLevel).GetField(p.ToString()), typeof(System.ComponentModel.DescriptionAttribute));
                return new ListCombo(description.Description, (int)p, description.Description);
            }).ToList();
        }

        /// <summary>The statuses the notice board lists notices by (shown by Value, keyed by ID).</summary>
        public System.Collections.Generic.List<ListCombo> SelectCRMNoticeBoardStatus()
        {
            return DataBaseControlers.ViewCRMNoticeBoard.StatusNames.Select((name, i) => new ListCombo(name, i, name)).ToList();
        }

        /// <summary>Shows the goods list (those whose name holds the filter) to pick one from with Enter or a double
        /// click; Value is then the picked goods code, 0 when none is picked.</summary>
        public void CallForm(string yearCode, bool ownGoodsOnly, string filter, DataBaseControlers.user user)
        {
            Value = 0;
            List<ListCombo> goods;
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                goods = db.Kalas.OrderBy(k => k.idKala).ToList().Where(k => string.IsNullOrEmpty(filter) || (k.NameKala ?? "").Contains(filter))
                    .Select(k => new ListCombo(k.idKala + "  " + k.NameKala, k.idKala)).ToList();
            using (var form = new Form { Text = "کالاها", StartPosition = FormStartPosition.CenterParent, RightToLeft = RightToLeft.Yes, Size = new Size(400, 500) })
            {
                var list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name", DataSource = goods };
                list.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) form.DialogResult = DialogResult.OK; };
                form.Controls.Add(list);
                if (form.ShowDialog() == DialogResult.OK && list.SelectedItem is ListCombo picked)
                    Value = picked.ID;
            }
        }
    }

    /// <summary>Whether a list box may also be typed in (DropDown) or only chosen from (DropDownList).</summary>
    public enum UltraDropDownStyle { DropDown, DropDownList }

}
