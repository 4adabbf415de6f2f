/*
 * Loads per-item stock value rows through a shared clsMojodi object, shows them in a grid, and
 * keeps footer totals for all rows and for rows ticked in the clmSel column. The constructor only
 * stores the caller's filters and the Amin8LevelAfloat control, then builds the controls and
 * registers hotkeys. The real work starts in the Load handler: it restores saved values into the
 * fields, sizes the columns, fetches and binds the data, then totals it. Hotkeys and bubble bar
 * buttons lead to the same Do* methods, and each selection change ends with Calculate so the
 * labels stay current. Printing sends the grid to the server-side report builder on objMojodi and
 * passes the resulting pack to RefreshDataReport23.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


using Utilities;
using DataBaseControlers;
using Elsanex;

using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.GridEX.EditControls;
using UserControls;
using DevComponents.DotNetBar;

using DevComponents.DotNetBar.Controls;
using ProgressSample.Functions;
using System.Linq.Expressions;
using AnalogClockControl;
using Microsoft.VisualBasic;
using CallerIDCommon;

using ServiceControlers;


namespace Elsanex
{
    public partial class Browse_mojoudiRiyaliKala23 : Amin8Form
    {
        public UserControls.UCLabel labsearch;

        /// <summary>
        /// Report title; it is shown as the form title and is passed to the server when the report
        /// is built.
        /// </summary>
        private string onvanRep = "";

        /// <summary>
        /// SetDefault may replace it from saved level data; Calculate passes it to both
        /// ConvertToDecimal helpers to get each row's amount.
        /// </summary>
        private Utilities.EnSetrr typeMojoudi;
        /// <summary>
        /// Group and item filters; of these, only the two names are passed to atfetch.
        /// </summary>
        private int CodeGorouhKala = 0;
        private string nameGorouhKala = "";

        private int codeKala2 = 0;
        private string nameKala2 = "";

        /// <summary>
        /// Warehouse filter sent to atfetch; SetDefault may replace it, together with nameAnbar,
        /// from the level control's stored values.
        /// </summary>
        private int codeAnbar;
        private string nameAnbar;

        /// <summary>
        /// Both date strings are passed unchanged to atfetch.
        /// </summary>
        private string DarTarikh;
        private string DarTarikhLastPrice;
        /// <summary>
        /// The constructor replaces this instance with the caller's, so fetch and DoPrint work on
        /// the object the caller supplied.
        /// </summary>
        private Utilities.clsMojodi objMojodi = new Utilities.clsMojodi();



        /// <summary> user control barayeye load shodan forms</summary>
        private Amin8LevelAfloat ucLevel;

        /// <summary>
        /// Default view of the first table returned by atfetch; it becomes the grid's data source.
        /// </summary>
        private System.Data.DataView dv;

        private System.ComponentModel.IContainer components = null;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        public UserControls.UCLabel label10;
        public UserControls.UCLabel labSumMandehSelected;
        public UserControls.UCLabel labSumMandeh;
        public UserControls.UCLabel label3;
        public UserControls.UCLabel labCount;
        public UserControls.UCLabel labCountRowSelect;
        public UserControls.UCLabel label1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        public UserControls.UCLabel label5;
        public UserControls.UCLabel LabSumMenuTitle;
        public UserControls.UCLabel labMenuTitle;



        /// <summary>
        /// Fields are assigned before InitializeComponent, so they already hold the caller's values
        /// when the Load handler reads them; hotkeys are registered only after the controls exist.
        /// </summary>
        public Browse_mojoudiRiyaliKala23(string onvanRep, DataBaseControlers.user pCurrentUser, Utilities.EnSetrr typeMojoudi,
            int CodeGorouhKala, string nameGorouhKala, int codeKala2, string nameKala2, int codeAnbar, string nameAnbar, string DarTarikh, string DarTarikhLastPrice, Utilities.clsMojodi pobjMojodi, Amin8LevelAfloat pucLevel)
            : base(RibbonType.Bank187, pCurrentUser)
        {


            this.onvanRep = onvanRep;

            this.typeMojoudi = typeMojoudi;
            this.CodeGorouhKala = CodeGorouhKala;
            this.nameGorouhKala = nameGorouhKala;

            this.codeKala2 = codeKala2;
            this.nameKala2 = nameKala2;

            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;

            this.DarTarikh = DarTarikh;
            this.DarTarikhLastPrice = DarTarikhLastPrice;
            this.objMojodi = pobjMojodi;


            this.ucLevel = pucLevel;


            InitializeComponent();

            DefineKey();


        }

        /// <summary>
        /// F4 toggles the current row, Ctrl+F4 ticks all rows, Shift+F4 inverts the ticks, F2
        /// previews, Ctrl+P prints, Ctrl+Home and Ctrl+End jump, and F10 or Escape closes. These
        /// keys don't check the bar buttons' Enabled state; F2 and Ctrl+P check ucLevel.Enabled
        /// instead.
        /// </summary>
        private void DefineKey()
        {
            HotKeyAdd3(Keys.F4, DoSelectRow);
            HotKeyAdd(Keys.F4 | Keys.Control, DoSelectAll);
            HotKeyAdd(Keys.F4 | Keys.Shift, DoReverseSelect);



            HotKeyAdd3Second(Keys.F2, DoPrintPreviesF2);
            HotKeyAdd(Keys.P | Keys.Control, DoPrintF2);

            HotKeyAdd(Keys.Home | Keys.Control, DoHome);



            HotKeyAdd(Keys.End | Keys.Control, DoEnd);


            HotKeyAdd3(Keys.F10, DoExit);

            HotKeyAdd(Keys.Escape, DoExit);
        }

        /// <summary>
        /// Clears the side panel's hotkey text and panel id, then binds slots 0 to 3 to the close,
        /// select, preview-print and exit names; slot 3 uses HotKeyAdd3Close rather than the reset
        /// variant.
        /// </summary>
        protected override void DoSetHotkeyParams()
        {
            GroupPanel1.HotkeyText = "";
            GroupPanel1.idOpenPanel = "";

            HotKeyAdd3CloseReset(0, FormHotkeyName.CloseFrm);
            HotKeyAdd3CloseReset(1, FormHotkeyName.Select);
            HotKeyAdd3CloseReset(2, FormHotkeyName.PreviewPrint);
            HotKeyAdd3Close(3, FormHotkeyName.Exit);

        }


        /// <summary>
        /// Preview from F2, and printing from Ctrl+P below, run only while the level control is
        /// disabled.
        /// </summary>
        private void DoPrintPreviesF2()
        {

            if (!ucLevel.Enabled)
                DoPrint(true);
        }


        private void DoPrintF2()
        {

            if (!ucLevel.Enabled)
                DoPrint(false);

        }



        /// <summary>
        /// The order matters: SetDefault restores the warehouse and type before fetch uses them,
        /// and SetGrid sizes the columns before data is bound. If fetch fails, the handler returns
        /// early, so translation, totals and level restoring are all skipped.
        /// </summary>
        private void Browse_mojoudiRiyaliKala23_Load(object sender, EventArgs e)
        {
            // Load Config And Default Value
            SetDefault();
            SetGrid();
            // Processes pending window messages so the form can repaint before the blocking fetch.
            Application.DoEvents();
            if (!fetch())
                return;
           
            SetGridSize();
            Amin8nDataGridView_TranslatePreprtyForm.amin8NDataG_TranslatePrepBeforeShow(dataGridView1);

            // Binding in fetch already raised DataSourceChanged and ran Calculate once; this call
            // runs again after the grid has been translated.
            Calculate();

            // Set Previes Next Button
            ucLevel.PreviousText();
            // Restore Data Level
            ucLevel.RestoreData(false);
        }

        /// <summary>
        /// Permissions are applied once the form is shown; the Enabled flags they set are what the
        /// toolbar handler checks before it acts.
        /// </summary>
        private void Browse_mojoudiRiyaliKala23_Shown(object sender, EventArgs e)
        {
            Set_MenuPerimission(amin8BubbleBar1);
        }

        private void Browse_mojoudiRiyaliKala23_ResizeEnd(object sender, EventArgs e)
        {
            SetGridSize();
        }

        /// <summary>
        /// Any rebinding of the grid refreshes the footer totals.
        /// </summary>
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            Calculate();
        }


        /// <summary>
        /// Tags are compared in lower case, so a tag's case doesn't matter. Each action except exit
        /// runs only if its bar item is enabled, and tags with no case here do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Item.Tag.ToString().ToLower())
            {
                case "exit":
                    DoExit();
                    break;
                case "preview":
                    if (amin8BubbleBar1.Items["preview"].Enabled)
                        DoPrint(true);
                    break;
                case "print":
                    if (amin8BubbleBar1.Items["print"].Enabled)
                        DoPrint(false);
                    break;
                case "selectall":
                    if (amin8BubbleBar1.Items["selectall"].Enabled)
                        DoSelectAll();
                    break;
                case "reverse":
                    if (amin8BubbleBar1.Items["reverse"].Enabled)
                        DoReverseSelect();
                    break;


                case "home":
                    if (amin8BubbleBar1.Items["home"].Enabled)
                        DoHome();
                    break;
                case "end":
                    if (amin8BubbleBar1.Items["end"].Enabled)
                        DoEnd();
                    break;
                case "sort":
                    if (amin8BubbleBar1.Items["sort"].Enabled)
                        DoSort();
                    break;
                case "search":
                    if (amin8BubbleBar1.Items["search"].Enabled)
                        DoSearch();
                    break;

            }
        }



        private void SetDefault()
        {

            // Set Title Text
            this.Title_Title = onvanRep;
            this.Title_PopupText = "مشخصات ستون های نمایش داده شده جلوی گزارش؛" +
              @"
مشخصاتی که در بالای هر ستون گزارش نمایش داده می شود
";

            // Tooltips are looked up by the button keys that AddBarButtons creates.
            amin8BubbleBar1.Buttons["selectall"].Tooltip = "انتخاب کلیه موجودی ها در گزارش";
            amin8BubbleBar1.Buttons["reverse"].Tooltip = "برعکس کردن انتخاب موجودی ها در گزارش";
            amin8BubbleBar1.Buttons["selectall"].Tooltip = "انتخاب کلیه موجودی ها در گزارش";
            amin8BubbleBar1.Buttons["select"].Tooltip = "انتخاب موجودی های مشخص در گزارش";
            amin8BubbleBar1.Buttons["unselect"].Tooltip = "عدم انتخاب موجودی های مشخص در گزارش";
            amin8BubbleBar1.Buttons["group"].Tooltip = "گروهی کردن موجودی های انتخاب شده در گزارش";
            amin8BubbleBar1.Buttons["groupparent"].Tooltip = "گروهی کردن موجودی های انتخاب شده در گزارش فقط تا سطح پدر";
            amin8BubbleBar1.Buttons["offgroup"].Tooltip = "غیر گروهی کردن موجودی انتخاب شده در گزارش";


            ucLevel.SetImage(0, clsPic.ArrowRight32);
            ucLevel.SetImage(1, clsPic.PayPrint32);
            ucLevel.SetImage(2, clsPic.Exit32);

            // The level control holds three values, matching the images set in slots 0 to 2.
            ucLevel.ValueCount = 3;

            {
                // Each GetData call below receives the field's current value as its second
                // argument.
                ucLevel.SetDefaultValue(0);

                // Set Enum
                typeMojoudi = (Utilities.EnSetrr)ucLevel.GetData(Amin8LevelAfloat.ValueEnum.enum1, (int)typeMojoudi);


                codeAnbar = (int)ucLevel.GetData(Amin8LevelAfloat.ValueEnum.value1, codeAnbar);

                // Worked case: if value1 gives 5 and value3 gives 12, codeAnbar ends as 12 and
                // nameAnbar takes value4. If value3 gives 0 or null, codeAnbar stays 5 and
                // nameAnbar keeps the constructor's value.
                object codeAnbar2 = ucLevel.GetData(Amin8LevelAfloat.ValueEnum.value3, codeAnbar);
                object nameAnbar2 = ucLevel.GetData(Amin8LevelAfloat.ValueEnum.value4, "0");

                if (codeAnbar2 != null)
                {
                    if ((int)codeAnbar2 != 0)
                    {
                        codeAnbar = (int)codeAnbar2;
                        nameAnbar = (string)nameAnbar2;
                    }
                }


            }


            amin8GroupPanel1.Visible = true;

            // Makes sure the side panel is open on load; DoSort toggles the same panel.
            if (this.GroupPanel1.IsHidden)
                GroupPanel1.ToggleState();


        }

        /// <summary> اول ما بازشدن فرم ، نمایش محاسبه وضعیت موجودی .
        /// </summary>
        private bool fetch()
        {

            // The wait cursor is reset in finally on every path, including the early false return
            // and exceptions.
            Cursor = Cursors.WaitCursor;
            try
            {

                // The type passed is the fixed rizrizi value, not typeMojoudi; the other arguments
                // are the warehouse, group name, item name and the two dates. A false result makes
                // Load stop.
                if (!objMojodi.atfetch(Utilities.EnSetrr.rizrizi, codeAnbar, nameGorouhKala, nameKala2, DarTarikh, DarTarikhLastPrice))
                {
                    Cursor = Cursors.Default;
                    return false;
                }


                // Only the first table of SibViewKala is shown. Setting DataSource raises
                // DataSourceChanged, which runs Calculate.
                dv = objMojodi.SibViewKala.Tables[0].DefaultView;
                dataGridView1.DataSource = dv;

                return true;

            }
            catch (Exception ex)
            {
                // The error message is shown to the user and false is returned, so Load stops
                // before totals.
                dlg.show(ex.Message);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }


        }


        /// <summary>
        /// Widths are set by column position, so the order here must follow the columns added by
        /// AddStockColumns; a position that is only incremented keeps its default width. Positions
        /// 0, 2, 4, 5, 10, 11 and 12 are set, so the grid needs at least 13 columns when this runs,
        /// before fetch binds data.
        /// </summary>
        private void SetGrid()
        {


            //=========================================
            #region   set grid


            {
                //View Caption رو تغییر نده چون جاهای دیگر هم هست که پشتونه شونه


                int i = 0;
                //code
                this.dataGridView1.Columns[i].Width = 70;
                i++;

                //id_Kala   -juri
                i++;

                //Moien           -juri
                this.dataGridView1.Columns[i].Width = 80;
                i++;

                //Gorouh           -juri
                i++;
                //Naam_Kala   kala
                this.dataGridView1.Columns[i].Width = 350;
                i++;


                //Vahed      Kala
                this.dataGridView1.Columns[i].Width = 80;
                i++;

                //FildLekiPishKharj mltfarp
                i++;
                //FildPishKharj ot_left_right
                i++;

                //FildLekiLast mltfarp
                i++;
                //FildLast ot_left_right
                i++;

                //FeeFarp kol
                this.dataGridView1.Columns[i].Width = 110;
                // Positions 6 to 9 were skipped, so this width lands on column 10.
                i++;
                //Fee kol   ot_left_right
                this.dataGridView1.Columns[i].Width = 110;
                i++;

                //Mablagh  ot_left_right
                this.dataGridView1.Columns[i].Width = 110;
                i++;



            }


            #endregion   set grid


        }

        private void SetGridSize()
        {
        }



        /// <summary> محاسبه مبلغ مصاحب هر مانده کالا </summary>
        private void Calculate()
        {

            // Walks every grid row except the new-row placeholder. Every row adds to sum through
            // ConvertToDecimal, and a row with clmSel ticked also adds to sumSelected through
            // ConvertToDecimal2, so the two totals may use different conversions.
            decimal sum = 0;
            decimal sumSelected = 0;
            int count = 0;
            int countRowSelect = 0;
            foreach (DataGridViewRow itemRow in dataGridView1.Rows)
            {

                if (!itemRow.IsNewRow)
                {
                    count++;
                    decimal dec = ConvertToDecimal(typeMojoudi, itemRow);
                    sum += dec;

                    // Convert.ToBoolean turns a null cell value into false, so an unset tick
                    // counts as unselected.
                    if (Convert.ToBoolean(itemRow.Cells["clmSel"].Value))
                    {
                        countRowSelect++;
                        decimal dec2 = ConvertToDecimal2(typeMojoudi, itemRow);
                        sumSelected += dec2;
                    }
                }
            }
            // The format has no decimal point, so amounts are rounded to whole units and shown
            // with spaces between groups of three digits; a zero total shows no digits.
            labSumMandeh.Text = sum.ToString("### ### ### ### ### ###");
            labSumMandehSelected.Text = sumSelected.ToString("### ### ### ### ### ###");
            labCount.Text = count.ToString();
            // For 3 ticked rows out of 10, this shows "3 از 10".
            labCountRowSelect.Text = countRowSelect + " از " + count;
        }



        /// <summary> update کردن که جدول مبلغ انتخابی روی ست شود </summary>
        private void DoSelectRow()
        {
            // Only the first selected row is toggled; with nothing selected, the method still
            // recalculates.
            if (dataGridView1.SelectedRows.Count != 0)
            {
                // The shared RfrshData.ExcMethodEevent flag is raised only while the cell is being
                // changed, and the same wrapping is used in the other selection methods.
                Utilities.RfrshData.ExcMethodEevent = true;
                int j = dataGridView1.SelectedRows[0].Index;
                this.dataGridView1.Rows[j].Cells["clmSel"].Value = (!Convert.ToBoolean(this.dataGridView1.Rows[j].Cells["clmSel"].Value));
                Utilities.RfrshData.ExcMethodEevent = false;
            }


            // Cell edits don't trigger totals in this form, so Calculate is called explicitly
            // after each selection change.
            Calculate();
        }
        /// <summary> update کردن که جدول مبلغ انتخابی روی ست شود
        /// و تعداد کل انتخاب شده را نمایش می دهد.
        /// </summary>
        private void DoSelectAll()
        {
            if (dataGridView1.Rows.Count > 0)
            {
                // Sets clmSel to true on every row without reading the old values.
                Utilities.RfrshData.ExcMethodEevent = true;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    this.dataGridView1.Rows[j].Cells["clmSel"].Value = true;
                }
                Utilities.RfrshData.ExcMethodEevent = false;
            }
            Calculate();
        }

        private void DoReverseSelect()
        {
            if (dataGridView1.Rows.Count > 0)
            {
                Utilities.RfrshData.ExcMethodEevent = true;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {

                    // Each row's tick is inverted: with four rows and ticks on rows 0 and 2, the
                    // ticks move to rows 1 and 3.
                    if (Convert.ToBoolean(this.dataGridView1.Rows[j].Cells["clmSel"].Value))
                        this.dataGridView1.Rows[j].Cells["clmSel"].Value = false;
                    else
                        this.dataGridView1.Rows[j].Cells["clmSel"].Value = true;
                }
                Utilities.RfrshData.ExcMethodEevent = false;
            }
            Calculate();
        }

        /// <summary> این موناد ارتباط با سرور دارد </summary>
        /// <param name="Preview"></param>
        private void DoPrint(bool Preview)
        {
            // The pack is declared outside try so finally can dispose it after the report is
            // created, or after a failure.
            Pack pPack = null;
            Cursor = Cursors.WaitCursor;
            // The refresh mode is read from RfrshData before the try and goes into the request as
            // f_refreshEnum.
            enRefresh enRefresh = RfrshData.fetViewCoveredFirstSet;

            try
            {
                //CreateReport
                pPack = objMojodi.SibServer.CreateReportMojoudiRiyaliKala(dataGridView1, this.onvanRep);
                // A null pack means the server built no report; the user is told, the method
                // returns, and finally still resets the cursor.
                if (pPack == null)
                {
                    dlg.NoShowShow("تكميل خطا<br> بررسي قادر نيست گزارش را صادر نمايد>");
                    this.Cursor = Cursors.Default;
                    return;
                }
                

                // Preview decides only which Printing23 mode is attached; the rest of the request
                // is the same for preview and print.
                RefreshDataReport23 refDataSrc = new RefreshDataReport23();
                refDataSrc.f_print =
                Preview ?
                new Printing23(Printing23.typeDone.Preview) :
                new Printing23(Printing23.typeDone.Print);
                refDataSrc.f_pack = pPack;
                refDataSrc.f_pFilltable = objMojodi.SibServer.flMojodiCalcssssss;
                refDataSrc.f_pFilltableOther = null;
                refDataSrc.f_pFilltableKhoda = null;
                // The count query is carried as text, with its parameter placeholder left
                // unchanged.
                refDataSrc.f_pCountDataExecut = "select count(Id_Mojoudi) from Mojoudi where Id_Gorouh=?Db.Id_Gorouh ";
                refDataSrc.f_IdUser = objMojodi.SibServer.iduser;
                refDataSrc.f_IdKarbar = objMojodi.SibUser.IdKarbar;
                refDataSrc.f_RalatedMasterAmdan = false;
                refDataSrc.f_RalatedMasterCodeingRequested = false;
                refDataSrc.f_RalatedMasterListTableRequested = false;
                refDataSrc.f_refreshEnum = enRefresh;
                refDataSrc.f_DetailExsistCalculationRefresh = false;
                refDataSrc.f_DataBaseRefPossibility = false;
                // The form's hash code and the form itself travel with the request, and the
                // history entry is named after this method through NameOfExec.
                refDataSrc.f_hashcode = this.GetHashCode();

                refDataSrc.f_mainTableName = "موجودی کالا ";
                refDataSrc.f_pCallerType = "mojudRiyali";
                refDataSrc.f_historySelect = NameOfExec(MethodBase.GetCurrentMethod().Name);
                refDataSrc.f_formhost = this;


                // The document row is refreshed first, then the report is created from the same
                // request object.
                RefreshDataReport23.ClsCtrl.refreshDocumentRow(refDataSrc);
                RefreshDataReport23.ClsCtrl.CreateReport(refDataSrc); 

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                dlg.show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
            }
            finally
            {
                Cursor = Cursors.Default;
                // The pack is disposed only after CreateReport has returned or an exception was
                // caught.
                if (pPack != null)
                    pPack.Dispose();
            }
        }
   
   


       

        #region move

        private void DoHome()
        {
            if ((dataGridView1.Rows.Count != 0))
            {
                // Any exception from selecting row 0 is ignored, so the scroll below still runs.
                try { dataGridView1.Rows[0].Selected = true; }
                catch { }

                dataGridView1.FirstDisplayedScrollingRowIndex = 0;
            }
        }

        private void DoEnd()
        {
            if ((dataGridView1.Rows.Count != 0))
            {
                // For a grid of 20 rows, this selects and scrolls to index 19.
                int lastRowIndex = dataGridView1.Rows.Count - 1;
                dataGridView1.Rows[lastRowIndex].Selected = true;
                dataGridView1.FirstDisplayedScrollingRowIndex = lastRowIndex;
            }

        }




        #endregion move

        #region Exit

        private void DoExit()
        {
            // Clears the base form's Cancel flag before closing.
            this.Cancel = false;
            this.Close();
        }


        #endregion Exit

        #region Sort

        private void DoSort()
        {

            // Sort only toggles the side panel GroupPanel1 open or closed.
            GroupPanel1.ToggleState();

        }

        #endregion Sort

        #region Search

        private void DoSearch()
        {

        }


        #endregion Search

        /// <summary>
        /// Disposes the designer container and its components, then lets the base form release the
        /// rest.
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
        /// Builds the grid, footer labels and toolbar, takes the grid columns and bar buttons from
        /// AddStockColumns and AddBarButtons, and wires the Load, Shown, ResizeEnd,
        /// DataSourceChanged and ButtonClick handlers. The grid is added first, so the toolbar
        /// docks to the top and the footer panel to the bottom, and the grid fills the space left
        /// between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new Amin8DataGridView();
            this.labsearch = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.label10 = new UserControls.UCLabel();
            this.labSumMandehSelected = new UserControls.UCLabel();
            this.labSumMandeh = new UserControls.UCLabel();
            this.label3 = new UserControls.UCLabel();
            this.labCount = new UserControls.UCLabel();
            this.labCountRowSelect = new UserControls.UCLabel();
            this.label1 = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.LabSumMenuTitle = new UserControls.UCLabel();
            this.labMenuTitle = new UserControls.UCLabel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            AddStockColumns(this.dataGridView1);
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // 
            // labsearch
            // 
            this.labsearch.Name = "labsearch";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Controls.Add(this.label10);
            this.tableLayoutPanel1.Controls.Add(this.labSumMandehSelected);
            this.tableLayoutPanel1.Controls.Add(this.label3);
            this.tableLayoutPanel1.Controls.Add(this.labSumMandeh);
            this.tableLayoutPanel1.Controls.Add(this.label1);
            this.tableLayoutPanel1.Controls.Add(this.labCount);
            this.tableLayoutPanel1.Controls.Add(this.label5);
            this.tableLayoutPanel1.Controls.Add(this.labCountRowSelect);
            this.tableLayoutPanel1.Controls.Add(this.labMenuTitle);
            this.tableLayoutPanel1.Controls.Add(this.LabSumMenuTitle);
            this.tableLayoutPanel1.Controls.Add(this.labsearch);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            // 
            // labSumMandehSelected
            // 
            this.labSumMandehSelected.Name = "labSumMandehSelected";
            // 
            // labSumMandeh
            // 
            this.labSumMandeh.Name = "labSumMandeh";
            // 
            // label3
            // 
            this.label3.Name = "label3";
            // 
            // labCount
            // 
            this.labCount.Name = "labCount";
            // 
            // labCountRowSelect
            // 
            this.labCountRowSelect.Name = "labCountRowSelect";
            // 
            // label1
            // 
            this.label1.Name = "label1";
            // 
            // label5
            // 
            this.label5.Name = "label5";
            // 
            // LabSumMenuTitle
            // 
            this.LabSumMenuTitle.Name = "LabSumMenuTitle";
            // 
            // labMenuTitle
            // 
            this.labMenuTitle.Name = "labMenuTitle";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            AddBarButtons(this.bubbleBarTab1);
            // 
            // Browse_mojoudiRiyaliKala23
            // 
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_mojoudiRiyaliKala23";
            this.Load += new System.EventHandler(this.Browse_mojoudiRiyaliKala23_Load);
            this.Shown += new System.EventHandler(this.Browse_mojoudiRiyaliKala23_Shown);
            this.ResizeEnd += new System.EventHandler(this.Browse_mojoudiRiyaliKala23_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
