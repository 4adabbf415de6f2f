using System.ComponentModel;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    partial class Browse_TakhfifatCapillary
    {
        private IContainer components;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel grpTakhfifat;
        private FlowLayoutPanel flpFields;
        private Amin8DataGridView grdBayGani;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.grpTakhfifat = new UserControls.NewUCGroupPanel();
            this.flpFields = new FlowLayoutPanel();
            this.grdBayGani = new Amin8DataGridView();
            ((ISupportInitialize)(this.grdBayGani)).BeginInit();
            this.SuspendLayout();

            // the bar: search (F5), sort (F6), delete (F8), edit (F2), add from the price list (F9), exit, last and first row
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "تخفیف پلکانی";
            foreach (var button in new[] { new[] { "btnSearch", "جستجو" }, new[] { "btnSort", "مرتب سازی" }, new[] { "btnDelete", "حذف" },
                new[] { "btnEdit", "اصلاح" }, new[] { "btnAdd", "افزودن از لیست قیمت" }, new[] { "btnExit", "خروج" },
                new[] { "btnEnd", "ردیف آخر" }, new[] { "btnHome", "ردیف اول" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button[0], Text = button[1], Tooltip = button[1] });
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Height = 70;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            // the tier (from, to) and the fields of a goods row, each standing for the grid's column of its DataField
            this.flpFields.Name = "flpFields";
            this.flpFields.Dock = DockStyle.Fill;
            foreach (var field in new[] { new[] { "Az", "از", "" }, new[] { "Ta", "تا", "" }, new[] { "Code", "کد کالا", "Code" },
                new[] { "CodeGorouh", "کد گروه", "CodeGorouh" }, new[] { "TedadYek", "تعداد در واحد", "TedadYek" }, new[] { "cmbVahed", "واحد", "Vahed" },
                new[] { "GhymatYek", "قیمت واحد", "GhymatYek" }, new[] { "TedadNotVaccume", "تعداد بدون وکیوم", "TedadNotVaccume" },
                new[] { "TedadVaccume", "تعداد وکیوم", "TedadVaccume" }, new[] { "GhymatTafNotVaccume", "تفاوت قیمت بدون وکیوم", "GhymatTafNotVaccume" },
                new[] { "GhymatTafVaccume", "تفاوت قیمت وکیوم", "GhymatTafVaccume" }, new[] { "SumTedad", "جمع کل", "SumTedad" }, new[] { "Mablagh", "مبلغ", "Mablagh" } })
            {
                Control box = field[0] == "cmbVahed" ? (Control)new myCombo { DataField = field[2] } : new myTextBox { DataField = field[2] };
                box.Name = field[0];
                box.Width = 90;
                this.flpFields.Controls.Add(new Label { Text = field[1], AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
                this.flpFields.Controls.Add(box);
            }
            this.grpTakhfifat.Name = "grpTakhfifat";
            this.grpTakhfifat.Text = "تخفیف پلکانی";
            this.grpTakhfifat.Dock = DockStyle.Top;
            this.grpTakhfifat.Height = 90;
            this.grpTakhfifat.Controls.Add(this.flpFields);

            // the goods rows of the tier: the goods code first
            this.grdBayGani.Name = "grdBayGani";
            this.grdBayGani.Dock = DockStyle.Fill;
            this.grdBayGani.AutoGenerateColumns = false;
            this.grdBayGani.RowHeadersVisible = false;
            foreach (var column in new[] { new[] { "Code", "کد کالا" }, new[] { "CodeGorouh", "کد گروه" }, new[] { "TedadYek", "تعداد در واحد" },
                new[] { "Vahed", "واحد" }, new[] { "GhymatYek", "قیمت واحد" }, new[] { "TedadNotVaccume", "تعداد بدون وکیوم" },
                new[] { "TedadVaccume", "تعداد وکیوم" }, new[] { "GhymatTafNotVaccume", "تفاوت قیمت بدون وکیوم" }, new[] { "GhymatTafVaccume", "تفاوت قیمت وکیوم" },
                new[] { "SumTedad", "جمع کل" }, new[] { "Mablagh", "مبلغ" } })
                this.grdBayGani.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = column[0], DataPropertyName = column[0], HeaderText = column[1],
                    ValueType = column[0] == "Vahed" ? typeof(string) : column[0].StartsWith("Code") ? typeof(int) : typeof(decimal)
                });
            this.grdBayGani.DataSourceChanged += new System.EventHandler(this.grdBayGani_DataSourceChanged);
            this.grdBayGani.SizeChanged += new System.EventHandler(this.grdBayGani_SizeChanged);

            this.ClientSize = new System.Drawing.Size(1000, 550);
            this.Controls.Add(this.grdBayGani);
            this.Controls.Add(this.grpTakhfifat);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_TakhfifatCapillary";
            this.RightToLeft = RightToLeft.Yes;
            this.KeyPreview = true;
            this.Load += new System.EventHandler(this.Browse_Takhfifat_Load);
            this.KeyDown += new KeyEventHandler(this.Browse_Takhfifat_KeyDown);
            ((ISupportInitialize)(this.grdBayGani)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
