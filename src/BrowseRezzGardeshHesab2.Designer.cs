namespace Elsanex
{
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Elsanex;
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using UserControls;
    using Utilities;

    public partial class BrowseRezzGardeshHesab2 : Amin8Form
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.LabBedeh = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.LabBestan = new UserControls.UCLabel();
            this.amin8Label3 = new UserControls.UCLabel();
            this.LabMandeh = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnShowSanad = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnShowSanad", Text = "نمایش سند", TooltipText = "نمایش سند" };
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 6;
            for (int i = 0; i < 6; i++)
                this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.LabBedeh, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label2, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.LabBestan, 3, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label3, 4, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.LabMandeh, 5, 0);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Height = 30;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "جمع بدهکار :";
            this.LabBedeh.Name = "LabBedeh";
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Text = "جمع بستانکار :";
            this.LabBestan.Name = "LabBestan";
            this.amin8Label3.Name = "amin8Label3";
            this.amin8Label3.Text = "مانده :";
            this.LabMandeh.Name = "LabMandeh";
            // 
            // amin8BubbleBar1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.mbtnShowSanad);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // BrowseRezzGardeshHesab2
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseRezzGardeshHesab2";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "ریز گردش حساب";
            this.Load += new System.EventHandler(this.BrowseRezzGardeshHesab2_Load);
            this.Shown += new System.EventHandler(this.BrowseRezzGardeshHesab2_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private Utilities.clsAminLock objAminLock;
        private BindingSource ds;
        private NewAmin8DataGridView dataGridView1;
        private UCTableLayoutPanel tableLayoutPanel1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private DevComponents.DotNetBar.BubbleButton mbtnStar;
        private DevComponents.DotNetBar.BubbleButton mbtnCtrBack;
        private DevComponents.DotNetBar.BubbleButton mbtnShowSanad;
        private DevComponents.DotNetBar.BubbleButton MBTNPRINTF3;
        private DevComponents.DotNetBar.BubbleButton MBTNPREVIEWF3;
        private UserControls.UCLabel labsharh;
        private UserControls.UCLabel label10;
        private UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel2;
        private UserControls.UCLabel LabPrice;
        private UserControls.UCLabel LabBestan;
        private UserControls.UCLabel LabBedeh;
        private UserControls.UCLabel Labkamun;
        private UserControls.UCLabel amin8Label3;
        private UserControls.UCLabel LabBedehSelected;
        private UserControls.UCLabel LabPriceSelected;
        private UserControls.UCLabel LabMandehSelected;
        private UserControls.UCLabel LabBestanSelected;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel amin8Label4;
        private UserControls.UCLabel amin8Label5;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCLabel amin8Label7;
        private UserControls.UCLabel amin8Label8;
        private UserControls.UCLabel amin8Label9;
        private UserControls.UCLabel LabTashSelected;
        private UserControls.UCLabel labTash;
        private UserControls.UCLabel LabMandeh;
        private UserControls.UCLabel labTypeFac;
        private UserControls.UCLabel labFactor;
        private UserControls.UCLabel labCode_Cala;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LabPriceKolSelected;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel LabTedadSelected;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private Amin8BubbleBar amin8BubbleBar1;
        private Amin8BindingList<clsViewKartHesabBeRizFactor> ABListViewKartHesabBeRizFactor;
        private clsViewKartHesabBeRizFactor v;
        private clsUTRooz objUTRooz;
        private bool chengTarikh;
        private string date1;
        private string date2;
        private string TitleLevelAfloat;
        private string codeExpRoz;
        private string codeExpFac;
        private Amin8LevelAfloat ucLevel;
        private bool MergeChekInSanad;
        private bool showBaste;
        private bool showGotr;
        private bool showTull;
        private bool showArzz;
        private bool showMass;
        private bool ShowGatee;
        private bool ShowLevel1;
        private bool ShowLevel2;
        private bool ShowLevel3;
        private string OnvanLevel1;
        private string OnvanLevel2;
        private string OnvanLevel3;
        private viewhesab vhesab;
        private ClsColumnProperties CColP__RowNumber;
        private ClsColumnProperties CColP__Date;
        private ClsColumnProperties CColP__DateModat;
        private ClsColumnProperties CColP__San_no;
        private ClsColumnProperties CColP__sharh;
        private ClsColumnProperties CColP__Mem4;
        private ClsColumnProperties CColP__price;
        private ClsColumnProperties CColP__PriceKol;
        private ClsColumnProperties CColP__TakhPersent;
        private ClsColumnProperties CColP__bedeh;
        private ClsColumnProperties CColP__bestan;
        private ClsColumnProperties CColP__mandeh;
        private ClsColumnProperties CColP__tash;
        private ClsColumnProperties CColP__tull;
        private ClsColumnProperties CColP__arzz;
        private ClsColumnProperties CColP__gotr;
        private ClsColumnProperties CColP__tedad;
        private ClsColumnProperties CColP__TedadInOut;
        private ClsColumnProperties CColP__Gatee;
        private ClsColumnProperties CColP__Mass;
        private ClsColumnProperties CColP__baste;
        private ClsColumnProperties CColP__code_cala;
        private ClsColumnProperties CColP__factor;
        private ClsColumnProperties CColP__typeFac;
        private ClsColumnProperties CColP__kamun;
        private ClsColumnProperties CColP__Radif;
        private ClsColumnProperties CColP__kh_for;
        private ClsColumnProperties CColP__fanni;
        private ClsColumnProperties CColP__N_Fac;
        private ClsColumnProperties CColP__Star_Sharh;
        private ClsColumnProperties CColP__manBedBes;
        private ClsColumnProperties CColP__sh_san_f;
        private ClsColumnProperties ColNameLevel1;
        private ClsColumnProperties ColNameLevel2;
        private ClsColumnProperties ColNameLevel3;
        private ClsColumnProperties ColSecondCode;
        private ClsColumnProperties ColDriverName;
        private ClsColumnProperties ColDriverPhone;
    }
}
