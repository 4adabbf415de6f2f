/*
 * Holds the design-time settings of one template field so a property grid can edit them, and reads
 * the field's list of options back from the form's Excel template. Each property except the
 * read-only name is a plain get/set over a field, and its attributes give the grid a category,
 * display name and description. The three report flags are strings edited through
 * TrueFalseConverter rather than bools. GetValueTitles needs _Name set to a range name in the
 * template and the container to be exactly a Form. It opens the workbook, reads that range's cell
 * comment and closes the workbook, and only when the comment starts with "#" does it split the
 * stored value into lines.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;

namespace Elsanex
{
    public class clsByaganiTempChecBox
    {
        /// <summary>
        /// Control passed to the constructor; GetValueTitles reads the template only when this is
        /// exactly a Form, and a null here makes that check throw.
        /// </summary>
        private Control PContainer;
        private Size _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private Color _BackgroundColor;
        private Color _ForeColor;
        private Font _Font;
        /// <summary>
        /// Public, so it can be set directly as well as through its multiline property;
        /// GetValueTitles treats it as one option per CRLF-separated line.
        /// </summary>
        public string _Value;
        private Point _Location;
        private clsBorder _Borders;
        /// <summary>
        /// The name property has no setter, so the grid shows it read-only; this field must be
        /// assigned directly, and GetValueTitles uses it as the Excel range name.
        /// </summary>
        public string _Name;
        public bool _GetValue;
        public int _TabIndex;
        public string _Header;
        /// <summary>
        /// These flags are kept as strings because the grid edits them through TrueFalseConverter.
        /// </summary>
        public string _ShowReport, _ShowInBasket, _ShowInSearch;

        public clsByaganiTempChecBox(Control ppContainer)
        {
            this.PContainer = ppContainer;
        }
    

        #region Design Panel
        [Description("مشخص کننده اندازه متن")]
        [Category("طرح بندی")]
        [DisplayName("اندازه")]
        public Size اندازه
        {
            get { return this._Size; }
            set { this._Size = value; }
        }

        [Description("مشخص کننده تراز افقی راست - میان - چپ")]
        [Category("ظاهر")]
        [DisplayName("تراز افقی")]
        public TTextAlign تراز
        {
            get { return this._TextAlign; }
            set { this._TextAlign = value; }
        }
        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        [Category("ظاهر")]
        [DisplayName("تراز عمودی")]
        public VerticalAlign تراز0عمودی
        {
            get { return this._VerticalAlign; }
            set { this._VerticalAlign = value; }
        }

        [Description("مشخص کننده رنگ پس زمینه متن")]
        [Category("ظاهر")]
        [DisplayName("رنگ پس زمینه")]
        public Color رنگ0پس0زمینه
        {
            get { return this._BackgroundColor; }
            set { this._BackgroundColor = value; }
        }
        [Description("مشخص کننده رنگ نوشته متن")]
        [Category("ظاهر")]
        [DisplayName("رنگ نوشته")]
        public Color رنگ0نوشته
        {
            get { return this._ForeColor; }
            set { this._ForeColor = value; }
        }

        [Description("مشخص کننده فونت متن")]
        [Category("ظاهر")]
        [DisplayName("فونت")]
        public Font فونت
        {
            get { return this._Font; }
            set { this._Font = value; }
        }

        /// <summary>
        /// The multiline editor lets a grid user type several lines, which GetValueTitles later
        /// splits on CRLF.
        /// </summary>
        [Description("مشخص کننده مقدار متن")]
        [Category("ظاهر")]
        [DisplayName("مقدار")]
        [EditorAttribute(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        public string مقدار
        {
            get { return this._Value; }
            set { this._Value = value; }
        }

        [Description("مشخص کننده موقعیت متن")]
        [Category("طرح بندی")]
        [DisplayName("موقعیت")]
        public Point موقعیت
        {
            get { return this._Location; }
            set { this._Location = value; }
        }

        [Description("ترسیم کادر")]
        [Category("ظاهر")]
        [DisplayName("ترسیم کادر")]
        public clsBorder Borders
        {
            get { return this._Borders; }
            set { this._Borders = value; }
        }

        /// <summary>
        /// Only a getter is defined, so the grid cannot change the name; _Name is set from outside.
        /// </summary>
        [Description("مشخص کننده نام متن")]
        [Category("ظاهر")]
        [DisplayName("نام")]
        public string نام
        {
            get { return this._Name; }
        }
        #endregion

        #region Control panel

        [Description("آیا ورود مقدار اجباري باشد")]
        [Category("کنترل")]
        [DisplayName("ورود مقدار اجباري")]
        public bool GetValue
        {
            get { return this._GetValue; }
            set { this._GetValue = value; }
        }

        [Description("ترتیب در ورود اطلاعات")]
        [Category("کنترل")]
        [DisplayName("ترتیب در ورود اطلاعات")]
        public int TabIndex
        {
            get { return this._TabIndex; }
            set { this._TabIndex = value; }
        }

        #endregion

        #region Report Panel

        [Category("گزارشات")]
        [DisplayName("عنوان در گزارشات")]
        [Description("عنوانی که در گزارش نمایش داده می شود")]
        [TypeConverter(typeof(LabelNameConvertor))]
        public string عنون_گزارش
        {
            get { return this._Header; }
            set { this._Header = value; }
        }

        [Category("گزارشات")]
        [DisplayName("نمایش در گزارشات")]
        [Description("در گزارش نمایش داده شود")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_گزارش
        {
            get { return this._ShowReport; }
            set { this._ShowReport = value; }
        }

        /// <summary>
        /// Listed under the control category even though it sits in the report region, so the grid
        /// groups it with GetValue and TabIndex.
        /// </summary>
        [Category("کنترل")]
        [DisplayName("نمایش در سبد انتخاب")]
        [Description("در سبد انتخاب نمایش داده شود")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_سبد_انتخاب
        {
            get { return this._ShowInBasket; }
            set { this._ShowInBasket = value; }
        }

        [Category("گزارشات")]
        [DisplayName("نمایش در جستجو")]
        [Description("در جستجو نمایش داده شود")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_جستجو
        {
            get { return this._ShowInSearch; }
            set { this._ShowInSearch = value; }
        }

        #endregion

        /// <summary>
        /// Returns the option lines of this field, or an empty array unless the container is a Form
        /// and the template marks the field's range with a comment beginning "#".
        /// </summary>
        public string[] GetValueTitles()
        {
            // This is an exact type-name match, so a class derived from Form reports its own name
            // and falls through to an empty result.
            if (this.PContainer.GetType().ToString() == "System.Windows.Forms.Form")
            {
                Microsoft.Office.Interop.Excel.Application exlApplication = CustomDataTables.GetExelOLE();
                Microsoft.Office.Interop.Excel.Workbook TemplateWorkbook = CustomDataTables.GetTemplateFormExcelFile((this.PContainer as Form).Name, exlApplication, Utilities.FormState.Active);
                // Excel sheet indexes start at 1, so this is the first sheet of the template.
                Microsoft.Office.Interop.Excel.Worksheet Worksheet = TemplateWorkbook.Worksheets[1];
                TemplateWorkbook.Activate();
                // Looks up the range by the field's name, so that name must be defined in the
                // template workbook.
                Microsoft.Office.Interop.Excel.Range r = Worksheet.get_Range(this._Name, Type.Missing);
                // When the cell has no comment, header becomes empty and the "#" test below fails,
                // which gives an empty result.
                string header = r.Comment == null ? string.Empty : r.Comment.Text(Type.Missing,
                                               Microsoft.Office.Interop.Excel.XlCommentDisplayMode.xlCommentDisplayModeShift,
                                               Type.Missing);
                // Closes without saving, and does so before the result is built, so reading the
                // comment leaves the template file unchanged.
                TemplateWorkbook.Close(false);
                if (header.StartsWith("#"))
                {
                    // Example: a value of "Yes\r\n\r\nNo" gives {"Yes", "No"}, because empty
                    // entries are dropped; with a count of 100, any text after the 99th piece
                    // stays joined in the last element.
                    if (string.IsNullOrEmpty(this.مقدار))
                        return new string[] { };
                    else
                        return this.مقدار.Split(new string[] { "\r\n" }, 100, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                    return new string[] { };
            }
            else
                return new string[] { };
        }
       
    }
}
