using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Cost.ReportCost
{
    partial class Browse_CostReportSoodVaZiyan2
    {
        private UserControls.SignHistory cAshk_Signhistory;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The bar (exit, preview, print) on top, and under it a caption and its figure a line.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cAshk_Signhistory = new UserControls.SignHistory();
            this.bindingSource1 = new BindingSource(this.components);
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.label4 = new UserControls.UCLabel();
            this.LblMojodiyeMavadAvalDore = new UserControls.UCLabel();
            this.label8 = new UserControls.UCLabel();
            this.LblSumPricKharidMavad = new UserControls.UCLabel();
            this.label10 = new UserControls.UCLabel();
            this.LblSumPricMavadAmadeMasraf = new UserControls.UCLabel();
            this.label12 = new UserControls.UCLabel();
            this.LblMojodiyeMavadPayanDore = new UserControls.UCLabel();
            this.LabKalaMasrafi = new UserControls.UCLabel();
            this.LblGheymatTamamMavadMasrafi = new UserControls.UCLabel();
            this.label14 = new UserControls.UCLabel();
            this.LblSumDastmozTolid = new UserControls.UCLabel();
            this.LabSar = new UserControls.UCLabel();
            this.LblSumSarbarTolid = new UserControls.UCLabel();
            this.labMojodiyeAvalDoreKala = new UserControls.UCLabel();
            this.LblMojodiyeAvalDoreKala = new UserControls.UCLabel();
            this.labMojodiyePayanDoreKala = new UserControls.UCLabel();
            this.LblMojodiyePayanDoreKala = new UserControls.UCLabel();
            this.labKharid = new UserControls.UCLabel();
            this.LblSumKharidKalaAmad = new UserControls.UCLabel();
            this.labBargashtAzKharidTahghighati = new UserControls.UCLabel();
            this.LblSumBargashtAzKharidTakhKharid = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.LabGheymatTamamShodeKalaInDoreh = new UserControls.UCLabel();
            this.ucLabel4 = new UserControls.UCLabel();
            this.LblGheymatTamamShodeKalaForosh = new UserControls.UCLabel();
            this.labBargashtAzFroshTahghighati = new UserControls.UCLabel();
            this.LblSumDaramadKhadmat = new UserControls.UCLabel();
            this.labHazineha = new UserControls.UCLabel();
            this.LabSumHazinEdariFor = new UserControls.UCLabel();
            this.LblSoodVijhe = new UserControls.UCLabel();
            this.LblSumHazinTolid = new UserControls.UCLabel();
            this.labJamekoleFrosh = new UserControls.UCLabel();
            this.LblSoodNavijhe = new UserControls.UCLabel();
            this.labDaramadMotofareghe = new UserControls.UCLabel();
            this.LblKhaleseFrosh = new UserControls.UCLabel();
            this.LblSumBargashtAzFroshTakhFrosh = new UserControls.UCLabel();
            this.lblSumFrosh = new UserControls.UCLabel();
            this.ucLabel7 = new UserControls.UCLabel();
            this.ucLabel6 = new UserControls.UCLabel();
            this.ucLabel8 = new UserControls.UCLabel();
            this.ucLabel9 = new UserControls.UCLabel();
            this.ucLabel11 = new UserControls.UCLabel();
            this.LblKolFrosh = new UserControls.UCLabel();
            this.SuspendLayout();

            foreach (string caption in new[] { "خروج", "پیش نمایش", "چاپ" })
                this.bubbleBarTab1.Buttons.Add(new BubbleButton { Text = caption, Name = caption, Tooltip = caption });
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.Dock = DockStyle.Fill;
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick;
            this.newFennotro8GroupPanel1.Dock = DockStyle.Top;
            this.newFennotro8GroupPanel1.Height = 70;
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8BubbleBar1);

            this.ucTableLayoutPanel2.Dock = DockStyle.Fill;
            this.ucTableLayoutPanel2.ColumnCount = 2;
            this.ucTableLayoutPanel2.AutoScroll = true;
            this.ucTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.ucTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.label4.Text = "موجودی مواد اول دوره";
            this.LblMojodiyeMavadAvalDore.Name = "LblMojodiyeMavadAvalDore";
            this.label8.Text = "خرید مواد اولیه";
            this.LblSumPricKharidMavad.Name = "LblSumPricKharidMavad";
            this.label10.Text = "مواد آماده مصرف";
            this.LblSumPricMavadAmadeMasraf.Name = "LblSumPricMavadAmadeMasraf";
            this.label12.Text = "موجودی مواد پایان دوره";
            this.LblMojodiyeMavadPayanDore.Name = "LblMojodiyeMavadPayanDore";
            this.LabKalaMasrafi.Text = "بهای تمام شده مواد مصرفی";
            this.LblGheymatTamamMavadMasrafi.Name = "LblGheymatTamamMavadMasrafi";
            this.label14.Text = "دستمزد تولید";
            this.LblSumDastmozTolid.Name = "LblSumDastmozTolid";
            this.LabSar.Text = "سربار تولید";
            this.LblSumSarbarTolid.Name = "LblSumSarbarTolid";
            this.labMojodiyeAvalDoreKala.Text = "موجودی کالای اول دوره";
            this.LblMojodiyeAvalDoreKala.Name = "LblMojodiyeAvalDoreKala";
            this.labMojodiyePayanDoreKala.Text = "موجودی کالای پایان دوره";
            this.LblMojodiyePayanDoreKala.Name = "LblMojodiyePayanDoreKala";
            this.labKharid.Text = "خرید کالای آماده";
            this.LblSumKharidKalaAmad.Name = "LblSumKharidKalaAmad";
            this.labBargashtAzKharidTahghighati.Text = "برگشت از خرید و تخفیفات";
            this.LblSumBargashtAzKharidTakhKharid.Name = "LblSumBargashtAzKharidTakhKharid";
            this.ucLabel3.Text = "خرید دارایی ثابت";
            this.LabGheymatTamamShodeKalaInDoreh.Name = "LabGheymatTamamShodeKalaInDoreh";
            this.ucLabel4.Text = "فروش دارایی ثابت";
            this.LblGheymatTamamShodeKalaForosh.Name = "LblGheymatTamamShodeKalaForosh";
            this.labBargashtAzFroshTahghighati.Text = "برگشت از فروش";
            this.LblSumDaramadKhadmat.Name = "LblSumDaramadKhadmat";
            this.labHazineha.Text = "هزینه های اداری و فروش";
            this.LabSumHazinEdariFor.Name = "LabSumHazinEdariFor";
            foreach (var pair in new[] {
                new Control[] { this.label4, this.LblMojodiyeMavadAvalDore },
                new Control[] { this.label8, this.LblSumPricKharidMavad },
                new Control[] { this.label10, this.LblSumPricMavadAmadeMasraf },
                new Control[] { this.label12, this.LblMojodiyeMavadPayanDore },
                new Control[] { this.LabKalaMasrafi, this.LblGheymatTamamMavadMasrafi },
                new Control[] { this.label14, this.LblSumDastmozTolid },
                new Control[] { this.LabSar, this.LblSumSarbarTolid },
                new Control[] { this.labMojodiyeAvalDoreKala, this.LblMojodiyeAvalDoreKala },
                new Control[] { this.labMojodiyePayanDoreKala, this.LblMojodiyePayanDoreKala },
                new Control[] { this.labKharid, this.LblSumKharidKalaAmad },
                new Control[] { this.labBargashtAzKharidTahghighati, this.LblSumBargashtAzKharidTakhKharid },
                new Control[] { this.ucLabel3, this.LabGheymatTamamShodeKalaInDoreh },
                new Control[] { this.ucLabel4, this.LblGheymatTamamShodeKalaForosh },
                new Control[] { this.labBargashtAzFroshTahghighati, this.LblSumDaramadKhadmat },
                new Control[] { this.labHazineha, this.LabSumHazinEdariFor }
            })
            {
                this.ucTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
                foreach (Control c in pair)
                {
                    c.Dock = DockStyle.Fill;
                    this.ucTableLayoutPanel2.Controls.Add(c);
                }
            }

            this.ClientSize = new Size(520, 520);
            this.Controls.Add(this.ucTableLayoutPanel2);
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.KeyPreview = true;
            this.Name = "Browse_CostReportSoodVaZiyan2";
            this.RightToLeft = RightToLeft.Yes;
            this.Shown += new System.EventHandler(this.Browse_CostReportSoodVaZiyan2_Shown);
            this.ResumeLayout(false);
        }
    }
}
