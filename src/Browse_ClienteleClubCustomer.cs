/*
 * Shows clientele-club customer rows in a grid and lets the user build a selection from them, kept
 * in the internal listSelectedTFphonebook. The constructor loads every row of the data context's
 * TFClienteleClubCustomer result into a Fennotro8BindingList behind dsPhoneboo. It then defines
 * the grid columns, registers keyboard shortcuts and finally binds the grid to dsPhoneboo. Toolbar
 * buttons and shortcuts lead to the same select-row, select-all and reverse-select methods. These
 * read the bound list and add entries keyed by PBD_ID, so no ID is stored twice. Load calls
 * DoFilterGroup and DoSearch, and sorting and printing work from the grid's current column and
 * contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using PosInterface;
using Utilities;
using DataBaseControlers;


namespace Elsanex
{
    public partial class Browse_ClienteleClubCustomer : Elsanex.Fennotro8Form
    {
        #region Fields
        /// <summary>
        /// Column definitions returned by AddColumnDef_Ex in SetGrid. ColPro__name is read again by
        /// DoSearch for its Search flag and propertyName.
        /// </summary>
        ClsColumnProperties ColPro__PBD_ID;
        ClsColumnProperties ColPro__TelID;
        ClsColumnProperties ColPro__name;
        ClsColumnProperties ColPro__address;
        ClsColumnProperties ColPro__TownshipName;
        ClsColumnProperties ColPro__ZoneName;
        ClsColumnProperties ColPro__CityName;
        ClsColumnProperties ColPro__Email;
        ClsColumnProperties ColPro__webSite;
        ClsColumnProperties ColPro__codePosti;
        ClsColumnProperties ColPro__CodeCity1;
        ClsColumnProperties ColPro__CodeCity2;
        ClsColumnProperties ColPro__CodeCity3;
        ClsColumnProperties ColPro__CodeCityFax1;
        ClsColumnProperties ColPro__onvanMobile1;
        ClsColumnProperties ColPro__onvanMobile2;
        ClsColumnProperties ColPro__onvanMobile3;
        ClsColumnProperties ColPro__Mobile1;
        ClsColumnProperties ColPro__Mobile2;
        ClsColumnProperties ColPro__Mobile3;

        /// <summary>
        /// Rows the user has chosen, at most one entry per PBD_ID. fetch recreates it empty, and
        /// DoSelectRow, DoSelectAll and DoReverseSelect fill it with what OriginalCopy returns for
        /// each chosen row.
        /// </summary>
        internal List<TFClienteleClubCustomerResult> listSelectedTFphonebook;
        /// <summary>
        /// All loaded rows, in query order. It becomes dsPhoneboo's data source, so DoSelectRow
        /// uses the grid's Row value directly as an index into it.
        /// </summary>
        private Fennotro8BindingList<TFClienteleClubCustomerResult> listTFphonebook;

        /// <summary>
        /// Container that owns the binding sources and the bubble bar tab created in
        /// InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Binding source between listTFphonebook and the grid. SortData and SearchData receive it,
        /// and the select methods cast its List back to Fennotro8BindingList.
        /// </summary>
        private System.Windows.Forms.BindingSource dsPhoneboo;
        private System.Windows.Forms.BindingSource dsGroup;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel label4;
        private UserControls.UCLabel label5;
        private UserControls.UCLabel label6;
        private DevComponents.DotNetBar.BubbleButton bubbleButton6;
        private UserControls.UCLabel lab_address;
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        private UserControls.UCLabel labWebSite;
        private UserControls.UCLabel label3;
        private UserControls.UCLabel label8;
        private UserControls.UCLabel labEmaile;
        /// <summary>
        /// Its Text is the term DoSearch hands to SearchData, and Load gives it focus.
        /// </summary>
        private UserControls.UCLabel lab_search;
        private UserControls.UCLabel label9;
        private DevComponents.DotNetBar.BubbleButton bubbleButton8;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton1;
        /// <summary>
        /// Passed to DoFilterGroup both during Load and when clicked on the bubble bar.
        /// </summary>
        private DevComponents.DotNetBar.BubbleButton mbtnFilterGroup;
        private UserControls.UCLabel fennotro8Label1;
        private UserControls.UCLabel fennotro8Label2;
        private UserControls.UCLabel fennotro8Label3;
        private UserControls.UCLabel LabCodeCity1;
        private UserControls.UCLabel LabCodeCity2;
        private UserControls.UCLabel LabCodeCity3;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel2;
        private UserControls.UCLabel LabonvanMobile1;
        private UserControls.UCLabel fennotro8Label5;
        private UserControls.UCLabel fennotro8Label6;
        private UserControls.UCLabel fennotro8Label7;
        private UserControls.UCLabel LabOnvanMobile2;
        private UserControls.UCLabel LabOnvanMobile3;
        private UserControls.UCLabel fennotro8Label12;
        private UserControls.UCLabel LabCodePosti;
        private UserControls.UCLabel fennotro8Label4;
        private UserControls.UCLabel LabCodeFax;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel3;
        private UserControls.UCLabel fennotro8Label8;
        /// <summary>
        /// The grid the form browses; its Row value drives selection and its current column drives
        /// sorting.
        /// </summary>
        private NewFennotro8DataGridView dataGridView_tel_number;
        private UserControls.UCLabel LabTownshipName;
        /// <summary>
        /// The Text of ucLabel1, ucLabel2, ucLabel3, LabZonName, LabTownshipName and LabCityName is
        /// paired with a shortcut in DefineKey.
        /// </summary>
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel LabCityName;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel LabZonName;
        #endregion

        /// <summary>
        /// Setup runs in a fixed order: controls are created first, fetch fills dsPhoneboo, SetGrid
        /// defines the columns, DefineKey adds shortcuts, and Bindings attaches the grid last, once
        /// its columns exist.
        /// </summary>
        public Browse_ClienteleClubCustomer(EnSetrr pESetrr, user pCurrentUsers, List<TFClienteleClubCustomerResult> ListTFTelDetails)
            : base()
        {
            // Creates dsPhoneboo, the grid and the labels. Every later step dereferences them, so
            // this call must come first.
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            fetch(ListTFTelDetails);
            SetGrid();
            DefineKey();
            Bindings();
        }

        #region Events

        /// <summary>
        /// Runs after the constructor has filled and bound the grid, so the group filter and the
        /// name search act on rows that are already loaded.
        /// </summary>
        private void Browse_ClienteleClubCustomer_Load(object sender, EventArgs e)
        {
            ShowDefaultStatusBar("F2=Help");
            // Receives the same button the toolbar click passes, so startup and click follow one
            // path.
            DoFilterGroup(mbtnFilterGroup);
            DoSearch();
            lab_search.Focus();
            CheckCurrentAccessComponents();
        }

        /// <summary>
        /// Dispatches on the button's Name string, so each case must match a Name set in
        /// InitializeComponent. A button with any other name does nothing.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "bubbleButton1":
                    DoReverseSelect();
                    break;
                case "mbtnFilterGroup":
                    DoFilterGroup(mbtnFilterGroup);
                    break;
                case "bubbleButton8":
                    DoSelectAll();
                    break;
                case "bubbleButton6":
                    DoSelectRow();
                    break;
            }
        }

        /// <summary>
        /// Builds a predicate that reads the named property by reflection and formats it with
        /// String.Format, so a null value becomes an empty string. It then tests for filterString
        /// with ordinal, case-sensitive Contains. Example: propertyName "codePosti" with
        /// filterString "12" matches a row whose codePosti is "41235". An unknown propertyName
        /// makes GetProperty return null, so evaluating the predicate throws.
        /// </summary>
        public Expression<Func<TFClienteleClubCustomerResult, bool>> filterMethodPhoneBook(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return p =>
            String.Format(@"{0}", p.GetType().GetProperty(propertyName).GetValue(p, null)).Contains(filterString);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Recreating listSelectedTFphonebook here discards any earlier selection. The rows come
        /// from the data context, and the finished list becomes dsPhoneboo's data source.
        /// </summary>
        void fetch(List<TFClienteleClubCustomerResult> ListTFTelDetails)
        {
            listSelectedTFphonebook = new List<TFClienteleClubCustomerResult>();
            #region newPhoneBookDetails
            listTFphonebook = new Fennotro8BindingList<TFClienteleClubCustomerResult>();

            int i = 0;

            // ClientId is projected three times, so PBD_ID, groupID and TelID all carry the same
            // client ID. The query runs when the foreach enumerates it.
            var query = from p in DataBaseControlers.LinqDataBaseDataContext.CurrentContext.TFClienteleClubCustomer()

                        select new
                        {
                            PBD_ID = p.ClientId,
                            groupID = p.ClientId,
                            TelID = p.ClientId,
                            name = p.name,
                            lastName = p.lastName,
                            address = p.address,
                            Email = p.Email,
                            webSite = p.webSite,
                            codePosti = p.codePosti,
                            Mobile1 = p.Mobile1,
                            Mobile2 = p.Mobile2,
                            Mobile3 = p.Mobile3,
                            TownshipName = p.TownshipName,
                            ZoneName = p.ZoneName,
                            CityName = p.CityName,
                            CodeCity1 = p.CodeCity1,
                            CodeCity2 = p.CodeCity2,
                            CodeCity3 = p.CodeCity3,
                            CodeCityFax1 = p.CodeCityFax1,
                            onvanMobile1 = p.onvanMobile1,
                            onvanMobile2 = p.onvanMobile2,
                            onvanMobile3 = p.onvanMobile3,

                        };
            foreach (var q in query)
            {

                // AddNew appends a blank item, and its properties are then set through index i.
                // That index reaches the new item because the list started empty and i grows by
                // one per row.
                listTFphonebook.AddNew();
                // Convert.ToInt32 throws if the client ID does not fit in an int.
                listTFphonebook[i].PBD_ID = Convert.ToInt32(q.PBD_ID);
                listTFphonebook[i].groupID = Convert.ToInt32(q.groupID);
                listTFphonebook[i].TelID = Convert.ToInt32(q.TelID);
                // First and last name are joined with one space, and a null part contributes
                // nothing. Name "A" with lastName "B" gives "A B"; with lastName null it gives "A
                // ".
                listTFphonebook[i].name = q.name + " " + q.lastName;
                listTFphonebook[i].address = q.address;
                listTFphonebook[i].Email = q.Email;
                listTFphonebook[i].webSite = q.webSite;
                listTFphonebook[i].codePosti = q.codePosti;
                listTFphonebook[i].Mobile1 = q.Mobile1;
                listTFphonebook[i].Mobile2 = q.Mobile2;
                listTFphonebook[i].Mobile3 = q.Mobile3;
                listTFphonebook[i].CodeCity1 = q.CodeCity1;
                listTFphonebook[i].CodeCity2 = q.CodeCity2;
                listTFphonebook[i].CodeCity3 = q.CodeCity3;
                listTFphonebook[i].CodeCityFax1 = q.CodeCityFax1;
                listTFphonebook[i].onvanMobile1 = q.onvanMobile1;
                listTFphonebook[i].onvanMobile2 = q.onvanMobile2;
                listTFphonebook[i].onvanMobile3 = q.onvanMobile3;
                listTFphonebook[i].TownshipName = q.TownshipName;
                listTFphonebook[i].ZoneName = q.ZoneName;
                listTFphonebook[i].CityName = q.CityName;
                i++;
            }
            // The rows are set before SetGrid and Bindings run, so the grid shows them as soon as
            // Bindings connects it.
            dsPhoneboo.DataSource = listTFphonebook;
            #endregion
        }
        /// <summary>
        /// Runs DoEscape, then sets DialogResult before closing, so the code that showed the form
        /// reads this result. The Escape shortcut passes Cancel.
        /// </summary>
        private void DoExit(DialogResult DResult)
        {
            DoEscape();

            this.DialogResult = DResult;
            this.Close();
        }

        /// <summary>
        /// Makes the last selected cell current. With no cells selected the index is -1, and no
        /// element exists there.
        /// </summary>
        private void DoEnd()
        {
            dataGridView_tel_number.CurrentCell = dataGridView_tel_number.SelectedCells[dataGridView_tel_number.SelectedCells.Count - 1];
        }

        /// <summary>
        /// Makes the first selected cell current. With no cells selected there is no element at
        /// index 0.
        /// </summary>
        private void DoHome()
        {
            dataGridView_tel_number.CurrentCell = dataGridView_tel_number.SelectedCells[0];
        }

        /// <summary>
        /// Maps the current grid column to the property that SortData orders dsPhoneboo by. A
        /// column with no mapping, such as the PBD_ID column, leaves propertyName empty. Any
        /// exception from the lookups or from SortData is caught and dropped, so a failed sort
        /// shows no error.
        /// </summary>
        private void DoSort()
        {
            try
            {
                string propertyName = "";
                // The tests run one after another, each comparing the current column with one
                // looked up by name; when more than one matches, the last one sets propertyName.
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn2"])
                    propertyName = "name";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn5"])
                    propertyName = "TownshipName";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn6"])
                    propertyName = "ZoneName";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn7"])
                    propertyName = "CityName";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn8"])
                    propertyName = "codePosti";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn9"])
                    propertyName = "CodeCity1";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn10"])
                    propertyName = "CodeCity2";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn11"])
                    propertyName = "CodeCity3";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn12"])
                    propertyName = "CodeCityFax1";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn13"])
                    propertyName = "onvanMobile1";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn14"])
                    propertyName = "onvanMobile2";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn15"])
                    propertyName = "onvanMobile3";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn16"])
                    propertyName = "Mobile1";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn17"])
                    propertyName = "Mobile2";
                if (dataGridView_tel_number.CurrentColumn == dataGridView_tel_number.Columns["fennotro8GridEXColumn18"])
                    propertyName = "Mobile3";


                SortData(dataGridView_tel_number.CurrentColumn, dsPhoneboo, propertyName);
            }
            catch
            { }
        }

        /// <summary>
        /// Delegates to DoSort, so the column-to-property mapping there decides the result.
        /// </summary>
        private void DoEnter()
        {
            DoSort();
        }

        /// <summary>
        /// Applies the standard grid setup, then adds columns 1, 2 and 5 through 18 in that order
        /// and stores each definition in a ColPro__ field. The last argument of AddColumnDef_Ex is
        /// 5 for the first column and 10 for all the others. Column 6 becomes a checkbox column
        /// drawn by the renderer built here.
        /// </summary>
        private void SetGrid()
        {
            dataGridView_tel_number.SetStandardDataGridView();
            Elsanex.DataGirdRenderer.CheckboxGridRendererNew fennotro8GridExColumn6Renderer1 = new Elsanex.DataGirdRenderer.CheckboxGridRendererNew();
            fennotro8GridExColumn6Renderer1.EnableMarkALL = true;
            fennotro8GridExColumn6Renderer1.EnableEditArea = true;
            // MarkColumnIndex is 0, the position of the first column added below.
            fennotro8GridExColumn6Renderer1.MarkColumnIndex = 0;

            #region Column1

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn1 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn1");
            ColPro__PBD_ID = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn1, "PBD_ID", false, false, false, false, 5);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn1);


            #endregion

            #region Column2 TelNumber

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn2 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn2");
            // DoSearch filters on this column's propertyName when its Search flag is set.
            ColPro__name = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn2, "حسابداری", true, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn2);
            #endregion

            #region Column5

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn5 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn5");
            ColPro__TownshipName = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn5, "نسبت باشگاه", true, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn5);
            #endregion

            #region Column6

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn6 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn6");
            ColPro__ZoneName = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn6, "فعال", true, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn6);
            // CellType and CellRenderer are set through RootTable after AddColumn, so the column
            // must already be in the grid when these lines run.
            this.dataGridView_tel_number.RootTable.Columns["fennotro8GridEXColumn6"].CellStyle.CellType = "Checkbox";
            this.dataGridView_tel_number.RootTable.Columns["fennotro8GridEXColumn6"].CellStyle.CellRenderer = fennotro8GridExColumn6Renderer1;
            #endregion

            #region Column7

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn7 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn7");
            ColPro__CityName = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn7, "محاسبه نسبت", true, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn7);
            #endregion

            #region Column8

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn8 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn8");
            ColPro__codePosti = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn8, "نسبت عملکرد باشگاه", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn8);
            #endregion

            #region Column9

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn9 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn9");
            ColPro__CodeCity1 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn9, "مجموع خدمات مصرفی", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn9);
            #endregion

            #region Column10

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn10 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn10");
            ColPro__CodeCity2 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn10, "سهم تخصیص یافته", true, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn10);
            #endregion

            #region Column11

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn11 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn11");
            ColPro__CodeCity3 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn11, "تاریخ فعالیت", true, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn11);
            #endregion

            #region Column12

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn12 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn12");
            // Columns 12 to 18 get empty header text.
            ColPro__CodeCityFax1 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn12, "", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn12);
            #endregion

            #region Column13

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn13 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn13");
            ColPro__onvanMobile1 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn13, "", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn13);
            #endregion

            #region Column14

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn14 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn14");
            ColPro__onvanMobile2 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn14, "", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn14);
            #endregion

            #region Column15

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn15 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn15");
            ColPro__onvanMobile3 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn15, "", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn15);
            #endregion

            #region Column16

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn16 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn16");
            ColPro__Mobile1 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn16, "", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn16);
            #endregion

            #region Column17

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn17 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn17");
            ColPro__Mobile2 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn17, "", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn17);
            #endregion

            #region Column18

            Elsanex.DataGridViewMaskColumn Fennotro8GridEXColumn18 = new Elsanex.DataGridViewMaskColumn("Fennotro8GridEXColumn18");
            ColPro__Mobile3 = dataGridView_tel_number.AddColumnDef_Ex(Fennotro8GridEXColumn18, "", false, false, false, false, 10);
            dataGridView_tel_number.AddColumn(Fennotro8GridEXColumn18);
            #endregion

            // Print options on the root table: no repeated column or group headers, empty page
            // header texts, no header and no row count.
            dataGridView_tel_number.RootTable.PrintInfo.IRepeatColumnHeaders = Janus.Windows.GridEX.TriState.False;
            dataGridView_tel_number.RootTable.PrintInfo.PageHeaderCenter = "";
            dataGridView_tel_number.RootTable.PrintInfo.PageHeaderLeft = "";
            dataGridView_tel_number.RootTable.PrintInfo.PageHeaderRight = "";
            dataGridView_tel_number.RootTable.PrintInfo.PrintHeader = Janus.Windows.GridEX.TriState.False;
            dataGridView_tel_number.RootTable.PrintInfo.PrintRowCount = Janus.Windows.GridEX.RowCount.Disabled;
            dataGridView_tel_number.RootTable.PrintInfo.RepeatGroupsHeaders = Janus.Windows.GridEX.TriState.False;
        }
        /// <summary>
        /// Connects the grid to dsPhoneboo last, after fetch has filled it and SetGrid has defined
        /// the columns.
        /// </summary>
        private void Bindings()
        {
            dataGridView_tel_number.DataSource = dsPhoneboo;
        }
        private void DoEscape()
        {
        }

        /// <summary>
        /// Filters only when the name column's definition has Search set. It matches
        /// lab_search.Text with FilterOperand.Contain against ColPro__name.propertyName.
        /// </summary>
        private void DoSearch()
        {
            if (ColPro__name.Search)
                SearchData(dataGridView_tel_number, dsPhoneboo, ColPro__name.propertyName, lab_search.Text, FilterOperand.Contain);
        }
        private void DefineKey()
        {
            DataGridViewKeyDefinition dataGridViewEdit = new DataGridViewKeyDefinition(dataGridView_tel_number, "dataGridView_tel_number");
            dataGridViewEdit.AddKeyHandler(Keys.Escape, ucLabel1.Text,
                () => this.DoExit(DialogResult.Cancel));
            dataGridViewEdit.AddKeyHandler(Keys.F12, ucLabel2.Text,
                new DataGridViewKeyDefinition.KeyEventHandler(this.DoSelectRow));
            dataGridViewEdit.AddKeyHandler(Keys.Control | Keys.A, ucLabel3.Text,
                new DataGridViewKeyDefinition.KeyEventHandler(this.DoSelectAll));
            dataGridViewEdit.AddKeyHandler(Keys.Control | Keys.I, LabZonName.Text,
                new DataGridViewKeyDefinition.KeyEventHandler(this.DoReverseSelect));
            dataGridViewEdit.AddKeyDefinition(dataGridView_tel_number, "lab_search");

            dataGridViewEdit.AddKeyHandler(Keys.Control | Keys.F12, LabTownshipName.Text, DoPrintWithPreview);
            dataGridViewEdit.AddKeyHandler(Keys.Alt | Keys.F12, LabCityName.Text, DoPrintWithOutPreview);
        }

        private void DoSelectRow()
        {
            // Row is the current row's index in the list; with no current row (-1) nothing is
            // selected.
            if ((this.dataGridView_tel_number.Row) >= 0)
            {
                // The cast assumes dsPhoneboo still holds a Fennotro8BindingList. Any other data
                // source throws InvalidCastException.
                DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook = ((Fennotro8BindingList<DataBaseControlers.TFClienteleClubCustomerResult>)(this.dsPhoneboo.List))[this.dataGridView_tel_number.Row];

                if (_TFphonebook == null)
                    return;

                DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook2 = null;
                // Looks for an entry with the same PBD_ID, so a row selected twice is stored once.
                // Selecting never removes an entry; only DoReverseSelect drops entries.
                DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook3 = this.listSelectedTFphonebook.Find(
                delegate(DataBaseControlers.TFClienteleClubCustomerResult TFphonebook)
                {
                    return TFphonebook.PBD_ID == _TFphonebook.PBD_ID;
                }
                );

                if (_TFphonebook3 == null)
                {
                    // The stored value is what OriginalCopy returns for the row, not the row read
                    // by index.
                    _TFphonebook2 = ((Fennotro8BindingList<DataBaseControlers.TFClienteleClubCustomerResult>)(this.dsPhoneboo.List)).OriginalCopy(_TFphonebook);
                    this.listSelectedTFphonebook.Add(_TFphonebook2);

                }


            }
        }

        /// <summary>
        /// Adds every row of the bound list whose PBD_ID is not yet selected and keeps the existing
        /// entries. Example: rows 1 to 5 with 2 and 4 selected gain 1, 3 and 5, giving five
        /// entries. The lookup scans the selection for each row, so the work grows with rows times
        /// entries.
        /// </summary>
        private void DoSelectAll()
        {
            Fennotro8BindingList<DataBaseControlers.TFClienteleClubCustomerResult> listPhonnebook = (Fennotro8BindingList<DataBaseControlers.TFClienteleClubCustomerResult>)(this.dsPhoneboo.List);
            foreach (DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook in listPhonnebook)
            {
                DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook2 = null;
                DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook3 = this.listSelectedTFphonebook.Find(
                  delegate(DataBaseControlers.TFClienteleClubCustomerResult TFphonebook)
                  {
                      return TFphonebook.PBD_ID == _TFphonebook.PBD_ID;
                  }
                  );
                if (_TFphonebook3 == null)
                {
                    _TFphonebook2 = listPhonnebook.OriginalCopy(_TFphonebook);
                    this.listSelectedTFphonebook.Add(_TFphonebook2);
                }

            }
        }

        /// <summary>
        /// Replaces the selection with the rows that were not selected. Example: rows 1 to 4 with 2
        /// and 3 selected end with 1 and 4 selected. Entries whose PBD_ID matches no row in the
        /// list are dropped.
        /// </summary>
        private void DoReverseSelect()
        {
            Fennotro8BindingList<DataBaseControlers.TFClienteleClubCustomerResult> listPhonnebook = (Fennotro8BindingList<DataBaseControlers.TFClienteleClubCustomerResult>)(this.dsPhoneboo.List);
            // The snapshot is needed because the selection is cleared next. Matching against the
            // cleared list would find nothing and select every row.
            List<DataBaseControlers.TFClienteleClubCustomerResult> previousSelected = new List<DataBaseControlers.TFClienteleClubCustomerResult>(this.listSelectedTFphonebook);
            this.listSelectedTFphonebook.Clear();
            foreach (DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook in listPhonnebook)
            {
                DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook2 = null;
                DataBaseControlers.TFClienteleClubCustomerResult _TFphonebook3 = previousSelected.Find(
                  delegate(DataBaseControlers.TFClienteleClubCustomerResult TFphonebook)
                  {
                      return TFphonebook.PBD_ID == _TFphonebook.PBD_ID;
                  }
                  );
                if (_TFphonebook3 == null)
                {
                    _TFphonebook2 = listPhonnebook.OriginalCopy(_TFphonebook);
                    this.listSelectedTFphonebook.Add(_TFphonebook2);
                }
            }

        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        /// <summary>
        /// Prints the grid on A4 through Printer. The Preview flag from the two wrapper methods is
        /// passed to Printer unchanged.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            Printer ObjPrint = new Printer(this.dataGridView_tel_number, PrintDocType.A4, Preview);
            ObjPrint.ShowDocument();
        }

        private void DoPrintWithOutPreview()
        {

            DoPrint(false);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the components container only on an explicit dispose, which releases the
        /// binding sources and tab registered in it. The base class then releases the rest.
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
        /// Creates every control and sets the bubble button Names that the ButtonClick switch
        /// matches, along with their captions. It groups the four buttons on one bubble bar tab and
        /// wires ButtonClick and Load. The grid is added to Controls before the top-docked bubble
        /// bar, so the bar docks first and the grid fills the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dsPhoneboo = new System.Windows.Forms.BindingSource(this.components);
            this.dsGroup = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.label4 = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.label6 = new UserControls.UCLabel();
            this.bubbleButton6 = new DevComponents.DotNetBar.BubbleButton();
            this.lab_address = new UserControls.UCLabel();
            this.tableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.labWebSite = new UserControls.UCLabel();
            this.label3 = new UserControls.UCLabel();
            this.label8 = new UserControls.UCLabel();
            this.labEmaile = new UserControls.UCLabel();
            this.lab_search = new UserControls.UCLabel();
            this.label9 = new UserControls.UCLabel();
            this.bubbleButton8 = new DevComponents.DotNetBar.BubbleButton();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.bubbleButton1 = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnFilterGroup = new DevComponents.DotNetBar.BubbleButton();
            this.fennotro8Label1 = new UserControls.UCLabel();
            this.fennotro8Label2 = new UserControls.UCLabel();
            this.fennotro8Label3 = new UserControls.UCLabel();
            this.LabCodeCity1 = new UserControls.UCLabel();
            this.LabCodeCity2 = new UserControls.UCLabel();
            this.LabCodeCity3 = new UserControls.UCLabel();
            this.fennotro8TableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.LabonvanMobile1 = new UserControls.UCLabel();
            this.fennotro8Label5 = new UserControls.UCLabel();
            this.fennotro8Label6 = new UserControls.UCLabel();
            this.fennotro8Label7 = new UserControls.UCLabel();
            this.LabOnvanMobile2 = new UserControls.UCLabel();
            this.LabOnvanMobile3 = new UserControls.UCLabel();
            this.fennotro8Label12 = new UserControls.UCLabel();
            this.LabCodePosti = new UserControls.UCLabel();
            this.fennotro8Label4 = new UserControls.UCLabel();
            this.LabCodeFax = new UserControls.UCLabel();
            this.fennotro8TableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.fennotro8Label8 = new UserControls.UCLabel();
            this.dataGridView_tel_number = new NewFennotro8DataGridView();
            this.LabTownshipName = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.LabCityName = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.LabZonName = new UserControls.UCLabel();
            this.SuspendLayout();

            this.bubbleButton1.Name = "bubbleButton1";
            this.mbtnFilterGroup.Name = "mbtnFilterGroup";
            this.bubbleButton8.Name = "bubbleButton8";
            this.bubbleButton6.Name = "bubbleButton6";
            this.bubbleButton6.Text = "انتخاب";
            this.bubbleButton8.Text = "انتخاب همه";
            this.bubbleButton1.Text = "انتخاب معکوس";
            this.mbtnFilterGroup.Text = "فیلتر گروه";

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.bubbleButton6,
                this.bubbleButton8,
                this.bubbleButton1,
                this.mbtnFilterGroup});

            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);

            this.lab_search.Name = "lab_search";
            this.dataGridView_tel_number.Name = "dataGridView_tel_number";
            this.dataGridView_tel_number.Dock = System.Windows.Forms.DockStyle.Fill;

            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dataGridView_tel_number);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "Browse_ClienteleClubCustomer";
            this.Load += new System.EventHandler(this.Browse_ClienteleClubCustomer_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
