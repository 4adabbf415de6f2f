using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace UserControls
{
    /// <summary>
    /// The program's label. Value shows a value in the label, formatted by InputMask when the value
    /// can be; FontColor and BackgroundColor are its fore and back colours. The other properties
    /// keep the look the designer gave.
    /// </summary>
    public class UCLabel : Label
    {
        private object value;

        public UCLabel()
        {
            RightToLeft = RightToLeft.Yes;
        }

        public object Value
        {
            get { return value; }
            set
            {
                if (value is int && Minimum.HasValue && (int)value < Minimum.Value)
                    value = Minimum.Value;
                if (value is int && Maximum.HasValue && (int)value > Maximum.Value)
                    value = Maximum.Value;
                this.value = value;
                IFormattable formattable = value as IFormattable;
                Text = formattable != null && !string.IsNullOrEmpty(InputMask)
                    ? formattable.ToString(InputMask, null)
                    : Convert.ToString(value);
            }
        }

        /// <summary>The least and the greatest number Value shows; a number beyond them shows as the bound.</summary>
        public int? Minimum { get; set; }

        public int? Maximum { get; set; }

        /// <summary>The .NET format that Value is shown with, such as "#,0".</summary>
        public string InputMask { get; set; }

        public Color FontColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public bool ReadOnly { get; set; }

        public DrawingStyle Appearance { get; set; }

        public DrawingStyle DrawingStyle { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public bool AllowAutoSize { get; set; }
        public bool AutoLocalizable { get; set; }
        public Color ColorFrom { get; set; }
        public bool IsBlink { get; set; }
        public bool UseUcLableEffect { get; set; }
        public bool IsPersian { get; set; }
        public int BorderRoundRatio { get; set; }
        public Color LinkColor { get; set; }
        public bool UseGradient { get; set; }
        public bool lockUCLanguage { get; set; }
        public bool useWhitchLanguageString { get; set; }
        public Point LocationThis { get; set; }
        public bool Multiline { get; set; }
        public bool NeedReinit { get; set; }
        public bool Rtl { get; set; }
        public string TextALL { get; set; }
        public bool JustAllowIranianChar { get; set; }
        public Color SymbolColor { get; set; }
        public string TitleText { get; set; }
        public bool UseHistory { get; set; }
        public Color BackColorBottom { get; set; }
        public Color BackColorTop { get; set; }
        public string CombineResourceKey { get; set; }
        public string ControlKey { get; set; }
        public bool DigitGrouping { get; set; }
        public int EffectLevel { get; set; }
        public bool Enable3dEffect { get; set; }
        public Font FontGroup { get; set; }
        public Font FontIn { get; set; }
        public bool IsLable { get; set; }
        public bool IsShowDafultInfo { get; set; }
        public bool IsUcDate { get; set; }
        public string Objtype { get; set; }
        public string PlaObake { get; set; }
        public string PlaVarede { get; set; }
        public Color TextColor { get; set; }
        public Color UclForeColor { get; set; }
        public Color backColor { get; set; }
        public Color backColorGroup { get; set; }
        public Color backColorIn { get; set; }
        public Color backColorInFocus { get; set; }
        public Color checkBorderColor { get; set; }
        public Color color1 { get; set; }
        public Color color2 { get; set; }
        public Color colorFoucusGroup { get; set; }
        public Color colorFoucusIn { get; set; }
        public int labelHeight { get; set; }
        public int labelWidth { get; set; }
        public Padding textMarginIn { get; set; }
        public string textTitle { get; set; }
    
        public DevComponents.DotNetBar.eDotNetBarStyle Label_style { get; set; }

        /// <summary>Binds the label to a source that only it reads; true when the binding is in place.</summary>
        public bool DataBindsWithNull(Binding binding, string propertyName, DataSourceUpdateMode updateMode)
        {
            binding.DataSourceUpdateMode = updateMode;
            DataBindings.Add(binding);
            return DataBindings[propertyName] != null;
        }
    
        /// <summary>Shows the label's image scaled to the image size given, within the label's size.</summary>
        public void ChangeWHImage(Size imageSize, Size labelSize)
        {
            Size = labelSize;
            if (BackgroundImage != null)
                BackgroundImage = new Bitmap(BackgroundImage, imageSize);
            BackgroundImageLayout = ImageLayout.Center;
        }

        public Utilities.IndFormsWords FrmWord { get; set; }
        public string SharhTedakhol { get; set; }

        /// <summary>The label that shows the count of a list's rows (this one), as the prints read it.</summary>
        public UCLabel Navigator { get { return this; } }

        /// <summary>The text box (by name) whose text the label shows as the search.</summary>
        public string SearchTextBoxName { get; private set; }

        public void SearchInTextBoxes(string textBoxName)
        {
            SearchTextBoxName = textBoxName;
        }

        /// <summary>The look of the search text the label shows (as a designer gives it).</summary>
        public DataGridViewCellStyle DefaultCellStyle { get; set; }

        // voucher permission report: the look the label takes under the mouse, its style names and the alignment
        // of its text
        public enum AatoStyleMouseDown { none, change_forecolor_enable }
        public enum AatoStyleMouseOver { none, change_forecolor_enable }
        public enum StyleItem { normal, metro }

        public AatoStyleMouseDown AutoStyleMouseDown { get; set; }
        public AatoStyleMouseOver AutoStyleMouseOver { get; set; }
        public string Style { get; set; }
        public StyleItem styleItem { get; set; }

        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleLeft ? StringAlignment.Near : StringAlignment.Far; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Near ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight; }
        }

        // sales2: purchase/sale report dialog: the name of the label's caption in the captions' list (none: its own text)
        public string LocName { get; set; }

        /// <summary>The label's text; "" while it says that the code was not found.</summary>
        public string TextNotFindNaught()
        {
            return Text == Elsanex.Messages.NotFind ? "" : Text;
        }

        /// <summary>The direction the label's text is written in.</summary>
        public System.Windows.Forms.RightToLeft TextDirection { get; set; }

        // hidden templates: the label shows the item chosen from a list (its DisplayMember), found by its ValueMember
        private object dataSource;
        private int selectedIndex = -1;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                SelectedIndex = ListItems.Count > 0 ? 0 : -1;
            }
        }

        private string displayMember;

        /// <summary>The member of the items the label shows (set, the chosen item shows anew).</summary>
        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value;
                SelectedIndex = selectedIndex;
            }
        }

        public string ValueMember { get; set; }

        private System.Collections.IList ListItems
        {
            get { return dataSource as System.Collections.IList ?? new object[0]; }
        }

        private static object MemberOf(object item, string member)
        {
            var property = string.IsNullOrEmpty(member) || item == null ? null : System.ComponentModel.TypeDescriptor.GetProperties(item)[member];
            return property == null ? item : property.GetValue(item);
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value >= 0 && value < ListItems.Count ? value : -1;
                Text = selectedIndex < 0 ? "" : Convert.ToString(MemberOf(ListItems[selectedIndex], DisplayMember));
            }
        }

        public object SelectedValue
        {
            get { return selectedIndex < 0 ? null : MemberOf(ListItems[selectedIndex], ValueMember); }
            set
            {
                int found = -1;
                for (int i = 0; i < ListItems.Count && found < 0; i++)
                    if (Equals(Convert.ToString(MemberOf(ListItems[i], ValueMember)), Convert.ToString(value)))
                        found = i;
                SelectedIndex = found;
            }
        }

        // tax invoices: the search line tells how many rows the list shows
        /// <summary>Takes the count of rows away from the label's text.</summary>
        public void ClearItemCount()
        {
            int at = Text.IndexOf(" (");
            if (at >= 0 && Text.EndsWith(")"))
                Text = Text.Substring(0, at);
        }

        /// <summary>The caption of the column the list is sorted on.</summary>
        public string OrderBy { get; set; }

        /// <summary>Adds the count of rows to the label's text.</summary>
        public void AddItemCount(int count)
        {
            Text = Text + " (" + count + ")";
        }

        // floating-level type picker: searching a grid with the label's text
        /// <summary>Shows in the grid only the rows of its list that match; the screen reads the label's text
        /// (searchFullName) as what is searched for.</summary>
        public void MakeSearch<T>(System.Linq.Expressions.Expression<Func<T, bool>> match, DataGridView grid)
        {
            var form = FindForm() as Elsanex.Amin8Form;
            if (form != null)
                form.searchFullName = Text;
            var source = grid.DataSource as BindingSource;
            var list = (source != null ? source.List : grid.DataSource) as DataBaseControlers.Amin8BindingList<T>;
            if (list != null)
                list.Filter(match);
        }

        // customers of a marketer, agents' report: the search the label holds
        /// <summary>The search typed (the label's text), the filter expression in it ("Mandeh > 0"; "" for a plain text),
        /// and the sum or count shown for it.</summary>
        public string searchstring { get; set; } = "";
        public string searchexpression { get; set; }
        public object searchsumorcount { get; set; }

        /// <summary>Reads the label's text as the search: an expression where it compares (=, &lt;, &gt;, like), else a plain text.</summary>
        public void analysisexpression()
        {
            searchstring = (Text ?? "").Trim();
            searchexpression = System.Text.RegularExpressions.Regex.IsMatch(searchstring, @"[=<>]|\blike\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase) ? searchstring : "";
        }

        // goods exit slip dialog: the label's font family
        public string FontName
        {
            get { return Font.Name; }
            set { Font = new Font(value, Font.Size, Font.Style); }
        }

        // multi-page report: the page number the label shows in its caption (CombineResourceKey)
        private string currentValue;

        /// <summary>
        /// The value the label shows in its caption: CombineResourceKey holds a key, then the Persian words, then an
        /// English key and words ("multipage40 صفحه@@ از@@ page40 Page@@ Of"); the value stands at the first @@ of
        /// the Persian words, and the words are read without the other @@.
        /// </summary>
        public string CurrentValue
        {
            get { return currentValue; }
            set
            {
                currentValue = value;
                if (string.IsNullOrEmpty(CombineResourceKey))
                {
                    Text = value;
                    return;
                }
                var words = CombineResourceKey.Split(' ').Skip(1).TakeWhile(w => w.Contains("@@") || !w.Any(char.IsDigit));
                string caption = string.Join(" ", words);
                int at = caption.IndexOf("@@");
                Text = (at < 0 ? caption + " " + value : caption.Substring(0, at) + " " + value + caption.Substring(at + 2)).Replace("@@", "").Trim();
            }
        }

        private Elsanex.Commons.RightToLeftForm setRightToLeft;

        /// <summary>The label's direction apart from its screen's (None: its own, as the designer gave it).</summary>
        public Elsanex.Commons.RightToLeftForm SetRightToLeft
        {
            get { return setRightToLeft; }
            set
            {
                setRightToLeft = value;
                if (value != Elsanex.Commons.RightToLeftForm.None)
                    RightToLeft = value == Elsanex.Commons.RightToLeftForm.Yes ? RightToLeft.Yes : RightToLeft.No;
            }
        }
    }

    /// <summary>The label under another name a screen uses.</summary>
    public class UCUCLabel : UCLabel
    {
    }
}
