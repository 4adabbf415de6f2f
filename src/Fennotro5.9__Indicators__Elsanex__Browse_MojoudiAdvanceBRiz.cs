/*
 * Shows a 28-column grid for one set of filters passed to the constructor, with sorting,
 * searching, row selection and printing driven by toolbar buttons and keys. The constructor only
 * stores its arguments. The Load event then runs setGrid to define the columns and fetch to load
 * rows from VMojoudiAdvanceBRiz using the group, item, codeAnbar, date and mode values.
 * filterMethod turns a property name, text and operand into a LINQ predicate for six text
 * properties. Printing first offers the request to the grid and otherwise goes to the preview or
 * direct path.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using Elsanex.Class_Code;
using DataBaseControlers;
using System.Linq.Expressions;
using UserControls;

namespace Elsanex
{
    public class Browse_MojoudiAdvanceBRiz : Fennotro8Form
    {
        /// <summary>
        /// Filled by fetch and bound as the grid's DataSource; it is null until Load has run.
        /// </summary>
        private Fennotro8BindingList<clsViewMojoudiAdvanceBRiz> lstbndMojoudiAdvanceBRiz;
        /// <summary>
        /// Passed to GetValues in fetch as the first filter after the edit status.
        /// </summary>
        private Int32 codeGorouhKala;
        private string nameGorouhKala;
        private Int32 codeKala2;
        private string nameKala2;
        /// <summary>
        /// Passed to GetValues together with codeKala2, taTarikh and mode.
        /// </summary>
        private Int32 codeAnbar;
        private string nameAnbar;
        private string titleExpLevelAfloat;
        private string expLevelAfloat;
        private ViewLevelAfloat VLevelAfloat1;
        private ViewLevelAfloat VLevelAfloat2;
        private ViewLevelAfloat VLevelAfloat3;
        /// <summary>
        /// Upper date bound handed to GetValues.
        /// </summary>
        private string taTarikh;
        private bool WithKala2;
        private bool WithSerial;
        private bool Level1;
        private bool Level2;
        private bool Level3;
        private bool KMAMND;
        private bool EMADNM;
        private bool KPF;
        private bool EPKH;
        /// <summary>
        /// Passed to GetValues as its last argument.
        /// </summary>
        private Int32 mode;
        /// <summary>
        /// Header texts for the three level columns; setGrid appends each to the prefix the other
        /// captions use.
        /// </summary>
        private string OnvanLevel1;
        private string OnvanLevel2;
        private string OnvanLevel3;
        private bool WithGotr;
        private bool WithTull;
        private bool WithArzz;
        #region  Column Grid Definition

        /// <summary>
        /// Built in setGrid. Each object is given, in argument order, a name, a type, a format, a
        /// width, a visibility, a display index, a caption and two summary settings.
        /// </summary>
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColDate;
        private ClsColumnProperties ColFactor;
        private ClsColumnProperties ColName;
        private ClsColumnProperties ColBargg;
        private ClsColumnProperties ColCode_KF;
        private ClsColumnProperties ColCode_cala;
        private ClsColumnProperties ColCode_kkk;
        private ClsColumnProperties ColSerial;
        private ClsColumnProperties ColID_Level1;
        private ClsColumnProperties ColID_Level2;
        private ClsColumnProperties ColID_Level3;
        private ClsColumnProperties ColTedad;
        private ClsColumnProperties ColCost;
        private ClsColumnProperties ColPrice;
        private ClsColumnProperties ColVo_kh;
        private ClsColumnProperties ColAmat;
        private ClsColumnProperties ColTasir;
        private ClsColumnProperties ColPriceKol;

        private ClsColumnProperties ColMPrice;
        private ClsColumnProperties ColMAllPrice;
        private ClsColumnProperties ColCurTedad;
        private ClsColumnProperties ColVTedad;
        private ClsColumnProperties ColVPrice;
        private ClsColumnProperties ColVPriceKol;
        private ClsColumnProperties ColKTedad;
        private ClsColumnProperties ColKPrice;
        private ClsColumnProperties ColKPriceKol;
        #endregion

        /// <summary>
        /// Created at declaration, so it already exists when the constructor body runs and when
        /// fetch uses it later.
        /// </summary>
        private clsViewMojoudiAdvanceBRiz VMojoudiAdvanceBRiz = new clsViewMojoudiAdvanceBRiz();

        private System.ComponentModel.IContainer components;
        private NewFennotro8DataGridView dgvMojoudiAdvanceBRiz;
        private UserControls.UCLabel lab_search;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private System.Windows.Forms.BindingSource bndMojoudiAdvanceBRiz;

        /// <summary>
        /// InitializeComponent runs before SetHeader so the controls exist. The remaining lines
        /// only copy the arguments into fields, and nothing is loaded until the Load event.
        /// </summary>
        public Browse_MojoudiAdvanceBRiz(EnSetrr pESetrr, user pCurrentUsers,
                                        Int32 codeGorouhKala, string nameGorouhKala,
                                        Int32 codeKala2, string nameKala2,
                                        Int32 codeAnbar, string nameAnbar,
                                        string titleExpLevelAfloat,string expLevelAfloat,
                                        ViewLevelAfloat VLevelAfloat1, ViewLevelAfloat VLevelAfloat2,
                                        ViewLevelAfloat VLevelAfloat3, string taTarikh,
                                        bool WithKala2, bool WithSerial,
                                        bool Level1, bool Level2, bool Level3,
                                        bool KMAMND, bool EMADNM, bool KPF, bool EPKH,
                                        Int32 mode, string OnvanLevel1,
                                        string OnvanLevel2, string OnvanLevel3)
        {
            InitializeComponent();
            this.SetHeader(pESetrr, pCurrentUsers);

            this.codeGorouhKala = codeGorouhKala;
            this.nameGorouhKala = nameGorouhKala;
            this.codeKala2 = codeKala2;
            this.nameKala2 = nameKala2;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.expLevelAfloat = expLevelAfloat;
            this.VLevelAfloat1 = VLevelAfloat1;
            this.VLevelAfloat2 = VLevelAfloat2;
            this.VLevelAfloat3 = VLevelAfloat3;
            this.taTarikh = taTarikh;
            this.WithKala2 = WithKala2;
            this.WithSerial = WithSerial;
            this.Level1 = Level1;
            this.Level2 = Level2;
            this.Level3 = Level3;
            this.KMAMND = KMAMND;
            this.EMADNM = EMADNM;
            this.KPF = KPF;
            this.EPKH = EPKH;
            this.mode = mode;
            this.OnvanLevel1 = OnvanLevel1;
            this.OnvanLevel2 = OnvanLevel2;
            this.OnvanLevel3 = OnvanLevel3;

        }

        /// <summary>
        /// The columns are defined before fetch binds the rows, so the grid already has its columns
        /// when the data arrives.
        /// </summary>
        private void Browse_MojoudiAdvanceBRiz_Load(object sender, EventArgs e)
        {
            setGrid();
            fetch();
        }

        /// <summary>
        /// Creates 28 column definitions and passes them in one NewColumnProperties call. Every
        /// column is visible and none requests a summary, so this grid shows no footer totals. Text
        /// columns get no format string. The float columns use N3, which adds group separators and
        /// three decimals, so 1234.5 appears as 1,234.500 in an English culture. The name given as
        /// the first argument sometimes differs from the variable that holds it; for example,
        /// ColVTedad is named Vaztedad.
        /// </summary>
        public void setGrid()
        {
            #region ColumnDef
            // The row-number column has no caption. The date column uses a fixed literal, and each
            // other column's caption is the fixed prefix plus a caption looked up by key or passed
            // in.
            ColRadif = new ClsColumnProperties("Radif", typeof(int), string.Empty, 45, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex, string.Empty, Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColDate = new ClsColumnProperties("date", typeof(String), string.Empty, 65, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR :44", Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColFactor = new ClsColumnProperties("Factor", typeof(String), string.Empty, 105, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Elsanex.Operation_KardexKala.ColCodeF"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColName = new ClsColumnProperties("Name", typeof(String), string.Empty, 125, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Elsanex.Operation_EstelamKalaEDarkhast.ColNameK"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColBargg = new ClsColumnProperties("Barcode", typeof(String), string.Empty, 55, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Elsanex.Operation_DarkhastKharidKala.Colbkk"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColCode_KF = new ClsColumnProperties("Code_KF", typeof(String), string.Empty, 65, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Elsanex.Operation_KardexKala.ColCodeKF"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            // Code_Cala and Code_KKK are typed int, while the other code columns are strings.
            ColCode_cala = new ClsColumnProperties("Code_Cala", typeof(int), string.Empty, 65, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Elsanex.MasterFile_DefKala.TextCode"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColCode_kkk = new ClsColumnProperties("Code_KKK", typeof(int), string.Empty, 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Elsanex.MasterFile_KalaKharidiForoshi.TextCodeKQMForosh"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColSerial = new ClsColumnProperties("Serial", typeof(String), string.Empty, 100, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Elsanex.clsSerial.Code_Serial"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            // The level captions come from the caller through OnvanLevel1 to OnvanLevel3 rather
            // than from a caption lookup, so they change with the constructor arguments.
            ColID_Level1 = new ClsColumnProperties("ID_Level1", typeof(String), string.Empty, 105, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + OnvanLevel1, Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColID_Level2 = new ClsColumnProperties("ID_Level2", typeof(String), string.Empty, 105, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + OnvanLevel2, Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColID_Level3 = new ClsColumnProperties("ID_Level3", typeof(String), string.Empty, 105, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + OnvanLevel3, Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            // From here on every column is a float with the N3 format and a width between 50 and
            // 80.
            ColTedad = new ClsColumnProperties("Tedad", typeof(float), "N3", 70, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Tedad"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColCost = new ClsColumnProperties("Cost", typeof(float), "N3", 70, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("MB_Cost"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColPrice = new ClsColumnProperties("Price", typeof(float), "N3", 70, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Price"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColVo_kh = new ClsColumnProperties("Vo_kh", typeof(float), "N3", 50, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Elsanex.Operation_KardexKala.Colkh"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColAmat = new ClsColumnProperties("Amat", typeof(float), "N3", 50, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Amat"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColTasir = new ClsColumnProperties("Tasir", typeof(float), "N3", 50, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("Tasir"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColPriceKol = new ClsColumnProperties("PriceKol", typeof(float), "N3", 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("PriceKol"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColMPrice = new ClsColumnProperties("MPrice", typeof(float), "N3", 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("MPrice"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColMAllPrice = new ClsColumnProperties("MAllPrice", typeof(float), "N3", 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("MAllPrice"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColCurTedad = new ClsColumnProperties("CurTedad", typeof(float), "N3", 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : " + CaptionControl.GetPrintCaption("CurTedad"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColVTedad = new ClsColumnProperties("Vaztedad", typeof(float), "N3", 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : "+CaptionControl.GetPrintCaption("Vaztedad"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColVPrice = new ClsColumnProperties("Vazprice", typeof(float), "N3", 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : "+CaptionControl.GetPrintCaption("Vazprice"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColVPriceKol = new ClsColumnProperties("Vaztotalprice", typeof(float), "N3", 80, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : "+CaptionControl.GetPrintCaption("Vaztotalprice"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColKTedad = new ClsColumnProperties("KouTedad", typeof(float), "N3", 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : "+CaptionControl.GetPrintCaption("KouTedad"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColKPrice = new ClsColumnProperties("Kouprice", typeof(float), "N3", 75, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : "+CaptionControl.GetPrintCaption("Kouprice"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColKPriceKol = new ClsColumnProperties("Koutotalprice", typeof(float), "N3", 80, Utilities.EnVisibility.Visible,
 dgvMojoudiAdvanceBRiz.MaxColumnDisplayIndex + 1, "XAR : "+CaptionControl.GetPrintCaption("Koutotalprice"), Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            #endregion
            // setGrid is public and attaches the handler on every call, so running it again after
            // Load adds a second subscription.
            dgvMojoudiAdvanceBRiz.OnListChanged += new ListChanged(dgvMojoudiAdvanceBRiz_OnListChanged);
            dgvMojoudiAdvanceBRiz.NewColumnProperties(true, ColRadif, ColDate, ColFactor, ColName, ColBargg, ColCode_KF, ColCode_cala, ColCode_kkk,
                ColSerial, ColID_Level1, ColID_Level2, ColID_Level3, ColTedad, ColCost, ColPrice, ColVo_kh, ColAmat, ColTasir, ColPriceKol, ColMPrice,
                ColMAllPrice, ColCurTedad, ColVTedad, ColVPrice, ColVPriceKol, ColKTedad, ColKPrice, ColKPriceKol);
        }

        /// <summary>
        /// Requests rows for the stored filters and binds them. AutoGenerateColumns is switched off
        /// before DataSource is set so that only the setGrid columns appear.
        /// </summary>
        private void fetch()
        {
            lstbndMojoudiAdvanceBRiz =  VMojoudiAdvanceBRiz.GetValues(CBindingSource.StatuesForEdit, codeGorouhKala, codeKala2, codeAnbar
                , taTarikh,mode);
            dgvMojoudiAdvanceBRiz.AutoGenerateColumns = false;
            dgvMojoudiAdvanceBRiz.DataSource = lstbndMojoudiAdvanceBRiz;

        }

        private void dgvMojoudiAdvanceBRiz_OnListChanged(EnGridSummaryCall CallAs)
        {

        }

        /// <summary>
        /// Builds a predicate over rows of the view type. Only StartWith and Contain produce one,
        /// and only for Name_gorouh, Name_Cala, Name_Level1, Name_Level2, Name_Level3 and Serial.
        /// Equal, None, any other operand and any other name return null. filterString is captured
        /// by the lambda, so the expression carries the value from this call.
        /// </summary>
        public Expression<Func<clsViewMojoudiAdvanceBRiz, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (filterOperand)
            {
                case FilterOperand.StartWith:
                    switch (propertyName)
                    {
                        // For example, Serial with StartWith and AB yields z =>
                        // z.Serial.StartsWith("AB"), which matches AB123 but not XAB1; the Contain
                        // case below would match both.
                        case "Name_gorouh":
                            return z => z.Name_gorouh.StartsWith(filterString);
                        case "Name_Cala":
                            return z => z.Name_Cala.StartsWith(filterString);
                        case "Name_Level1":
                            return z => z.Name_Level1.StartsWith(filterString);
                        case "Name_Level2":
                            return z => z.Name_Level2.StartsWith(filterString);
                        case "Name_Level3":
                            return z => z.Name_Level3.StartsWith(filterString);
                        case "Serial":
                            return z => z.Serial.StartsWith(filterString);
                        default:
                            break;
                    }
                    break;
                case FilterOperand.Contain:
                    switch (propertyName)
                    {
                        case "Name_gorouh":
                            return z => z.Name_gorouh.Contains(filterString);
                        case "Name_Cala":
                            return z => z.Name_Cala.Contains(filterString);
                       case "Name_Level1":
                            return z => z.Name_Level1.Contains(filterString);
                        case "Name_Level2":
                            return z => z.Name_Level2.Contains(filterString);
                        case "Name_Level3":
                            return z => z.Name_Level3.Contains(filterString);
                        case "Serial":
                            return z => z.Serial.Contains(filterString);
                        default:
                            break;
                    }
                    break;
                case FilterOperand.Equal:
                    switch (propertyName)
                    {
                        default:
                            break;
                    }
                    break;
                case FilterOperand.None:
                    switch (propertyName)
                    {
                       default:
                            break;
                        
                    }
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Public entry for printing. The grid's DoPrint is tried first and a true result ends the
        /// call; otherwise Preview chooses between the two report paths.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (dgvMojoudiAdvanceBRiz.DoPrint(Preview, MyCaption))
            {
                return;
            }

            if (Preview)
            {
                DoPrintWithPreview();
                return;
            }
            else
            {
                DoPrintWithOutPreview();
                return;
            }
        }

        private void DoPrintWithPreview()
        {
        }

        private void DoPrintWithOutPreview()
        {
        }

        /// <summary>
        /// Closes only when ThisCanExit allows it.
        /// </summary>
        private void DoExit()
        {
            if (ThisCanExit())
            {
                this.Close();
            }
        }

        private void DoHome()
        {
            dgvMojoudiAdvanceBRiz.HomeRow();
        }

        private void DoEnd()
        {
            dgvMojoudiAdvanceBRiz.EndRow();
        }

        private void DoSort()
        {
            dgvMojoudiAdvanceBRiz.Sort(FMessageBar.MessageForDoSort);
        }

        /// <summary>
        /// The first call only shows the group setting panel and returns. A search runs once the
        /// panel is visible, using cmbColl, cmbOps and txtSrc.
        /// </summary>
        private void DoSearch()
        {
            if (!CBindingSource.GroupSettingIsVisible)
            {
                CBindingSource.GroupSettingIsVisible = true;
                return;
            }

            dgvMojoudiAdvanceBRiz.Search(cmbColl, cmbOps, txtSrc, FMessageBar.MessageForDoSearch);
        }

        private void DoSelectRow()
        {
            if (dgvMojoudiAdvanceBRiz.CurrentRow == null)
            {
                return;
            }
        }

        private void DoSelectAll()
        {
            dgvMojoudiAdvanceBRiz.ChangeAllRowSelection();
        }

        private void DoReverseSelect()
        {
            dgvMojoudiAdvanceBRiz.ChangeReverseRowSelection();
        }

        /// <summary>
        /// Clears KeyActions first so that only these bindings remain. CtrlP goes through DoPrint
        /// so the grid can handle it, while CtrlV calls DoPrintWithPreview directly.
        /// </summary>
        private void DefineKey()
        {
            KeyActions.Clear();

            KeyActions.Add(AmKeys.Escape, new Elsanex.DelegateCallDel(DoExit));
            KeyActions.Add(AmKeys.CtrlEnd, new Elsanex.DelegateCallDel(DoEnd));
            KeyActions.Add(AmKeys.CtrlHome, new Elsanex.DelegateCallDel(DoHome));
            KeyActions.Add(AmKeys.CtrlQ, new Elsanex.DelegateCallDel(DoSort));
            KeyActions.Add(AmKeys.CtrlF, new Elsanex.DelegateCallDel(DoSearch));
            KeyActions.Add(AmKeys.Return, new Elsanex.DelegateCallDel(DoSelectRow));
            KeyActions.Add(AmKeys.CtrlA, new Elsanex.DelegateCallDel(DoSelectAll));
            KeyActions.Add(AmKeys.CtrlI, new Elsanex.DelegateCallDel(DoReverseSelect));
            KeyActions.Add(AmKeys.CtrlP, new Elsanex.DelegateCallDel(() => DoPrint(false)));
            KeyActions.Add(AmKeys.CtrlV, new Elsanex.DelegateCallDel(DoPrintWithPreview));
        }

        /// <summary>
        /// Maps toolbar buttons by Name to the same actions the keys use; names not listed are
        /// ignored.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "View":
                    DoPrint(true);
                    break;
                case "Print":
                    DoPrint(false);
                    break;
                case "Find":
                    DoSearch();
                    break;
                case "Sort":
                    DoSort();
                    break;
                case "Exit":
                    DoExit();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes the container holding bubbleBarTab1 and the binding source, then the base form.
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
        /// Builds the controls and wires the toolbar and Load handlers. Docking is applied in
        /// reverse order of adding, so the bubble bar, added last, docks at the top, the group
        /// panel at the bottom, and the grid fills the rest. Layout stays suspended until the end
        /// so the controls are arranged once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvMojoudiAdvanceBRiz = new NewFennotro8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.bndMojoudiAdvanceBRiz = new System.Windows.Forms.BindingSource(this.components);
            this.newFennotro8GroupPanel1.SuspendLayout();
            this.SuspendLayout();

            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Fill;

            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newFennotro8GroupPanel1.Controls.Add(this.lab_search);

            this.dgvMojoudiAdvanceBRiz.Name = "dgvMojoudiAdvanceBRiz";
            this.dgvMojoudiAdvanceBRiz.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(this.dgvMojoudiAdvanceBRiz);
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "Browse_MojoudiAdvanceBRiz";
            this.Load += new System.EventHandler(this.Browse_MojoudiAdvanceBRiz_Load);
            this.newFennotro8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
