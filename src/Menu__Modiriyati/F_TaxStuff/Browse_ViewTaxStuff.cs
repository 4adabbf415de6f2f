/*
 * Defines a browse form for clsListTaxStuff records, built on Fennotro8Form. Its constructor
 * passes a setting value and the current user to the base form, together with the fixed key
 * "TaxStuff". Its fields hold the grid, its BindingSource, the bound lists and one
 * column-properties object per displayed column. filterMethod turns a property name, a text value
 * and a FilterOperand into a LINQ expression predicate over clsListTaxStuff. That predicate can be
 * compiled, or handed to a query provider, to filter items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Reflection;
using UserControls;
using DevComponents.DotNetBar;
using DataBaseControlers.Class.F_TaxStuff;
using DataBaseControlers.Class._Menu___Modiriyati;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public class Browse_ViewTaxStuff : Fennotro8Form
    {
        /// <summary>
        /// Container for designer-created components; while it stays null, Dispose skips it and
        /// only the base form is disposed.
        /// </summary>
        private IContainer components = null;
        #region Define

        private NewFennotro8DataGridView dataGridView1;
        private BindingSource ds;
        public UCLabel lab_Search;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private Panel panel1;
        private NewUCGroupPanel fennotro8GroupPanel1;
        private OpenFileDialog openFileDialog1;
        clsShowMessage objShowMessage;
        ClsUTExcel objUTExcel;

        List<clsListTaxStuff> ListTaxStuff;
        Fennotro8BindingList<clsListTaxStuff> AList;
        clsListTaxStuff v;

        /// <summary>
        /// One column-properties object for each grid column the form can show.
        /// </summary>
        ClsColumnProperties ColPro__ID;
        ClsColumnProperties ColPro__DescriptionOfID;
        ClsColumnProperties ColPro__Date;
        ClsColumnProperties ColPro__Vat;
        ClsColumnProperties ColPro__Type;

        #endregion

        #region Dispose
        /// <summary>
        /// Standard dispose pattern: owned components are released only on an explicit Dispose
        /// (disposing true), not from a finalizer, while base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
        public string FileName { get; set; }
        public clsListTaxStuff View { get; set; }

        /// <summary>
        /// Forwards the setting and user unchanged to Fennotro8Form, together with the constant key
        /// "TaxStuff".
        /// </summary>
        public Browse_ViewTaxStuff(EnSetrr pESetrr, user pCurrentUser) :
            base(pESetrr, pCurrentUser, "TaxStuff") { }

        private void Browse_ViewTaxStuff_Load(object sender, EventArgs e)
        {

        }

        private void Browse_ViewTaxStuff_Shown(object sender, EventArgs e)
        {

        }

        private void Browse_ViewTaxStuff_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void Browse_ViewTaxStuff_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void Browse_ViewTaxStuff_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {

        }

        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {

        }

        /// <summary>
        /// Builds a predicate p =&gt; comparison(p.&lt;propertyName&gt;, filterString); the
        /// property must be of type string, because both sides are compared as strings.
        /// </summary>
        public Expression<Func<clsListTaxStuff, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            var parameter = Expression.Parameter(typeof(clsListTaxStuff), "p");
            // GetProperty returns null for a name that does not exist or is not public, and
            // Expression.Property then throws ArgumentNullException, so callers must pass an exact
            // public property name.
            PropertyInfo fieldInfo = typeof(clsListTaxStuff).GetProperty(propertyName);

            Expression left = Expression.Property(parameter, fieldInfo);
            Expression right = Expression.Constant(filterString);
            Expression filter = Expression.Equal(left, right);
            // Resolves the two-argument string.Compare overload, which compares by the current
            // culture and returns a negative number, zero or a positive number. Ordering operands
            // test that sign instead of comparing the strings directly, because string has no
            // greater-than or less-than operator for Expression to bind.
            MethodInfo compareMethod = typeof(string).GetMethod("Compare", new[] { typeof(string), typeof(string) });
            switch (filterOperand)
            {
                case FilterOperand.EqualTo:
                    filter = Expression.Equal(left, right);
                    break;
                case FilterOperand.gratherThan:
                    // Example: with a value of "B" and filterString "A", Compare returns a
                    // positive number, so the item passes gratherThan; an equal value returns 0
                    // and passes only the OrEqual variants.
                    filter = Expression.GreaterThan(Expression.Call(compareMethod, left, right), Expression.Constant(0));
                    break;

                case FilterOperand.lessThan:
                    filter = Expression.LessThan(Expression.Call(compareMethod, left, right), Expression.Constant(0));
                    break;

                case FilterOperand.gratherThanEqualTo:
                    filter = Expression.GreaterThanOrEqual(Expression.Call(compareMethod, left, right), Expression.Constant(0));
                    break;

                case FilterOperand.lessThanEqualTo:
                    filter = Expression.LessThanOrEqual(Expression.Call(compareMethod, left, right), Expression.Constant(0));
                    break;

                // Any operand not listed falls back to plain equality, which for strings is
                // ordinal and case-sensitive.
                default:
                    filter = Expression.Equal(left, right);
                    break;
            }
            return Expression.Lambda<Func<clsListTaxStuff, bool>>(filter, parameter);
        }

        void Evaluate()
        {

        }

        void fetch(bool IsLoad)
        {

        }

        void UpdateTaxStuff(DataTable dtExcelData)
        {

        }

        /// <summary>
        /// Returns true without inspecting its argument, so every table, a null one included, is
        /// accepted.
        /// </summary>
        private bool DataTableIsValidate(DataTable dtExcelData)
        {
            return true;
        }
        private void SetGrid()
        {

        }
        private void DoSort()
        {

        }
        private void DoSearch()
        {

        }

        //چاپ
        private void DoPrint(bool Preview)
        {

        }
        //پیش_نمایش_چاپ
        private void DoPrintWithPreview()
        {

        }
        //چاپ_بدون_پیش_نمایش
        private void DoPrintWithOutPreview()
        {

        }
        private void DoExit()
        {

        }
        private void DoEnd()
        {

        }
        private void DoHome()
        {

        }
        private void DoSelectRow()
        {

        }
        private void DoSelectAll()
        {

        }
        private void DoReverseSelect()
        {

        }
        private void DefineKey()
        {

        }
    }
}
