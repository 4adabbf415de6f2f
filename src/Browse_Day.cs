/*
 * Shows the rows returned by clsDB_MarkazRoozHoghough.GetMarkazRoozHoghoughTable in a grid, and
 * opens single-row and group edit dialogs from a bubble bar or from function keys. Load wires the
 * keys and binds lblSearch to the current row's CODE_PRSL. Shown fetches the table, adds an edit
 * entry to the level list, builds the grid's columns from that list and fills the floating level
 * panel. fetch rebinds bindingSource1, which the grid and lblSearch share, so the grid and label
 * show the reloaded table after each dialog closes. DoSearch instead points the grid at the
 * DataView dv with a combined row filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Utilities;
using UserControls;
using clsHoghough = Utilities.clsHoghough;
namespace Elsanex
{
    public class Browse_Day : Amin8Form
    {
        /// <summary>
        /// Passed to GetMarkazRoozHoghoughTable, to TransduceColumns and to
        /// TransduceShowLevelAfloatDataSource, so the fetched data, the grid columns and the float
        /// entries are all described by the same list.
        /// </summary>
        DataBaseControlers.clsDB_MarkazRoozHoghough.MarkazRoozHoghoughPropertiesList lstMarkazRoozHoghoughProperties;
        /// <summary>
        /// For non-admin users a float entry is kept only if its CodeMarkazHoghough is in this
        /// list. While the list holds no codes, the float panel gets an empty list.
        /// </summary>
        List<string> lstCodeKars = new List<string>();
        
        /// <summary>
        /// Replaced on every fetch, and bindingSource1 is pointed at the new table.
        /// </summary>
        DataTable dtBrowse;
        DataView dv;
        private string searchExpr;
        private string[] searchFields;
        /// <summary>
        /// DoSearch reads finalFilter.Length, so finalFilter must be set before DoSearch runs.
        /// </summary>
        private string finalFilter;

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel myPanel1;
        private Amin8DataGridView dgv;
        private UserControls.UCLabel labMonth;
        public UserControls.UCLabel lblSearch;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnEditRoz;
        private DevComponents.DotNetBar.BubbleButton mbtnEditGroup;
        private UserControls.UCShowLevelAfloat aminShowLevelAfloat1;
        private System.Windows.Forms.BindingSource bindingSource1;

        public Browse_Day(DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr):
            base(pCurrentUser,pESetrr)
        {
            // InitializeComponent creates myPanel1 and every other control, so it has to run
            // before myPanel1.MyPanel is used on the next line.
            InitializeComponent();
            this.myPanel1.MyPanel.MyShowBackroundImage = true;
            this.searchFields = new string[] { "YEAR_HOGHOUGH","NOBAT_PARDAKHT","NOBAT_PARDAKHT", "TITLE_KARD", "CODE_KARD", "NUMBER_KARD", "NAME_KARD", "NAME_KHANEVADEGI_KARD", "PID_KARD", "DAY_BACHE", "OLAVIAT_BACHE", "YEAR_BACHE", "NAME_SCHOOL", "MAQTA_TAHSILI", "MADRAK_TAHSILI", "YEARKHEDMAT", "MONTH_KHEDMAT", "DAY_KHEDMAT", "CODE_MARKAZ", "NAME_GROUP", "CODE_MABDA_ESTEHGHAGH", "CODE_POST_TABAGHE", "TITLE_MOGHAM", "SHORT_TITLE_MOGHAM", "TITLE_POST", "NOE_ESTEKHDAM_TITLE", "OSTAN_KHEDMAT", "SHAHR_KHEDMAT", "TITLE_BANK", "SH_HESAB", "REGION_MOGHAM", "BRANCH_MOGHAM", "CODE_GROUP_HOGHOUGH", "CODE_POST_HOGHOUGH", "CODE_POST_HOGHOUGH", "CODE_POST_HOGHOUGH" };
            // Created with no table; DoSearch sets its RowFilter and binds it to the grid.
            this.dv = new DataView();
        }

        private void Browse_Day_Load(object sender, EventArgs e)
        {
            SetLang();
            this.DefineKey();
            ArrangePanels();
            
            // Clearing first stops a repeated Load from adding a second binding to the same Text
            // property, which WinForms rejects. The label then shows the CODE_PRSL of whichever
            // row bindingSource1 is on.
            this.lblSearch.DataBindings.Clear();
            this.lblSearch.DataBindings.Add(new Binding("Text", this.bindingSource1, "CODE_PRSL", true));
        }

        private void Browse_Day_Shown(object sender, EventArgs e)
        {
            // Data is fetched first so the grid already has the table's columns when the level
            // columns are built from it below.
            fetch();
            
            //##adding editcolumn
            #region
            List<Af> lstBuff = new List<Af>();
            // The new list holds the same Af objects as LevelsTransduce.lstReturn, so the images
            // set below change those shared objects too.
            lstBuff.AddRange(Utilities.LevelsTransduce.lstReturn);

            Af LastAF = new Af();

            // The extra entry for the edit command. Its caption comes from TransduceResource in
            // the current language and also serves as its Name, and Flt "AcL=1" with TF "AcL" give
            // its filter and field.
            Af AF = new Af();
            AF.AC = ShardTools.TransduceParts(this.lstCurrentUser, AccessLevels.AccessCommands.BrowsePart_Edit);
            AF.CDO = AccessLevels.ColumnDataOrigins.NONE;
            AF.DT = "-1";
            AF.DTO = AccessLevels.DataTransferOrientation.NONE;
            AF.EF = AccessLevels.EntryFields.NONE;
            AF.GField = null;
            AF.Flt = "AcL=1";
            AF.GInpVal = null;
            AF.GString = ShardTools.TransduceResource(this.lstCurrentUser, AccessLevels.AccessCommands.BrowsePart_Edit, this.RegisterRequiredLanguage(Utilities.WVars.CLanguage));
            AF.HPos = 0;
            AF.Lvl = 0;
            AF.Name = AF.GString;
            AF.Rq = false;
            AF.RqU = false;
            AF.TF = "AcL";

            LastAF = AF;

            foreach (Af a in lstBuff)
            {
                // Each entry whose ShouldSerialize method reports false gets the default 24x24
                // image, each as its own Bitmap copy.
                if (!a.ShouldSerializePreRenderImage())
                {
                    a.PreRenderImage = new System.Drawing.Bitmap(Elsanex.Properties.Resources.NORMAL_24X24);
                }

                if (!a.ShouldSerializeCellEditImage())
                {
                    a.CellEditImage = new System.Drawing.Bitmap(Elsanex.Properties.Resources.NORMAL_24X24);
                }
            }

            // Admins get the edit entry appended outright. For every other role, GetAfPermission
            // receives the user, the entry, the edit command and lstBuff.
            switch (this.Eqr)
            {
                case Utilities.EnSetrr.Admin:
                    lstBuff.Add(LastAF);
                    break;
                default:
                    GetAfPermission(this.lstCurrentUser, LastAF, AccessLevels.AccessCommands.BrowsePart_Edit, lstBuff);
                    break;
            }
            this.LevelsBasket = lstBuff;
            // The grid's columns are built from the finished list together with the properties
            // list.
            ShardTools.TransduceColumns(this.dgv, this.LevelsBasket, this.lstMarkazRoozHoghoughProperties);
            #endregion

            //##setting float
            #region
            DataLayer.DataLayer DL = new DataLayer.DataLayer();
            List<Utilities.clsHoghough.ShowLevelAfloatDataSource> jmt;
            // Both branches start from the properties list in English. Non-admins also get an
            // entry built from DL.HogRead for the edit command, tagged with ShowLevel -12, and the
            // whole list is then cut down to entries whose CodeMarkazHoghough is in lstCodeKars.
            switch (Eqr)
            {
                case EnSetrr.Admin:
                    jmt = clsHoghough.TransduceShowLevelAfloatDataSource(this.lstMarkazRoozHoghoughProperties, Utilities.DameHogh.EN);
                    this.aminShowLevelAfloat1.DataSource = jmt;
                    break;
                default:
                    jmt = clsHoghough.TransduceShowLevelAfloatDataSource(this.lstMarkazRoozHoghoughProperties, Utilities.DameHogh.EN);
                    Utilities.clsHoghough.ShowLevelAfloatDataSource tempShowLevelAfloatDataSource = clsHoghough.TransduceShowLevelAfloatDataSource(lstMarkazRoozHoghoughProperties, DL.HogRead(this.lstCurrentUser, Utilities.AccessLevels.AccessCommands.BrowsePart_Edit, Utilities.DameHogh.EN));
                    tempShowLevelAfloatDataSource.ShowLevel = -12;
                    jmt.Add(tempShowLevelAfloatDataSource);

                    this.aminShowLevelAfloat1.DataSource = jmt.Where(f => lstCodeKars.Contains(f.CodeMarkazHoghough)).ToList();
                    break;
            }
            #endregion
        }
        //##
        #region
        private void DefineKey()
        {
            // F4 and F5 press bubble buttons by name, so these strings must match the Name values
            // set in InitializeComponent and the cases in amin8BubbleBar1_ButtonClick.
            this.KeysCollection.Add(Keys.F3, new aTextBoxCaller(LoadFloatLevels));
            this.KeysCollection.Add(Keys.F4, new aBubButtonCaller(amin8BubbleBar1, "mbtnEditRoz"));
            this.KeysCollection.Add(Keys.F5, new aBubButtonCaller(amin8BubbleBar1, "mbtnEditGroup"));
            this.KeysCollection.Add(Keys.F11, new aTextBoxCaller(DoPrint));
        }
        #endregion
        //##
        #region
        private void fetch()
        {
            Visualgo PsbQ = new Visualgo();
            // fetch runs again after each dialog, so a fresh Visualgo, the current Eqr and the
            // current language are passed every time.
            dtBrowse = clsDB_MarkazRoozHoghough.GetMarkazRoozHoghoughTable(this.lstCurrentUser, PsbQ, this.Eqr, this.lstMarkazRoozHoghoughProperties,this.RegisterRequiredLanguage(Utilities.WVars.CLanguage));
            bindingSource1.DataSource = dtBrowse;
            // the columns take their captions, as the daily sheet's grid names its own; the record's ID stays hidden
            foreach (var c in new[] { new[] { "CODE_PRSL", "کد پرسنلی" }, new[] { "NAME_PRSL", "نام پرسنل" }, new[] { "CODE_MARKAZ", "کد مرکز" }, new[] { "NAME_MARKAZ", "نام مرکز" }, new[] { "ROOZ", "روز" } })
                this.dgv.Columns[c[0]].HeaderText = c[1];
            // Captions and hiding look columns up by name, so the returned table is expected to
            // contain ID and the five captioned columns.
            this.dgv.Columns["ID"].Visible = false;
        }
        #endregion
        //##
        #region
        /// <summary>
        /// می تواند بر روی همه سترها لود شود چون تماملیوِل سترها را دریافت می کند
        /// </summary>
        private void LoadFloatLevels()
        {
            // The current column's Tag carries its clsDB_Column. A column without one, or whose
            // origin is EMPTY, opens no float.
            DataBaseControlers.clsDB_Column objcolumn = this.dgv.CurrentCell.OwningColumn.Tag as DataBaseControlers.clsDB_Column;
            if (objcolumn == null || objcolumn.CDORG == AccessLevels.ColumnDataOrigins.EMPTY) return;

            // RefreshCounterShowLevel returns a delegate, which is invoked at once to refresh the
            // counters for the edit command before the panel shows.
            ShardTools.RefreshCounterShowLevel(this.aminShowLevelAfloat1.DataSource, Utilities.AccessLevels.AccessCommands.BrowsePart_Edit).DynamicInvoke();
            
            // The panel is centred across the grid and placed a quarter of the way down the free
            // height. With the designer sizes, (916-778)/2 = 69 and (581-44)/4 = 134, since
            // integer division drops the .25.
            this.aminShowLevelAfloat1.ShowFloat(this, new Point((this.dgv.Width - this.aminShowLevelAfloat1.Width) / 2, (this.myPanel1.Height - this.aminShowLevelAfloat1.Height) / 4));
        }

        #endregion
        //##
        #region
        private void DoEnter()
        {
        }
        
        private void DoDelete()
        {
        }
        #endregion
        //##
        #region
        private void DoEditRoz()
        {
            // The record's ID is read from the current row's ID cell, whichever cell the cursor is in.
            frmdlgMarkazRoozHoghough f = (new frmdlgMarkazRoozHoghough(this.lstCurrentUser, Utilities.WVars.CWorkingSal,Eqr, (int)this.dgv.CurrentRow.Cells["ID"].Value));
            // The cast unboxes the ID cell's value, so that value has to be an int. ShowDialog
            // blocks until the dialog closes, and only then does fetch reload the grid.
            f.ShowDialog();
            fetch();
        }
        //##
        private void DoGroupEdit()
        {
            // The group dialog opens with a fixed file type and approval state, and takes this
            // form's title.
            frmMultifrmdlgMarkazRoozHoghough f = new frmMultifrmdlgMarkazRoozHoghough(
                this.lstCurrentUser,
                this.RegisterRequiredLanguage(Utilities.WVars.CLanguage),
                this.Eqr,
                Utilities.EnumParvandeType.MashmooleKasri_Ghanooni,
                Utilities.EnumTaeed.NASHODE
                );
            f.Text = this.Text;
            f.ShowDialog();
            fetch();
        }
        //##
        private void DoPrint()
        {
            string strReport = "";
            // The report file name is the form's Name plus a suffix chosen by the We_Cr value for
            // the current language; any other value leaves the name empty.
            switch (clsDB_MarkazRoozHoghough.We_Cr[this.RegisterRequiredLanguage(Utilities.WVars.CLanguage)])
            {
                case Utilities.We_Cr.WestEn:
                    strReport = this.Name + "WestEn.rpt";
                    break;
                case Utilities.We_Cr.CrystalEn:
                    strReport = this.Name + "CrystalEn.rpt";
                    break;
            }
        }
        //##
        private void GoLineStart()
        {
            this.dgv.Row = 0;
            this.dgv.Col = 0;
        }
        //##
        private void GoLineEnd()
        {
            // On an empty grid, RowCount - 1 is -1.
            this.dgv.Row = this.dgv.RowCount - 1;
            this.dgv.Col = this.dgv.ColCount - 1;
        }
        //##
        private void dgv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters go to the inherited incremental search.
            this.Search1StrKeyPress(this.dgv, e);
        }
        //##
        private void dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            // On every cell change the inherited check runs against the EMPTY origin, the same
            // origin LoadFloatLevels refuses.
            this.ColumnHaveEmptyOrigin(this.dgv, AccessLevels.ColumnDataOrigins.EMPTY);
        }
        //##
        private void DoExit()
        {
            this.Close();
        }
        //##
        private void DoHome()
        {
            // Moves one row back; DoEnd moves one row forward.
            this.dgv.MovePrevious();
        }
        //##
        private void DoEnd()
        {
            this.dgv.MoveNext();
        }
        #endregion
        //##
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Dispatches by button Name; a name with no case does nothing.
            switch (e.Button.Name)
            {
                case "mbtnEditRoz":
                    DoEditRoz();
                    break;
                case "mbtnEditGroup":
                    DoGroupEdit();
                    break;
            }
        }

        private void DoSearch()
        {
            // With finalFilter "A=1" and searchExpr "B=2" the filter is "A=1 and B=2". With an
            // empty finalFilter it is the search expression after a single space.
            dv.RowFilter = this.finalFilter + ((this.finalFilter.Length > 0) ? " and " : " ") + this.searchExpr;
            // From here on the grid shows dv rather than bindingSource1.
            this.dgv.DataSource = dv;
        }

        #region Windows کد تولید شده توسط فرم
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls. The grid fills myPanel1 and is bound to bindingSource1, and
        /// labMonth's text is computed once from MyDateTime's current month and year. KeyPreview is
        /// on so the form receives key events before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.aminShowLevelAfloat1 = new UserControls.UCShowLevelAfloat();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnEditRoz = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnEditGroup = new DevComponents.DotNetBar.BubbleButton();
            this.myPanel1 = new UserControls.NewUCGroupPanel();
            this.dgv = new Elsanex.Amin8DataGridView();
            this.labMonth = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.panel1.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.myPanel1);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Controls.Add(this.aminShowLevelAfloat1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(928, 514);
            this.panel1.TabIndex = 1;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.ButtonBackAreaStyle.Class = "DotNetBarBackground";
            this.amin8BubbleBar1.ButtonBackAreaStyle.PaddingBottom = 20;
            this.amin8BubbleBar1.ButtonBackAreaStyle.PaddingLeft = 20;
            this.amin8BubbleBar1.ButtonBackAreaStyle.PaddingRight = 20;
            this.amin8BubbleBar1.ButtonBackAreaStyle.PaddingTop = 10;
            this.amin8BubbleBar1.BubbleColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(51)))));
            this.amin8BubbleBar1.BubbleHoverTextColor = System.Drawing.Color.Black;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.amin8BubbleBar1.ContainerControlProcessDialogKey = true;
            this.amin8BubbleBar1.DefaultBubbleButton = this.mbtnEditRoz;
            this.amin8BubbleBar1.DefaultTab = null;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.ForeColor = System.Drawing.Color.White;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 509);
            this.amin8BubbleBar1.MinimumSize = new System.Drawing.Size(0, 70);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.ReverseMouseWheel = true;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(928, 72);
            this.amin8BubbleBar1.TabIndex = 14;
            // 
            // aminShowLevelAfloat1
            // 
            this.aminShowLevelAfloat1.ButtonsSize = new System.Drawing.Size(40, 40);
            this.aminShowLevelAfloat1.ColumnCountLevelPanel = 11;
            this.aminShowLevelAfloat1.DataSource = null;
            this.aminShowLevelAfloat1.ImageLevelPanel = null;
            this.aminShowLevelAfloat1.Location = new System.Drawing.Point(12, 15);
            this.aminShowLevelAfloat1.MaxHeightForm = 600;
            this.aminShowLevelAfloat1.MaxWidthForm = 800;
            this.aminShowLevelAfloat1.MinimumSize = new System.Drawing.Size(778, 44);
            this.aminShowLevelAfloat1.Name = "aminShowLevelAfloat1";
            this.aminShowLevelAfloat1.RowCountLevelPanel = 1;
            this.aminShowLevelAfloat1.SelectedIndex = -1;
            this.aminShowLevelAfloat1.Size = new System.Drawing.Size(778, 44);
            this.aminShowLevelAfloat1.TabIndex = 19;
            this.aminShowLevelAfloat1.Text = "amin1Caption1";
            this.aminShowLevelAfloat1.Visible = false; // shown over the grid by F3 (LoadFloatLevels)
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.Add(this.mbtnEditRoz);
            this.bubbleBarTab1.Buttons.Add(this.mbtnEditGroup);
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // mbtnEditRoz
            // 
            this.mbtnEditRoz.Image = global::Elsanex.Properties.Resources.editday_48x48;
            this.mbtnEditRoz.ImageFixedSize = new System.Drawing.Size(40, 40);
            this.mbtnEditRoz.ImagePaddingHorizontal = 20;
            this.mbtnEditRoz.ImagePaddingVertical = 10;
            this.mbtnEditRoz.Name = "mbtnEditRoz";
            this.mbtnEditRoz.Text = "کنترل روز حقوقی";
            // 
            // mbtnEditGroup
            // 
            this.mbtnEditGroup.ImageFixedSize = new System.Drawing.Size(40, 40);
            this.mbtnEditGroup.ImagePaddingHorizontal = 20;
            this.mbtnEditGroup.ImagePaddingVertical = 10;
            this.mbtnEditGroup.Name = "mbtnEditGroup";
            this.mbtnEditGroup.Text = "کنترل گروهی روز حقوقی";
            // 
            // myPanel1
            // 
            this.myPanel1.ContainerControl = this;
            this.myPanel1.Controls.Add(this.dgv);
            this.myPanel1.Controls.Add(this.labMonth);
            this.myPanel1.Controls.Add(this.lblSearch);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(928, 581);
            this.myPanel1.TabIndex = 47;
            // 
            // dgv
            // 
            this.dgv.AllowSortNode = false;
            this.dgv.AutomaticSort = false;
            this.dgv.ColumnAutoResize = false;
            this.dgv.DataSource = this.bindingSource1;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.ExportExcelBtn = null;
            this.dgv.ExportGroupColumns = null;
            this.dgv.ExportGroupKeys = null;
            this.dgv.ExportGroupNames = null;
            this.dgv.Font = new System.Drawing.Font("B Koodak", ((float)(16F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv.FontSizeForRowHeight = 20;
            this.dgv.GridlinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.dgv.GridlinesStyle = Janus.Windows.GridEX.GridlinesStyle.Light;
            this.dgv.GWL = null;
            this.dgv.HasPreferedRowHeight = true;
            this.dgv.Location = new System.Drawing.Point(6, 5);
            this.dgv.LockColumns = false;
            this.dgv.Name = "dgv";
            this.dgv.NbRow = 0;
            this.dgv.NewRowStyle = Janus.Windows.GridEX.NewRowStyle.TopLeft;
            this.dgv.ParentCaption = null;
            this.dgv.RightToLeftLayout = true;
            this.dgv.Script = null;
            this.dgv.Size = new System.Drawing.Size(916, 546);
            this.dgv.smallLabel = null;
            this.dgv.TabIndex = 17;
            this.dgv.TabToSide = false;
            this.dgv.VScrollBarWidth = 17;
            this.dgv.CurrentCellChanged += new System.EventHandler(this.dgv_CurrentCellChanged);
            this.dgv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv_KeyPress);
            // 
            // labMonth
            // 
            this.labMonth.ForeColor = System.Drawing.Color.Blue;
            this.labMonth.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labMonth.Location = new System.Drawing.Point(240, 558);
            this.labMonth.Name = "labMonth";
            this.labMonth.Size = new System.Drawing.Size(429, 17);
            this.labMonth.TabIndex = 22;
            this.labMonth.Text = " روز حقوقی کارکنان در ماه " + MyDateTime.ConvStrMonName(MyDateTime.Month) + " ماه " + MyDateTime.Year;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.ForeColor = System.Drawing.Color.Black;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Location = new System.Drawing.Point(6, 558);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(13, 17);
            this.lblSearch.TabIndex = 18;
            this.lblSearch.Text = "...";
            // 
            // Browse_Day
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 514);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "Browse_Day";
            this.RightToLeftLayout = true;
            this.Text = "سطر روزهای حقوقی پرسنل";
            this.Load += new System.EventHandler(this.Browse_Day_Load);
            this.Shown += new System.EventHandler(this.Browse_Day_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        //##
    }
}
