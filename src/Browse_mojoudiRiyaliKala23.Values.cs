using System;
using System.Windows.Forms;

namespace Elsanex
{
    public partial class Browse_mojoudiRiyaliKala23
    {
        /// <summary>The row's stock value (its Mablagh cell; empty: 0).</summary>
        private static decimal ConvertToDecimal(Utilities.EnSetrr kind, DataGridViewRow row)
        {
            object v = row.Cells["Mablagh"].Value;
            return v == null || v is DBNull ? 0 : Convert.ToDecimal(v);
        }

        /// <summary>The ticked row's stock value, as the total of all rows takes it.</summary>
        private static decimal ConvertToDecimal2(Utilities.EnSetrr kind, DataGridViewRow row)
        {
            return ConvertToDecimal(kind, row);
        }

        /// <summary>The grid's columns, in the order SetGrid sizes them, bound to the stock rows' fields (those atfetch never fills
        /// hidden); clmSel ticks a row.</summary>
        private static void AddStockColumns(DataGridView grid)
        {
            grid.AutoGenerateColumns = false;
            foreach (var name in new[] { "code", "id_Kala", "Moien", "Gorouh", "Naam_Kala", "Vahed", "FildLekiPishKharj", "FildPishKharj", "FildLekiLast", "FildLast", "FeeFarp", "Fee", "Mablagh" })
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, ReadOnly = true,
                    Visible = Array.IndexOf(new[] { "Moien", "Vahed", "FildLekiPishKharj", "FildPishKharj", "FildLekiLast", "FeeFarp" }, name) < 0 });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "clmSel", DataPropertyName = "clmSel" });
        }

        /// <summary>The bar's buttons, named and tagged as the click handler and SetDefault name them.</summary>
        private static void AddBarButtons(DevComponents.DotNetBar.BubbleBarTab tab)
        {
            var buttons = new[,] { { "preview", "پیش نمایش چاپ" }, { "print", "چاپ" }, { "selectall", "انتخاب همه" }, { "reverse", "برعکس انتخاب" },
                { "select", "انتخاب" }, { "unselect", "عدم انتخاب" }, { "group", "گروهی" }, { "groupparent", "گروهی تا پدر" }, { "offgroup", "غیر گروهی" },
                { "home", "اول" }, { "end", "آخر" }, { "sort", "مرتب سازی" }, { "search", "جستجو" }, { "exit", "خروج" } };
            for (int i = 0; i < buttons.GetLength(0); i++)
                tab.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = buttons[i, 0], Tag = buttons[i, 0], Text = buttons[i, 1] });
        }
    }
}
