using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Orders;
using Utilities;

namespace Elsanex.Menu__EShop.F_ReportEshop
{
    // The rest of the web-shop orders report: its grid's columns, the screen's keys and status texts, the list its
    // rows go into, its search filters and messages.
    public partial class BrowseTotalOrdersReport
    {
        /// <summary>The keys the report acts on (F4 shows the order, F9 leaves), and its status bar's texts by key.</summary>
        private KeyId KeysDataView;
        private readonly StatusItem[] CStatus = Enumerable.Range(0, 12).Select(i => new StatusItem()).ToArray();
        private Keys lastKey;

        public class StatusItem
        {
            public string Description { get; set; }
        }

        /// <summary>The key pressed, where it is one the report acts on.</summary>
        private Keys MKeyDown
        {
            get
            {
                return (lastKey == Keys.F4 && KeysDataView.HasFlag(KeyId.F4)) || (lastKey == Keys.F9 && KeysDataView.HasFlag(KeyId.F9)) ? lastKey : Keys.None;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            lastKey = e.KeyCode;
            base.OnKeyDown(e);
        }

        private EnSetrr SetrrView
        {
            get { return ESetrr; }
            set { ESetrr = value; }
        }

        private EnSetrr ESetrrView
        {
            get { return ESetrr; }
        }

        private string LabelText
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>The report's template file name, the window's number, its tag, and where it was left on the screen.</summary>
        private string FileName { get; set; }
        private int WindowsCode { get; set; }
        private object tag;
        private int XMove { get; set; }
        private int YMove { get; set; }

        /// <summary>The date the sums are taken at.</summary>
        private DateTime DateWork
        {
            get { return DateTime.Today; }
        }

        private static string Resource(string text)
        {
            return ClsMain.GetResourceStr(text);
        }

        private void error(string text)
        {
            MessageBox.Show(text, Resource("خطا"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void message(string text)
        {
            MessageBox.Show(text, ToplamMessage.MessageTitle);
        }

        private DialogResult question(string title, string[] buttons, string text)
        {
            return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>The search filters applied to the list, the first on the order's goods (Name_Ghalam).</summary>
        private readonly List<object> AppliedFilters = new List<object>();

        private void CreateFilter()
        {
            AppliedFilters.Add(new NewAmin8AutoListFilter { Colname = "Name_Ghalam", StrSearch = lab_Search.Text ?? "" });
        }

        /// <summary>Sorts the list by the property of that name, where the orders have one.</summary>
        private void DoSortBy(string propertyName, ListSortDirection direction)
        {
            var property = TypeDescriptor.GetProperties(typeof(clsViewTotalOrdersReport))[propertyName];
            if (property != null)
                ((System.ComponentModel.IBindingList)AList).ApplySort(property, direction);
        }

        private object dataList;

        /// <summary>The screen's list: rows given to its binding source go into it, and the binding source shows it.</summary>
        private object DataSource
        {
            get { return dataList; }
            set
            {
                dataList = value;
                ds.DataSourceChanged -= TakeRows;
                ds.DataSourceChanged += TakeRows;
            }
        }

        private void TakeRows(object sender, EventArgs e)
        {
            var rows = ds.DataSource as IEnumerable<clsViewTotalOrdersReport>;
            var list = dataList as Amin8BindingList<clsViewTotalOrdersReport>;
            if (rows == null || list == null || ReferenceEquals(rows, list))
                return;
            list.ReplaceAll(rows.ToList());
            ds.DataSource = list;
        }

        /// <summary>The report's columns (made before the screen loads).</summary>
        protected override void OnLoad(EventArgs e)
        {
            dataGridView1.AutoGenerateColumns = false;
            foreach (var column in new[] {
                new { Name = "Code", Property = "Code", Text = "شماره سفارش" }, new { Name = "Date_Order", Property = "Date_Order", Text = "تاریخ" },
                new { Name = "Code_Hesab", Property = "Code_Hesab", Text = "کد حساب" }, new { Name = "Name_Hesab", Property = "Name_Hesab", Text = "نام حساب" },
                new { Name = "FName", Property = "FName", Text = "نام" }, new { Name = "Name_Person", Property = "Name_Person", Text = "نام مشتری" },
                new { Name = "Name_Ghalam", Property = "strGhalam", Text = "اقلام" }, new { Name = "ColPrice_Total", Property = "Price_Total", Text = "مبلغ کل" },
                new { Name = "ColTaeon_Price", Property = "Taeon_Price", Text = "تعاون" }, new { Name = "ColTax", Property = "Tax", Text = "مالیات" },
                new { Name = "ColDiscount", Property = "Discount", Text = "تخفیف" }, new { Name = "Colmalekiat_Naghli", Property = "Dues", Text = "هزینه ارسال" },
                new { Name = "ColCostard", Property = "Source", Text = "منبع" }, new { Name = "ColSpecialColor", Property = "Approved", Text = "تایید" } })
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column.Name, DataPropertyName = column.Property, HeaderText = column.Text });
            base.OnLoad(e);
        }
    }

    /// <summary>A search on a column of a list: the column and the text.</summary>
    public class NewAmin8AutoListFilter
    {
        public string Colname { get; set; }
        public string StrSearch { get; set; }
    }
}

namespace Elsanex
{
    /// <summary>The keys a report view acts on.</summary>
    [Flags]
    public enum KeyId { None = 0, F4 = 1, F9 = 2 }

    public enum Keyvalue { F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12 }

    public static class KeyData
    {
        /// <summary>A view that is accepted: F4 shows the record, F9 leaves.</summary>
        public static KeyId AcceptView()
        {
            return KeyId.F4 | KeyId.F9;
        }
    }

    /// <summary>The number formats of the web-shop reports.</summary>
    public static class DataSets
    {
        public const string FormatInt32 = "#,0";
        public const string FormatPrice = "#,0";

        public static string FormatSell(Utilities.EnSetrr setrr)
        {
            return FormatPrice;
        }
    }

    /// <summary>The colours of the reports' table headers.</summary>
    public static class TProperty
    {
        public static Color TableThemeColorText = Color.SteelBlue;
        public static Color TableThemeForeColorText = Color.White;
    }

    /// <summary>The web shop's orders.</summary>
    public static class DSdc
    {
        public static IQueryable<DataBaseControlers.Class.F_Orders.clsViewTotalOrdersReport> MyViewTotalOrdersReports
        {
            get { return LinqDataBaseDataContext.CurrentContext.GetTable<DataBaseControlers.Class.F_Orders.clsViewTotalOrdersReport>(); }
        }
    }

    /// <summary>The program's folder, where the report templates are kept.</summary>
    public static class DSprj
    {
        public static string Application_Path
        {
            get { return Application.StartupPath; }
        }
    }
}
