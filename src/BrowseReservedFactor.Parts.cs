using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// The parts of the reserved invoices screen that its InitializeComponent does not make: the search box, the
    /// combo of row colours, the bar's buttons (search, sort, print, pick, exit) and its keys.
    /// </summary>
    public partial class BrowseReservedFactor
    {
        private GroupBox groupBox1;
        private Amin8TextBox Search_Text;
        private Janus.Windows.GridEX.EditControls.UIComboBox GridEXRowCombo;
        private BubbleButton PickUpButton;

        /// <summary>The ID of the invoice the list selects once its rows show (the one last picked).</summary>
        public long GetLAst { get; set; }

        private void InitializeParts()
        {
            Text = "فاکتورهای رزرو شده";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(800, 560);
            grdFactors.AllowUserToAddRows = false;
            grdFactors.ReadOnly = true;
            Search_Text = new Amin8TextBox { Name = "Search_Text", Location = new Point(100, 20), Size = new Size(150, 22) };
            GridEXRowCombo = new Janus.Windows.GridEX.EditControls.UIComboBox { Name = "GridEXRowCombo", Location = new Point(10, 20), Size = new Size(80, 22) };
            groupBox1 = new GroupBox { Name = "groupBox1", Size = new Size(260, 52) };
            groupBox1.Controls.Add(Search_Text);
            groupBox1.Controls.Add(GridEXRowCombo);
            newAmin8GroupPanel1.Controls.Add(groupBox1);
            groupBox1.BringToFront();
            var captions = new[,]
            {
                { "SearchButton", "جستجو" }, { "SortButton", "مرتب سازی" }, { "PrintPreview", "پیش نمایش" },
                { "PrintButton", "چاپ" }, { "PickUpButton", "انتخاب" }, { "ExitButton", "خروج" }
            };
            for (int i = 0; i < captions.GetLength(0); i++)
            {
                var button = new BubbleButton { Name = captions[i, 0], Text = captions[i, 1], TooltipText = captions[i, 1] };
                bubbleBarTab1.Buttons.Add(button);
                if (button.Name == "PickUpButton")
                    PickUpButton = button;
            }
            DefineKey();
        }
    }
}
