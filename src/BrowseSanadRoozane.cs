/*
 * Lists voucher rows of one kind, either final (Ghatie) or temporary (Movaghat), in a grid and
 * shows the selected row's account titles, floating levels, user stamps and description in labels
 * under it. On Load, SetGrid builds named columns and DefineKey sets the form's keys. The rows are
 * then read with a SanadType filter, placed behind a BindingSource and bound, and Bindings wraps
 * the columns by name. CurrentCellChanged is hooked only after that, so showSanad reads the row at
 * Bs.Position once binding is done. Bubble bar buttons run footer summaries, print the current
 * voucher, reload the list or leave the screen.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DataBaseControlers;
using Application = System.Windows.Forms.Application;
using DevComponents.DotNetBar;
using Utilities;

#endregion


namespace Elsanex
{
    public class BrowseSanadRoozane : Amin8Form
    {
        #region Private Filed

        /// <summary>
        /// Rows behind the grid. Load and btnFetch_Click replace it with each read. showSanad and
        /// DoPrintF2 index it with Bs.Position, so it must stay the list Bs points to.
        /// </summary>
        private Amin8BindingList<ViewSanadRoozane> ListViewSanadRoozane;

        /// <summary>
        /// Chooses the SanadType filter for every read. Ghatie reads that type, and any other value
        /// reads Movaghat.
        /// </summary>
        private EnSanadISGhanone IsGhanone;

        /// <summary>
        /// Links the list to the grid, and its Position is the selected row. It exists only once
        /// Load has run.
        /// </summary>
        private BindingSource Bs;

        /// <summary>
        /// Column wrappers that Bindings builds once the grid is bound. The ones it sets Visible
        /// false still have their values shown in the bottom labels by showSanad.
        /// </summary>
        private ClsColumnProperties ColumnProperties__Number;

        private ClsColumnProperties ColumnProperties__onvanThrong;
        private ClsColumnProperties ColumnProperties__onvanKol;
        private ClsColumnProperties ColumnProperties__OnvanMoin;
        private ClsColumnProperties ColumnProperties__OnvanTafzil;

        private ClsColumnProperties ColumnProperties__OnvanLevel1;

        private ClsColumnProperties ColumnProperties__NameConcatLevel1;

        private ClsColumnProperties ColumnProperties__OnvanLevel2;

        private ClsColumnProperties ColumnProperties__NameConcatLevel2;

        private ClsColumnProperties ColumnProperties__OnvanLevel3;

        private ClsColumnProperties ColumnProperties__NameConcatLevel3;

        private ClsColumnProperties ColumnProperties__NameUserDateTimeSabt;
        private ClsColumnProperties ColumnProperties__NameUserDateTimeController;
        private ClsColumnProperties ColumnProperties__NameUserDateTimeSupport;
        private ClsColumnProperties ColumnProperties__NameUserDateTimeTrenchant;

        private ClsColumnProperties ColumnProperties__Radif;
        private ClsColumnProperties ColumnProperties__SharhSanad;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCLabel label7;
        private Amin8TextBox txtAzTarikh;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel labNumber;
        private UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labOnvanColLevel1;
        private UserControls.UCLabel labNameConcatLevel1;
        private UserControls.UCLabel labNameConcatLevel2;
        private UserControls.UCLabel labOnvanColLevel2;
        private UserControls.UCLabel labTrenchant;
        private UserControls.UCLabel labController;
        private UserControls.UCLabel labSupport;
        private UserControls.UCLabel amin8Label4;
        private UserControls.UCLabel amin8Label18;
        private UserControls.UCLabel labOnvanCode;
        private UserControls.UCLabel labNameConcatLevel3;
        private UserControls.UCLabel labOnvanColLevel3;
        private UserControls.UCLabel labOnvanMoin;
        private UserControls.UCLabel labOnvanKol;
        private UserControls.UCLabel amin8Label3;
        private UserControls.UCLabel labSabtEslah;
        private UserControls.UCLabel labCode;
        private UserControls.UCLabel labMoin;
        private UserControls.UCLabel labKol;
        private UserControls.UCLabel labGroup;
        private UserControls.UCLabel LabOnvanThrong;
        private UserControls.UCLabel amin8Label7;
        private UserControls.UCLabel labNameCala;
        private UserControls.UCLabel laUser;
        private DevComponents.DotNetBar.BubbleButton bBtnChekDarDeAc;
        private DevComponents.DotNetBar.BubbleButton bBtnChekDarAc;
        private DevComponents.DotNetBar.BubbleButton bBtnChekParAc;
        private DevComponents.DotNetBar.BubbleButton bBtnChekParDeAc;
        private DevComponents.DotNetBar.BubbleButton bBtnAghsatDarAc;
        private DevComponents.DotNetBar.BubbleButton bBtnAghsatDarDeAc;
        private DevComponents.DotNetBar.BubbleButton bBtnAghsatParAc;
        private DevComponents.DotNetBar.BubbleButton bBtnAghsatParDeAc;
        private UserControls.UCLabel LblSharhSanad;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.MyRadioButton RBtnTalfigh;
        private UserControls.MyRadioButton RBtnBriez;
        private UserControls.UCButton btnFetch;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCLabel ucLabel1;

        #endregion

        #region Constructor
        /// <summary>
        /// pDate is passed through PublicFunctions.MiladiToShamsi before it is shown in
        /// txtAzTarikh. IsGhanone is kept for Load and btnFetch_Click.
        /// </summary>
        public BrowseSanadRoozane(EnSetrr pESetrr, user pCurrentUsers, EnSanadISGhanone IsGhanone,string pDate)
        {
            // Must run first, because txtAzTarikh and every other control are created here.
            InitializeComponent();

            base.SetHeader(pESetrr, pCurrentUsers);

            this.IsGhanone = IsGhanone;

            txtAzTarikh.Text =PublicFunctions.MiladiToShamsi( pDate);
            
        }
        #endregion
        #region Event
        /// <summary>
        /// Order matters: the columns must exist before binding, and the columns must be bound
        /// before Bindings looks them up by name.
        /// </summary>
        private void BrowseSanadRoozane_Load(object sender, EventArgs e)
        {
            SetGrid();
            DefineKey();

            #region Binging
            {
                Bs = new BindingSource();

                // The two branches differ only in the caption and the type value. For Ghatie the
                // filter reads " WHERE SanadType:=" followed by the integer value of
                // EnSanadISGhanone.Ghatie.
                if (IsGhanone == EnSanadISGhanone.Ghatie)
                {
                    lblSearch.Text = "تعداد سندهای قطعی:";

                    string xx =  $"SanadType:={(int)EnSanadISGhanone.Ghatie}";

                    string Sql = $" WHERE {xx} ";

                    ListViewSanadRoozane = ViewSanadRoozane.Select(Sql);

                    Bs.DataSource = ListViewSanadRoozane;

                    dataGridView1.DataSource = Bs;
                }

                else
                {
                    lblSearch.Text = "تعداد سندهای موقت:";

                    string xx = $"SanadType:={(int)EnSanadISGhanone.Movaghat}";

                    string Sql = $" WHERE {xx} ";

                    ListViewSanadRoozane = ViewSanadRoozane.Select(Sql);

                    Bs.DataSource = ListViewSanadRoozane;

                    dataGridView1.DataSource = Bs;
                }

                // Runs after DataSource is set, so the columns it wraps already carry bound data.
                Bindings();
            }
            #endregion

            // Attached only now, so cell changes raised while the grid was being bound above do
            // not reach showSanad.
            dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
        }

        private void BrowseSanadRoozane_Shown(object sender, EventArgs e)
        {
            // Gives the grid keyboard focus as soon as the screen appears.
            dataGridView1.Focus();
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Skips the label refresh when the read returned no rows.
            if (ListViewSanadRoozane.Count > 0)
            {
                showSanad();
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Copies the fields of the row at Bs.Position into the bottom labels, then calls
        /// SabtChanges. Each floating level fills two labels: NameConcatLevelN goes to
        /// labOnvanColLevelN and ValueConcatLevelN goes to labNameConcatLevelN. On an empty list or
        /// a null row it returns early and the labels keep their old text.
        /// </summary>
        private void showSanad()
        {
            if (ListViewSanadRoozane.Count == 0)
                return;

            // The grid and the list share Bs, so Position is an index into this list.
            var VSanadRoozane = ListViewSanadRoozane[Bs.Position];

            if (VSanadRoozane == null)//خطا در خواندن اطلاعاتی سند
                return;

            LabOnvanThrong.Text = VSanadRoozane.NameConcatThrong;
            labOnvanKol.Text = VSanadRoozane.NameConcatKol;
            labOnvanMoin.Text = VSanadRoozane.NameConcatMoin;
            labNameCala.Text = VSanadRoozane.NameConcatTafzil;


            labOnvanColLevel1.Text = VSanadRoozane.NameConcatLevel1;
            labNameConcatLevel1.Text = VSanadRoozane.ValueConcatLevel1;

            labOnvanColLevel2.Text = VSanadRoozane.NameConcatLevel2;
            labNameConcatLevel2.Text = VSanadRoozane.ValueConcatLevel2;

            labOnvanColLevel3.Text = VSanadRoozane.NameConcatLevel3;
            labNameConcatLevel3.Text = VSanadRoozane.ValueConcatLevel3;


            labSabtEslah.Text = VSanadRoozane.NameUserDateTimeSabt;
            labController.Text = VSanadRoozane.NameUserDateTimeController;
            labSupport.Text = VSanadRoozane.NameUserDateTimeSupport;
            labTrenchant.Text = VSanadRoozane.NameUserDateTimeTrenchant;

            // Prefixes the voucher description with its caption, because the SharhSanad column is
            // hidden in the grid.
            LblSharhSanad.Text = "شرح سند:" + VSanadRoozane.SharhSanad;


            SabtChanges();
        }

        /// <summary>
        /// Each lookup uses a column name given in SetGrid, so a name must match there exactly.
        /// Columns[name] yields null for a name that is not found.
        /// </summary>
        private void Bindings()
        {
            #region Columns

            this.ColumnProperties__Number = new ClsColumnProperties(dataGridView1.Columns["NumberContact"]);

            this.ColumnProperties__onvanThrong = new ClsColumnProperties(dataGridView1.Columns["NameConcatThrong"]);

            this.ColumnProperties__onvanKol = new ClsColumnProperties(dataGridView1.Columns["NameConcatKol"]);

            this.ColumnProperties__OnvanMoin = new ClsColumnProperties(dataGridView1.Columns["NameConcatMoin"]);

            this.ColumnProperties__OnvanTafzil = new ClsColumnProperties(dataGridView1.Columns["NameConcatTafzil"]);
            // Tafzil, the values of levels 2 and 3, the controller, support and final stamps, and
            // the description are set Visible false. The level titles, level 1 value and entry
            // stamp are left as built.
            this.ColumnProperties__OnvanTafzil.Visible = false;


            this.ColumnProperties__OnvanLevel1 = new ClsColumnProperties(dataGridView1.Columns["NameConcatLevel1"]);

            this.ColumnProperties__NameConcatLevel1 = new ClsColumnProperties(dataGridView1.Columns["ValueConcatLevel1"]);

            this.ColumnProperties__OnvanLevel2 = new ClsColumnProperties(dataGridView1.Columns["NameConcatLevel2"]);

            this.ColumnProperties__NameConcatLevel2 = new ClsColumnProperties(dataGridView1.Columns["ValueConcatLevel2"]);
            this.ColumnProperties__NameConcatLevel2.Visible = false;


            this.ColumnProperties__OnvanLevel3 = new ClsColumnProperties(dataGridView1.Columns["NameConcatLevel3"]);

            this.ColumnProperties__NameConcatLevel3 = new ClsColumnProperties(dataGridView1.Columns["ValueConcatLevel3"]);
            this.ColumnProperties__NameConcatLevel3.Visible = false;
            
            this.ColumnProperties__NameUserDateTimeSabt = new ClsColumnProperties(dataGridView1.Columns["NameUserDateTimeSabt"]);

            this.ColumnProperties__NameUserDateTimeController = new ClsColumnProperties(dataGridView1.Columns["NameUserDateTimeController"]);
            this.ColumnProperties__NameUserDateTimeController.Visible = false;

            this.ColumnProperties__NameUserDateTimeSupport = new ClsColumnProperties(dataGridView1.Columns["NameUserDateTimeSupport"]);
            this.ColumnProperties__NameUserDateTimeSupport.Visible = false;

            this.ColumnProperties__NameUserDateTimeTrenchant = new ClsColumnProperties(dataGridView1.Columns["NameUserDateTimeTrenchant"]);
            this.ColumnProperties__NameUserDateTimeTrenchant.Visible = false;

            this.ColumnProperties__Radif = new ClsColumnProperties(dataGridView1.Columns["RadifContact"]);

             this.ColumnProperties__SharhSanad = new ClsColumnProperties(dataGridView1.Columns["SharhSanad"]);
            this.ColumnProperties__SharhSanad.Visible = false;
            #endregion


        }

        /// <summary>
        /// Replaces the inherited KeyCalc list with these seven keys.
        /// </summary>
        private void DefineKey()
        {


            #region Kedit
            // F2 to F4, Add, Subtract, Up and Down, in this order.
            var k = new Keys[] { Keys.F2, Keys.F3, Keys.F4, Keys.Add, Keys.Subtract, Keys.Up, Keys.Down };


            this.KeyCalc = k.ToList();
            #endregion

        }

        /// <summary>
        /// Hides all eight summary buttons on the bubble bar.
        /// </summary>
        private void fetch()
        {
            bBtnChekDarDeAc.Visible = false;
            bBtnChekDarAc.Visible = false;
            bBtnChekParAc.Visible = false;
            bBtnChekParDeAc.Visible = false;
            bBtnAghsatDarAc.Visible = false;
            bBtnAghsatDarDeAc.Visible = false;
            bBtnAghsatParAc.Visible = false;
            bBtnAghsatParDeAc.Visible = false;
        }
        private void SetGrid()
        {
            // the voucher rows' columns, by the view's field names: Bindings takes them by these names once bound
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.Clear();
            // Each pair is column name and header text. The loop gives a width of 60 to the first
            // two entries (i < 2) and 100 to the rest. For example, i = 0, NumberContact, gets 60,
            // and i = 2, DateSanad, gets 100.
            string[,] columns = { { "NumberContact", "شماره سند" }, { "RadifContact", "ردیف" }, { "DateSanad", "تاریخ" }, { "SharhRadif", "شرح" },
                { "Bedeh", "بدهکار" }, { "Bestan", "بستانکار" }, { "NameConcatThrong", "گروه" }, { "NameConcatKol", "کل" }, { "NameConcatMoin", "معین" },
                { "NameConcatTafzil", "تفصیلی" }, { "NameConcatLevel1", "سطح شناور 1" }, { "ValueConcatLevel1", "مقدار سطح 1" },
                { "NameConcatLevel2", "سطح شناور 2" }, { "ValueConcatLevel2", "مقدار سطح 2" }, { "NameConcatLevel3", "سطح شناور 3" },
                { "ValueConcatLevel3", "مقدار سطح 3" }, { "NameUserDateTimeSabt", "ثبت" }, { "NameUserDateTimeController", "کنترل" },
                { "NameUserDateTimeSupport", "پشتیبانی" }, { "NameUserDateTimeTrenchant", "قطعی" }, { "SharhSanad", "شرح سند" } };
            for (int i = 0; i < columns.GetLength(0); i++)
                dataGridView1.Columns.Add(new ClsColumnProperties(columns[i, 0], columns[i, 1], i < 2 ? 60 : 100).Column);
            // Both amount columns show thousands separators with no decimals, so 1234567 displays
            // as 1,234,567.
            dataGridView1.Columns["Bedeh"].DefaultCellStyle.Format = dataGridView1.Columns["Bestan"].DefaultCellStyle.Format = "#,0";
        }


        #region Next
        private void DoNext()
        {
        }
        #endregion

        #region PrintF2

        private void DoPrintF2()
        {
            DoPrintF2(false);
        }

        private void DoPrintPreviesF2()
        {
            DoPrintF2(true);
        }

        /// <summary>
        /// Prints or previews the voucher of the selected row. An empty list only warns. A voucher
        /// dated after now is handled by the IfDateFutur general parameter.
        /// </summary>
        private void DoPrintF2(bool Preview)
        {
            if (ListViewSanadRoozane.Count == 0)
            {
                Messages.MyMessageBox.ShowWarning("حداقل باید یک ردیف در جدول نمایش داده شود");

                return;
            }

            var VSanadRoozane = ListViewSanadRoozane[Bs.Position];

            // IfDateFutur "0" blocks printing with a warning, and "1" asks and goes on only on
            // Yes. Any other value prints without asking.
            if (DateTime.Now < VSanadRoozane.DateContact)
            {            
                string IfDateFutur = GeneralParametersClass.GetParam(GeneralPamInts.IfDateFutur);//در صورت  تاریخ سند در آ ینده

                if (IfDateFutur == "0")
                {
                    Messages.MyMessageBox.ShowWarning("زمان تهیه سند حسابداری نامشخص است و یا از آینده می باشد");                   

                    return;
                }
                else if (IfDateFutur == "1")
                {
                    if (Messages.MyMessageBox.ShowQuestion("زمان تهیه سند حسابداری نامشخص است و یا از آینده می باشد آیا مطمئن هستید که این سند تهیه شده است؟") == DialogResult.Yes)
                    {
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Turns the view row into a SanadHead and passes the screen's pESetrr, the current
            // user and the Preview flag to its print routine.
            SanadHead vSanadHead = VSanadRoozane.AsSanadHead();

            vSanadHead.CommonForPrint(pESetrr, CurrentUsers, Preview: Preview);
        }

        #endregion

        #region Calculate

        /// <summary>
        /// Hands the chosen summary mode to the grid's GridCalc with an empty second argument.
        /// </summary>
        private void Calculate(EnGridSummaryCall CallAs)
        {
            dataGridView1.GridCalc(CallAs, "");
        }

        #endregion

        #region  Exit
        /// <summary>
        /// Leaves this screen through BackToPrevScreen with a null argument.
        /// </summary>
        private void DoExit()
        {
            this.BackToPrevScreen(null);
        }
        #endregion

        #endregion

        #region EventBar1_ButtonClick

        /// <summary>
        /// Dispatches on the clicked item's Name. A name outside these four cases does nothing
        /// here.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.ButtonItem.Name)
            {
                case "bBtnFFetchData":
                    // The ClickEventArgs is passed on as plain EventArgs, which btnFetch_Click
                    // accepts.
                    btnFetch_Click(sender, e);
                    break;

                case "bBtnPrintF2":
                    DoPrintF2();
                    break;

                case "bBtnPrintPreviewF2":
                    DoPrintPreviesF2();
                    break;

                case "bBtnExit":
                    DoExit();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Each summary button calls Calculate with its own EnGridSummaryCall mode for the grid
        /// footer.
        /// </summary>
        private void bBtnChekDarDeAc_Click(object sender, ClickEventArgs e)
        {
            Calculate(EnGridSummaryCall.ShowTotalRowsInFooter);
        }

        private void bBtnChekDarAc_Click(object sender, ClickEventArgs e)
        {
            Calculate(EnGridSummaryCall.ShowSumMoienInFooter);
        }

        private void bBtnChekParAc_Click(object sender, ClickEventArgs e)
        {
            Calculate(EnGridSummaryCall.ShowSumOfSimilarFooter);
        }

        private void bBtnChekParDeAc_Click(object sender, ClickEventArgs e)
        {
            Calculate(EnGridSummaryCall.ShowSumOfDifferentFooter);
        }

        private void bBtnAghsatDarAc_Click(object sender, ClickEventArgs e)
        {
            Calculate(EnGridSummaryCall.ShowSummaryInputFooter);
        }

        private void bBtnAghsatDarDeAc_Click(object sender, ClickEventArgs e)
        {
            Calculate(EnGridSummaryCall.ShowSummaryOutputFooter);
        }

        private void bBtnAghsatParAc_Click(object sender, ClickEventArgs e)
        {
            Calculate(EnGridSummaryCall.ShowSummaryInputOutputFooter);
        }

        /// <summary>
        /// Shows the footer total of rows, the same mode bBtnChekDarDeAc_Click uses.
        /// </summary>
        private void bBtnAghsatParDeAc_Click(object sender, ClickEventArgs e)
        {
            Calculate(EnGridSummaryCall.ShowTotalRowsInFooter);
        }

        private void btnFetch_Click(object sender, EventArgs e)
        {
            // Reads the vouchers of the kind Load took again, so the grid and the labels show what is stored now.
            ListViewSanadRoozane = ViewSanadRoozane.Select($" WHERE SanadType:={(int)(IsGhanone == EnSanadISGhanone.Ghatie ? EnSanadISGhanone.Ghatie : EnSanadISGhanone.Movaghat)} ");
            // Setting a new DataSource rebinds the grid. Bs and ListViewSanadRoozane now point at
            // the same new list, so Position still indexes it correctly.
            Bs.DataSource = ListViewSanadRoozane;
        }

        #region Designer

        /// <summary>
        /// Releases the components container, which holds bubbleBarTab1, then lets the base form
        /// dispose.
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
        /// Builds the controls and wires every event except CurrentCellChanged, which Load
        /// attaches. WinForms docks controls from the last one added to the first, so the bubble
        /// bar and the panels take their edges first. dataGridView1, added first with Fill, gets
        /// the space that is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bBtnChekDarDeAc = new DevComponents.DotNetBar.BubbleButton();
            this.bBtnChekDarAc = new DevComponents.DotNetBar.BubbleButton();
            this.bBtnChekParAc = new DevComponents.DotNetBar.BubbleButton();
            this.bBtnChekParDeAc = new DevComponents.DotNetBar.BubbleButton();
            this.bBtnAghsatDarAc = new DevComponents.DotNetBar.BubbleButton();
            this.bBtnAghsatDarDeAc = new DevComponents.DotNetBar.BubbleButton();
            this.bBtnAghsatParAc = new DevComponents.DotNetBar.BubbleButton();
            this.bBtnAghsatParDeAc = new DevComponents.DotNetBar.BubbleButton();
            this.label7 = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.labNumber = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labOnvanColLevel1 = new UserControls.UCLabel();
            this.labNameConcatLevel1 = new UserControls.UCLabel();
            this.labNameConcatLevel2 = new UserControls.UCLabel();
            this.labOnvanColLevel2 = new UserControls.UCLabel();
            this.labTrenchant = new UserControls.UCLabel();
            this.labController = new UserControls.UCLabel();
            this.labSupport = new UserControls.UCLabel();
            this.amin8Label4 = new UserControls.UCLabel();
            this.amin8Label18 = new UserControls.UCLabel();
            this.labOnvanCode = new UserControls.UCLabel();
            this.labNameConcatLevel3 = new UserControls.UCLabel();
            this.labOnvanColLevel3 = new UserControls.UCLabel();
            this.labOnvanMoin = new UserControls.UCLabel();
            this.labOnvanKol = new UserControls.UCLabel();
            this.amin8Label3 = new UserControls.UCLabel();
            this.labSabtEslah = new UserControls.UCLabel();
            this.labCode = new UserControls.UCLabel();
            this.labMoin = new UserControls.UCLabel();
            this.labKol = new UserControls.UCLabel();
            this.labGroup = new UserControls.UCLabel();
            this.LabOnvanThrong = new UserControls.UCLabel();
            this.amin8Label7 = new UserControls.UCLabel();
            this.labNameCala = new UserControls.UCLabel();
            this.laUser = new UserControls.UCLabel();
            this.LblSharhSanad = new UserControls.UCLabel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.RBtnTalfigh = new UserControls.MyRadioButton();
            this.RBtnBriez = new UserControls.MyRadioButton();
            this.btnFetch = new UserControls.UCButton();
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.SuspendLayout();

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.bBtnChekDarDeAc.Name = "bBtnChekDarDeAc";
            this.bBtnChekDarDeAc.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bBtnChekDarDeAc_Click);
            this.bBtnChekDarAc.Name = "bBtnChekDarAc";
            this.bBtnChekDarAc.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bBtnChekDarAc_Click);
            this.bBtnChekParAc.Name = "bBtnChekParAc";
            this.bBtnChekParAc.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bBtnChekParAc_Click);
            this.bBtnChekParDeAc.Name = "bBtnChekParDeAc";
            this.bBtnChekParDeAc.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bBtnChekParDeAc_Click);
            this.bBtnAghsatDarAc.Name = "bBtnAghsatDarAc";
            this.bBtnAghsatDarAc.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bBtnAghsatDarAc_Click);
            this.bBtnAghsatDarDeAc.Name = "bBtnAghsatDarDeAc";
            this.bBtnAghsatDarDeAc.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bBtnAghsatDarDeAc_Click);
            this.bBtnAghsatParAc.Name = "bBtnAghsatParAc";
            this.bBtnAghsatParAc.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bBtnAghsatParAc_Click);
            this.bBtnAghsatParDeAc.Name = "bBtnAghsatParDeAc";
            this.bBtnAghsatParDeAc.Click += new DevComponents.DotNetBar.ClickEventHandler(this.bBtnAghsatParDeAc_Click);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.bBtnChekDarDeAc,
                this.bBtnChekDarAc,
                this.bBtnChekParAc,
                this.bBtnChekParDeAc,
                this.bBtnAghsatDarAc,
                this.bBtnAghsatDarDeAc,
                this.bBtnAghsatParAc,
                this.bBtnAghsatParDeAc});

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.Controls.Add(this.labGroup);
            this.tableLayoutPanel1.Controls.Add(this.LabOnvanThrong);
            this.tableLayoutPanel1.Controls.Add(this.labKol);
            this.tableLayoutPanel1.Controls.Add(this.labOnvanKol);
            this.tableLayoutPanel1.Controls.Add(this.labMoin);
            this.tableLayoutPanel1.Controls.Add(this.labOnvanMoin);
            this.tableLayoutPanel1.Controls.Add(this.labCode);
            this.tableLayoutPanel1.Controls.Add(this.labNameCala);
            this.tableLayoutPanel1.Controls.Add(this.labOnvanCode);
            this.tableLayoutPanel1.Controls.Add(this.labOnvanColLevel1);
            this.tableLayoutPanel1.Controls.Add(this.labNameConcatLevel1);
            this.tableLayoutPanel1.Controls.Add(this.labOnvanColLevel2);
            this.tableLayoutPanel1.Controls.Add(this.labNameConcatLevel2);
            this.tableLayoutPanel1.Controls.Add(this.labOnvanColLevel3);
            this.tableLayoutPanel1.Controls.Add(this.labNameConcatLevel3);
            this.tableLayoutPanel1.Controls.Add(this.laUser);
            this.tableLayoutPanel1.Controls.Add(this.labSabtEslah);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label3);
            this.tableLayoutPanel1.Controls.Add(this.labController);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label4);
            this.tableLayoutPanel1.Controls.Add(this.labSupport);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label18);
            this.tableLayoutPanel1.Controls.Add(this.labTrenchant);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label7);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newAmin8GroupPanel1.Height = 30;
            this.RBtnTalfigh.Name = "RBtnTalfigh";
            this.RBtnTalfigh.Dock = System.Windows.Forms.DockStyle.Right;
            this.RBtnBriez.Name = "RBtnBriez";
            this.RBtnBriez.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFetch.Name = "btnFetch";
            this.btnFetch.Text = "بازخوانی";
            this.btnFetch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFetch.Click += new System.EventHandler(this.btnFetch_Click);
            this.newAmin8GroupPanel1.Controls.Add(this.RBtnTalfigh);
            this.newAmin8GroupPanel1.Controls.Add(this.RBtnBriez);
            this.newAmin8GroupPanel1.Controls.Add(this.btnFetch);

            this.newAmin8GroupPanel2.Name = "newAmin8GroupPanel2";
            this.newAmin8GroupPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newAmin8GroupPanel2.Height = 25;
            this.newAmin8GroupPanel2.Controls.Add(this.amin8Label2);

            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucTableLayoutPanel1.AutoSize = true;
            this.ucTableLayoutPanel1.ColumnCount = 6;
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel1);
            this.ucTableLayoutPanel1.Controls.Add(this.label7);
            this.ucTableLayoutPanel1.Controls.Add(this.txtAzTarikh);
            this.ucTableLayoutPanel1.Controls.Add(this.amin8Label1);
            this.ucTableLayoutPanel1.Controls.Add(this.labNumber);
            this.ucTableLayoutPanel1.Controls.Add(this.lblSearch);

            this.LblSharhSanad.Name = "LblSharhSanad";
            this.LblSharhSanad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.lblSearch.Name = "lblSearch";

            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.LblSharhSanad);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.newAmin8GroupPanel2);
            this.Controls.Add(this.ucTableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseSanadRoozane";
            this.Load += new System.EventHandler(this.BrowseSanadRoozane_Load);
            this.Shown += new System.EventHandler(this.BrowseSanadRoozane_Shown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
