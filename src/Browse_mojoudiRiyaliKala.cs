/*
 * Shows one goods item's stock and value at a date, read through the clsMojodi object the caller
 * passes in, with a row count and the total of the Mablagh column. The constructor builds the
 * title from the item, group and store names and prepares the print parameter arrays. It also
 * registers F2 so that it prints without preview. Load sizes and sets up the grid, then calls
 * fetch, which asks objMojodi.atfetch to load and binds the grid to the first table of
 * SibViewKala. After fetch, Load fills the total. Printing sends dtFactor to a Crystal report when
 * a printer address is configured.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;
using Janus.Windows.GridEX;


namespace Elsanex
{
    public class Browse_mojoudiRiyaliKala : Amin8Form
    {
        /// <summary>
        /// Default view of dtFactor. fetch binds the grid to it.
        /// </summary>
        public DataView dv;
        private string Serial;
        private DataTable dtFactor;
        private DataTable dtAnbar;
        private TypeMojoudiRiyali typeMojoudiRiyali; //0 Kala2 1:Kala1 2:Root 

        private int  codeGorouhKala;
        private string nameGorouhKala;

        private int codeAnbar;
        private string nameAnbar;

        /// <summary>
        /// Passed to atfetch as both the start and the end date.
        /// </summary>
        private string darTarikh;
        private clsMojodi objMojodi;
        /// <summary>
        /// Parallel arrays: each index pairs a name with its value, so "Title" goes with the title
        /// and "mm" with Environment.NewLine.
        /// </summary>
        private string[] paraName;
        private string[] paraValue;
          
        private string Title;
        private string SubTitle;
        private Amin8LevelAfloat ucLevel;

        private int codeKala2;
        private string nameKala2;

        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel lblSearch;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labSumPriceKol;
        private UserControls.UCLabel laSumPriceKol;
        private UserControls.UCLabel labRowCount;
        private UserControls.UCLabel laRowCount;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCLabel lblAddrerss;
        private UserControls.UCLabel lblAddrerssText;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;


        /// <summary>
        /// InitializeComponent runs first so the labels and grid exist before the masks and row
        /// colour are set.
        /// </summary>
        public Browse_mojoudiRiyaliKala(user pCurrentUser, EnSetrr ESetrr, string Title, TypeMojoudiRiyali typeMojoudiRiyali, int codeGorouhKala, string nameGorouhKala,
int codeKala2, string nameKala2,  string pSerial, int codeAnbar, string nameAnbar, string darTarikh, clsMojodi pobjMojodi, Amin8LevelAfloat pucLevel)
            : base(pCurrentUser, ESetrr)
        {
            InitializeComponent();
            this.Title = " کالا :" + nameKala2;
            // With both group and store names, the group name and store name joined by a dash are
            // appended. With only one of them, just that one is appended under its own caption.
            // With neither, the title is the item alone.
            if (!string.IsNullOrEmpty(nameGorouhKala) && !string.IsNullOrEmpty(nameAnbar))
                this.Title += "/   گروه کالا: " + nameGorouhKala + "-" + nameAnbar;
            else
            {
                if (!string.IsNullOrEmpty(nameGorouhKala))
                    this.Title += "/   گروه کالا: " + nameGorouhKala;
                else 
                {
                    if (!string.IsNullOrEmpty(nameAnbar))
                        this.Title += "/انبار: " + nameAnbar;
                }
                    
            }
            this.ESetrr = ESetrr;
            this.typeMojoudiRiyali = typeMojoudiRiyali;
            this.codeGorouhKala = codeGorouhKala;
            this.nameGorouhKala = nameGorouhKala;
            this.darTarikh = darTarikh;
            this.objMojodi = pobjMojodi;
            this.ucLevel = pucLevel;
            this.codeKala2 = codeKala2;
            this.nameKala2 = nameKala2;
            this.Serial = pSerial;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            // codeAnbar 3, store "A" and date "d" end the subtitle with "3/A/d".
            this.SubTitle = "ناميس درتاریخ:" + codeAnbar + "/" + nameAnbar + "/" + darTarikh;
            // Load later sets SystemDigitFormat on this label. Load runs after the constructor, so
            // that format is the one that stays.
            this.labSumPriceKol.InputMask = SystemSetting.FormatCurrency;
            this.paraName =
                new     string[] { "Title", "SubTitle", "TedadKol", "MablagKol", "c", "mm" };

            // Title here is the constructor parameter, which hides the field. The first value is
            // therefore the caller's title, not the one built above.
            this.paraValue =
                new string[] { Title, SubTitle, "", "", "", Environment.NewLine };
            dataGridView1.RowDividerColor = Color.Black;
            DefineKey();
            DoSetHotkeyParams();
        }
        private void DefineKey()
        {
            ArrayList lst = new ArrayList();
            lst.Add("F2");
            SetAllFunction(lst);
        }
        /// <summary>
        /// Binds F2 to DoPrintF2, which prints without preview. AFHF2 is the caption shown for that
        /// key.
        /// </summary>
        protected override void DoSetHotkeyParams()
        {
            Action HF2 = new Action(DoPrintF2);
            HotKeyF2 = HF2;


            this.AFHF2 = " چاپ پیش نمایش";
        }
        private void DoPrintPreviesF2()
        {
        }
        private void DoPrintF2()
        {
            DoPrint(false);

        }
          
        /// <summary>
        /// The "txtserial" TextBox holds Serial. It is passed with the grid to SetCurrentWidthGrid,
        /// and lblSearch searches in it by that name. This method does not add it to the form's
        /// controls.
        /// </summary>
        private void SetGrid()
        {
                GridTools.SetFilter(ref dataGridView1);
                GridTools.SetFilter(ref dataGridView1);
                TextBox txt = new TextBox();
                txt.Name = "txtserial";
                txt.Text = Serial;


                GridTools.SetCurrentWidthGrid(ref this.dataGridView1, this.tableLayoutPanel1, this.lblSearch, this.dgvColumnsWidthSaver, new Control[] { txt });
                dataGridView1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(GridTools.OnRowDoubleClick);
                this.dataGridView1.SetupLayout();
                this.dataGridView1.RestoreLayoutFromXml("GriduC.xml");
                lblSearch.SearchInTextBoxes("txtserial");
        }

        /// <summary>
        /// The wait cursor is restored in finally, even on the early return or an exception. When
        /// atfetch returns false, dtFactor and the grid keep what they had, which is nothing on the
        /// first load.
        /// </summary>
        private void fetch()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // the goods' stock and its value at the date, as the detailed value report reads them
                if (!objMojodi.atfetch(ESetrr, codeAnbar, nameGorouhKala, nameKala2, darTarikh, darTarikh))
                    return;
                dtFactor = objMojodi.SibViewKala.Tables[0];
                dv = dtFactor.DefaultView;
                // Setting DataSource raises DataSourceChanged, which refreshes labRowCount.
                dataGridView1.DataSource = dv;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Checks come in order: confirmation, rows per page, then whether anything is there to
        /// print. With no address in CommSet[0].IPAddressPrt1, nothing is printed. Otherwise the
        /// report goes to that address and port. Errors are shown with a print-error prefix.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            try
            {
                if (!ConfirmPrintFact())
                    return;

                int CountRowFactorInPage = GetCountFactorRow();
                if (!HasFactorToPrint())
                    return;

                if (CommSet[0].IPAddressPrt1 == null || CommSet[0].IPAddressPrt1 == string.Empty)
                {

                }
                else
                    Utils.CrystalPrintingWithPrinter(this.dtFactor, "CrpFactor_f_Girdezakhireh.rpt", CountRowFactorInPage, Preview, false, CommSet[0].IPAddressPrt1, CommSet[0].PortPrinter1, EnCustomeVersion);
            }
            catch (Exception ex)
            {
                PublicFunctions.ShowErrorMessage(string.Format("خطا در پرینت فاکتور  {0}.", ex.Message));
            }
        }
         
        private void DoExit()
        {
            this.Close();
        }
        private void DoSelectAll()
        { }
        private void DoInsert()
        {
                    }
        private void DoEnd()
        {
            try
            {
                GridTools.MoveEnd(ref dataGridView1);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        private void DoHome()
        {
            try
            {
                GridTools.MoveHome(ref dataGridView1);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        private void DoSort()
        {
            this.dataGridView1.MoveToHomeCell();
            GridTools.DoSort(ref dataGridView1, null);
        }
        private void DoSearch()
        {
        }
        private void DoUnSelectAll()
        {

        }
        private void SetGridSize()
        {

            this.dataGridView1.Size = new System.Drawing.Size(Int32.Parse(Math.Round(this.tableLayoutPanel1.Width * 0.9).ToString()), Int32.Parse(Math.Round(this.tableLayoutPanel1.Height * 0.8).ToString()));
        }

        #region ButtonEvent

        /// <summary>
        /// Print and PrintPreviews differ only in the preview flag. A name with no case does
        /// nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            string Name = e.ButtonItem.Name;
            switch (Name)
            {
                case "btnPrint":
                    DoPrint(false);
                    break;
                case "btnPrintPreviews":
                    DoPrint(true);
                    break;
                case "btnExit":
                    DoExit();
                    break;

            }
        }

        #endregion

        /// <summary>
        /// fetch must run before the total, because the total reads dtFactor. A null dtFactor shows
        /// 0. Mablagh values 100 and 250 show 350.
        /// </summary>
        private void Browse_mojoudiRiyaliKala_Load(object sender, EventArgs e)
        {
            SetGridSize();
            SetGrid();
            this.labSumPriceKol.InputMask = SystemSetting.SystemDigitFormat;
            fetch();
            // The total is the sum of the amounts of the grid's rows (the stock up to the date).
            this.labSumPriceKol.Value = dtFactor == null ? 0m : (decimal)dtFactor.Compute("SUM(Mablagh)", "");
            DefineKey();
            DoSetHotkeyParams();
        }

        /// <summary>
        /// Puts the grid on its first row once the form is visible.
        /// </summary>
        private void Browse_mojoudiRiyaliKala_Shown(object sender, EventArgs e)
        {
            this.dataGridView1.MoveFirst();
        }

        private void Browse_mojoudiRiyaliKala_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the number of rows behind the grid's currency manager: 12 bound rows show 12.
        /// </summary>
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            this.labRowCount.Value = this.dataGridView1.CurrentPerst.Count;
        }

        /// <summary>
        /// components holds bubbleBarTab1. base.Dispose disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has two columns. lblSearch and the grid each span both, and the six labels
        /// after them fill three rows of label and value pairs: row count, price total and address.
        /// The bottom panel is added after the Fill table, so it claims its strip first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labSumPriceKol = new UserControls.UCLabel();
            this.laSumPriceKol = new UserControls.UCLabel();
            this.labRowCount = new UserControls.UCLabel();
            this.laRowCount = new UserControls.UCLabel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblAddrerss = new UserControls.UCLabel();
            this.lblAddrerssText = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.Controls.Add(this.lblSearch);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1);
            this.tableLayoutPanel1.Controls.Add(this.laRowCount);
            this.tableLayoutPanel1.Controls.Add(this.labRowCount);
            this.tableLayoutPanel1.Controls.Add(this.laSumPriceKol);
            this.tableLayoutPanel1.Controls.Add(this.labSumPriceKol);
            this.tableLayoutPanel1.Controls.Add(this.lblAddrerss);
            this.tableLayoutPanel1.Controls.Add(this.lblAddrerssText);
            this.tableLayoutPanel1.SetColumnSpan(this.lblSearch, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridView1, 2);
            // 
            // labels
            // 
            this.labSumPriceKol.Name = "labSumPriceKol";
            this.laSumPriceKol.Name = "laSumPriceKol";
            this.labRowCount.Name = "labRowCount";
            this.laRowCount.Name = "laRowCount";
            this.lblAddrerss.Name = "lblAddrerss";
            this.lblAddrerssText.Name = "lblAddrerssText";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            // 
            // Browse_mojoudiRiyaliKala
            // 
            this.Name = "Browse_mojoudiRiyaliKala";
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Load += new System.EventHandler(this.Browse_mojoudiRiyaliKala_Load);
            this.Shown += new System.EventHandler(this.Browse_mojoudiRiyaliKala_Shown);
            this.SizeChanged += new System.EventHandler(this.Browse_mojoudiRiyaliKala_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
