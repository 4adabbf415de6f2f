/*
 * Shows per-item totals for a date range and codeAnbar in a grid, with sums of three numeric
 * columns in a footer, and offers sorting, searching, row selection and printing. The Load event
 * runs setGrid and then fetch. setGrid defines the columns and hooks the list-changed handler, and
 * fetch asks VKhalaseKharidForoush for the rows and binds them, so the grid has its columns before
 * any data arrives. The title built in the constructor is shared by both print paths. Toolbar
 * buttons and key bindings lead into the same Do methods.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Utilities;
using Elsanex.Class_Code;
using DataBaseControlers;
using System.Linq.Expressions;
using UserControls;


namespace Elsanex
{
    public class Browse_KhalaseKharidForoush : Fennotro8Form
    {
        /// <summary>
        /// Rows returned by fetch. This list is the grid's DataSource and also the list whose Count
        /// DoPrintWithOutPreview checks, so it stays null until the form has loaded.
        /// </summary>
        private Fennotro8BindingList<clsViewKhalaseKharidForoush> lstbndKhalaseKharidForoush;
        /// <summary>
        /// Range bounds passed unchanged to GetValues and also written into the print title by the
        /// constructor.
        /// </summary>
        private string azTarikh;
        private string taTarikh;
        /// <summary>
        /// Filter value for GetValues; together with nameAnbar it forms the third line of the
        /// title.
        /// </summary>
        private Int32 codeAnbar;
        private string nameAnbar;
        private bool Bkh;
        private bool Bf;
     
 
        #region  Column Grid Definition

        /// <summary>
        /// Built in setGrid and handed to the grid in one call. The first constructor argument of
        /// each is the column name that the footer handler also uses, so renaming a column means
        /// renaming it in both places.
        /// </summary>
        private ClsColumnProperties  ColRadif;
        private ClsColumnProperties  ColCodeKala;
        private ClsColumnProperties  ColNameKala;
        private ClsColumnProperties  ColFanni;
        private ClsColumnProperties  ColTedadKharid;
        private ClsColumnProperties   ColTedadForosh;
        private ClsColumnProperties   ColTedadMandeh;
       #endregion
        
         /// <summary>
         /// Created in the constructor and used only as the source of GetValues in fetch.
         /// </summary>
         private clsViewKhalaseKharidForoush VKhalaseKharidForoush;
        /// <summary>
        /// Print heading built once in the constructor and passed to ExportToExcel and the print
        /// calls, so a later change to the range fields would not reach it.
        /// </summary>
        private string title;

        private System.ComponentModel.IContainer components;
        private NewFennotro8DataGridView dgvKhalaseKharidForoush;
        private UserControls.UCLabel lab_search;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private System.Windows.Forms.BindingSource bndKhalaseKharidForoush;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel lab3;


        /// <summary>
        /// InitializeComponent runs first so the controls exist before SetrrInitialize and the rest
        /// of the setup. The title joins three lines: the Title caption; then the from and to
        /// captions, each followed by its date; then a colon, the code and the name. For example,
        /// with dates A and B, code 12 and name N, the second line reads as the from caption, " : A
        /// ", the to caption and " : B", and the third line is " : 12   N".
        /// </summary>
        public Browse_KhalaseKharidForoush(EnSetrr  pESetrr, user pCurrentUsers
            ,string azTarikh,string taTarikh, Int32 codeAnbar, string nameAnbar,bool Bkh,bool Bf)
        {
            InitializeComponent();
            this.SetrrInitialize(pESetrr, pCurrentUsers);
            this.VKhalaseKharidForoush = new clsViewKhalaseKharidForoush();
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.Bkh = Bkh;
            this.Bf  = Bf;
            title = CaptionControl.GetPrintCaption("Title")+"\n"+CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColDateFrom")
                +" : "+ azTarikh+"   "+CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColDateTo")+" : "+taTarikh
                +"\n"+" : " + this.codeAnbar + "   " + nameAnbar;
       

        }


        #region  Method

        /// <summary>
        /// Defines the seven columns and registers them with a single NewColumnProperties call.
        /// Only the three float columns use the N3 format, which adds group separators and three
        /// decimals, so 1234.5 shows as 1,234.500 in an English culture. Those three also request
        /// Sum in both summary slots, and the footer labels rely on that. Each display index is
        /// read from MaxColumnDisplayIndex at the moment its property object is made, before any
        /// column is added to the grid.
        /// </summary>
        private void setGrid()
        {
            ColRadif = new ClsColumnProperties ("Radif", typeof(int), string.Empty, 60
                , Utilities.EnVisibility.Visible,dgvKhalaseKharidForoush .MaxColumnDisplayIndex ,string.Empty, Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColCodeKala = new ClsColumnProperties ("CodeKala", typeof(string), string.Empty, 90
                , Utilities.EnVisibility.Visible,dgvKhalaseKharidForoush .MaxColumnDisplayIndex  + 1,CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColCodeKala") , Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColNameKala = new ClsColumnProperties ("NameKala", typeof(string), string.Empty, 175
                , Utilities.EnVisibility.Visible,dgvKhalaseKharidForoush .MaxColumnDisplayIndex + 1,CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColNameKala") , Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColFanni = new ClsColumnProperties ("FanniKalal", typeof(string), string.Empty, 100
                , Utilities.EnVisibility.Visible,dgvKhalaseKharidForoush .MaxColumnDisplayIndex+1,CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColWeightKala") , Utilities.EnSummaryCall.None, Utilities.EnSummaryCall.None);

            ColTedadKharid = new ClsColumnProperties ("TedadKharid", typeof(float), "N3", 75
                , Utilities.EnVisibility.Visible,dgvKhalaseKharidForoush .MaxColumnDisplayIndex+1,CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColBuyCount") , Utilities.EnSummaryCall.Sum, Utilities.EnSummaryCall.Sum);

            ColTedadForosh = new ClsColumnProperties ("TedadForosh", typeof(float), "N3", 75
                , Utilities.EnVisibility.Visible,dgvKhalaseKharidForoush .MaxColumnDisplayIndex+1,CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColSellCount") , Utilities.EnSummaryCall.Sum, Utilities.EnSummaryCall.Sum);

            ColTedadMandeh = new ClsColumnProperties ("TedadMandeh", typeof(float), "N3", 75
                , Utilities.EnVisibility.Visible, dgvKhalaseKharidForoush .MaxColumnDisplayIndex + 1, CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColMandehKala"), Utilities.EnSummaryCall.Sum, Utilities.EnSummaryCall.Sum);



            // Load calls setGrid once, so the handler is attached once; calling setGrid a second
            // time would attach it again.
            dgvKhalaseKharidForoush.OnListChanged += new ListChanged(dgvKhalaseKharidForoush_OnListChanged);
            dgvKhalaseKharidForoush.NewColumnProperties(true, ColRadif, ColCodeKala, ColNameKala, ColFanni, ColTedadKharid,
                ColTedadForosh, ColTedadMandeh);
        }

        /// <summary>
        /// Loads the rows and binds them; it relies on setGrid having defined the columns first.
        /// </summary>
        private void fetch()
        {
            lstbndKhalaseKharidForoush = VKhalaseKharidForoush.GetValues(CBindingSource.StatuesForEdit,azTarikh,taTarikh,codeAnbar);
            // Turned off before DataSource is set so the grid shows only the columns defined in
            // setGrid instead of creating one for each property of the bound type.
            dgvKhalaseKharidForoush.AutoGenerateColumns = false;
            // The header font keeps the form's font family but fixes the size at 8 points.
            dgvKhalaseKharidForoush.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(Font.FontFamily, 8F);
            dgvKhalaseKharidForoush.DataSource = lstbndKhalaseKharidForoush;
        }

        /// <summary>
        /// Every operand and property name falls through the empty switches, so the method returns
        /// null for any input.
        /// </summary>
        public Expression <Func <clsViewKhalaseKharidForoush,bool >> filterMethod(string propertyName
            , string filterString, FilterOperand  filterOperand)
        {
            switch (filterOperand)
            {
                case FilterOperand.StartWith :
                    switch (propertyName)
                    {
                                                     
                        default :
                            break;
                }
                    break;
                case FilterOperand.Contain:
                    switch (propertyName)
                    {
                                             default :
                            break;
                    }
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// The grid's own DoPrint gets the first chance, and when it returns true the request
        /// counts as handled and neither report path runs. Otherwise Preview picks the viewer or
        /// the direct print.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            if (dgvKhalaseKharidForoush.DoPrint(Preview, MyCaption))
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

            // Copies the grid rows, exported under the title, into a report collection and then
            // opens the viewer modally. The row count goes in as the single element of the int
            // array. The collection is assigned to the viewer before Initialize, so it is in place
            // when the viewer sets itself up.
            clsReportKhalaseKharidForoush Clskhalase = new clsReportKhalaseKharidForoush();
           
            Clskhalase.AddRange(dgvKhalaseKharidForoush.ExportToExcel(title));
            frmReportViewer frm =
            new frmReportViewer(CEnumReportType.KhalaseKharidForoush,
              CPrint.GeneratePrintFactor(dgvKhalaseKharidForoush, null, title,
              new StiClsViewKhalaseKharidForoush(),
              new int[] { Clskhalase.Count },  0, 0, 0, 0, 0));
                      frm.StiRepKhalaseKharidForoush  = Clskhalase;
            frm.Initialize();
            frm.ShowDialog();

        }

        private void DoPrintWithOutPreview()
        {
            // With no fetched rows the method stops before building a report, so nothing is
            // printed.
            if (lstbndKhalaseKharidForoush.Count == 0)
                return;
            clsReportKhalaseKharidForoush Clskhalase = new clsReportKhalaseKharidForoush();
            Clskhalase.AddRange(dgvKhalaseKharidForoush.ExportToExcel(title));
           // Prints through the designer print type with the same title the preview uses.
           CPrint.Print(new StiClsViewKhalaseKharidForoush() , null, dgvKhalaseKharidForoush, Clskhalase ,EnPrintType.Designer , title);
                    }

        private void DoExit()
        {
            // ThisCanExit decides; when it returns false the form stays open.
            if (ThisCanExit())
            {
                this.Close();
            }
        }

        private void DoHome()
        {
            dgvKhalaseKharidForoush.HomeRow();
        }

        private void DoEnd()
        {
            dgvKhalaseKharidForoush.EndRow();
        }

        private void DoSort()
        {
            dgvKhalaseKharidForoush.Sort(FMessageBar.MessageForDoSort);
        }

        private void DoSearch()
        {
            // A search takes two presses. The first only makes the group setting panel visible and
            // returns, and the next runs the search with cmbColl, cmbOps and txtSrc.
            if (!CBindingSource.GroupSettingIsVisible)
            {
                CBindingSource.GroupSettingIsVisible = true;
                return;
            }
            dgvKhalaseKharidForoush.Search(cmbColl, cmbOps, txtSrc, FMessageBar.MessageForDoSearch);
        }

        private void DoSelectRow()
        {
            if (dgvKhalaseKharidForoush.CurrentRow == null)
            {
                return;
            }
        }

        private void DoSelectAll()
        {
            dgvKhalaseKharidForoush.ChangeAllRowSelection();
        }

        private void DoReverseSelect()
        {
            dgvKhalaseKharidForoush.ChangeReverseRowSelection();
        }
        /// <summary>
        /// Clears KeyActions before adding, so the table holds only these bindings. CtrlP goes
        /// through DoPrint, which lets the grid handle printing first, while CtrlV calls
        /// DoPrintWithPreview directly and skips the grid's DoPrint.
        /// </summary>
        private void DefineKey()
        {
            KeyActions.Clear();
            KeyActions.Add(AmKeys.Escape, new DelegateCallDel(DoExit));
            KeyActions.Add(AmKeys.CtrlEnd, new DelegateCallDel(DoEnd));
            KeyActions.Add(AmKeys.CtrlHome, new DelegateCallDel(DoHome));
            KeyActions.Add(AmKeys.CtrlQ, new DelegateCallDel(DoSort));
            KeyActions.Add(AmKeys.CtrlF, new DelegateCallDel(DoSearch));
            KeyActions.Add(AmKeys.Return, new DelegateCallDel(DoSelectRow));
            KeyActions.Add(AmKeys.CtrlA, new DelegateCallDel(DoSelectAll));
            KeyActions.Add(AmKeys.CtrlI, new DelegateCallDel(DoReverseSelect));
            KeyActions.Add(AmKeys.CtrlP, new DelegateCallDel(() => DoPrint(false)));
            KeyActions.Add(AmKeys.CtrlV, new DelegateCallDel(DoPrintWithPreview));

         }

        #endregion

        #region  Events
        private void Browse_KhalaseKharidForoush_Load(object sender, EventArgs e)
        {
            setGrid();
            fetch();
        }

        /// <summary>
        /// Refreshes the three footer sums whenever the bound list changes, but returns at once
        /// until the grid reports FooterSumControlInited. Each call pairs a column name from
        /// setGrid with its two labels, la1 with lab1 and so on, matching their places in the
        /// footer table.
        /// </summary>
        private void dgvKhalaseKharidForoush_OnListChanged(EnGridSummaryCall CallAs)
        {
            if (!dgvKhalaseKharidForoush.FooterSumControlInited)
            {
                return;
            }

            dgvKhalaseKharidForoush.FooterSumControl("TedadKharid", la1, lab1, CallAs);
            dgvKhalaseKharidForoush.FooterSumControl("TedadForosh", la2, lab2, CallAs);
            dgvKhalaseKharidForoush.FooterSumControl("TedadMandeh", la3, lab3, CallAs);
        }

        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatches on the button's Name: View previews, Print prints without preview, and
            // names not listed do nothing.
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
        #endregion
        /// <summary>
        /// HelpParams are set before the base method runs, and the two extra bindings are added
        /// after it returns. AmKeys.None is bound to the help window.
        /// </summary>
        protected override void DoSetHotkeyParams()
        {
            HelpParams.IntCallSource = 2;
            HelpParams.IntTitle = 8;
            base.DoSetHotkeyParams();
            {
                KeyActions.Add(AmKeys.CtrlUp, new DelegateCallDel(Elsanex.Class_Code.SettingHelper.SetSettting));
                KeyActions.Add(AmKeys.None, new DelegateCallDel(Elsanex.Class_Code.SettingHelper.ShowHelpWindow));
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the parts created with it such as
        /// bubbleBarTab1 and the binding source, then lets the base form release the rest.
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
        /// Builds the controls and wires the toolbar click and Load handlers. Docking is applied in
        /// reverse order of adding, so the bubble bar, added last, takes the top edge. The group
        /// panel then takes the bottom edge, the footer table sits just above it, and the grid
        /// fills what remains. Layout stays suspended until the end so the controls are arranged
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvKhalaseKharidForoush = new NewFennotro8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.bndKhalaseKharidForoush = new System.Windows.Forms.BindingSource(this.components);
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.newFennotro8GroupPanel1.SuspendLayout();
            this.fennotro8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.la1.Name = "la1";
            this.lab1.Name = "lab1";
            this.la2.Name = "la2";
            this.lab2.Name = "lab2";
            this.la3.Name = "la3";
            this.lab3.Name = "lab3";

            this.fennotro8TableLayoutPanel1.Name = "fennotro8TableLayoutPanel1";
            this.fennotro8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8TableLayoutPanel1.ColumnCount = 6;
            this.fennotro8TableLayoutPanel1.RowCount = 1;
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la1, 0, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab1, 1, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la2, 2, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab2, 3, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la3, 4, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab3, 5, 0);

            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Fill;

            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newFennotro8GroupPanel1.Controls.Add(this.lab_search);

            this.dgvKhalaseKharidForoush.Name = "dgvKhalaseKharidForoush";
            this.dgvKhalaseKharidForoush.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(this.dgvKhalaseKharidForoush);
            this.Controls.Add(this.fennotro8TableLayoutPanel1);
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "Browse_KhalaseKharidForoush";
            this.Load += new System.EventHandler(this.Browse_KhalaseKharidForoush_Load);
            this.fennotro8TableLayoutPanel1.ResumeLayout(false);
            this.newFennotro8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
