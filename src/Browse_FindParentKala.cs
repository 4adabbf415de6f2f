/*
 * A form for looking up rows tied to numeric codes that the user types or pastes into txtCodeKala.
 * Pressing Enter splits the text into integer codes and passes them to the SQL function
 * dbo.fnAinKalaDar_kala_be_komakSadra. The integers it returns become lstKala, which fetch hands
 * to clsViewFindParentKala.SelectBySP and binds to the grid, sorted by code. The Load handler must
 * run setGrid before any fetch, because fetch sorts by a column object that setGrid creates.
 * Bubble-bar buttons go to the Do* methods, and choosing a row stores it in VFindParentKala and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class Browse_FindParentKala : Amin8Form
    {
        /// <summary>
        /// The list bound to the grid. It stays null until the first Enter with text, and
        /// DoSelectRow checks for that.
        /// </summary>
        private Amin8BindingList<clsViewFindParentKala> lstbndFindParentKala;
        private ClsColumnProperties ColCode_cala;
        private ClsColumnProperties ColName;
        private ClsColumnProperties ColVahed;
        private ClsColumnProperties ColTedad;
        /// <summary>
        /// Set by DoSelectRow to the chosen row just before the form closes. It stays null if the
        /// form closes any other way.
        /// </summary>
        private clsViewFindParentKala VFindParentKala = null;

        /// <summary>
        /// The integers returned by the SQL lookup and the input to fetch. It is null until the
        /// first lookup, so fetch cannot run before txtCodeKala_KeyDown has filled it.
        /// </summary>
        private List<int> lstKala = null;
        /// <summary>
        /// The codes parsed from txtCodeKala. Each Enter builds this list again from scratch.
        /// </summary>
        private List<int> lstCodeKala = null;

        private System.ComponentModel.IContainer components = null;
        private NewAmin8DataGridView dgvFindParentKala;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndFindParentKala;
        private Panel paKala;
        internal UserControls.UCLabel laCodeKala;
        internal Amin8TextBox txtCodeKala;
        internal UserControls.UCLabel labNameKala;

        #region Initialize

        /// <summary>
        /// Only passes the settings and user to the bubble bar. The grid columns and the buttons
        /// are set up later, in the Load handler.
        /// </summary>
        public Browse_FindParentKala(EnSetrr pESetrr, user pCurrentUsers)
        {
            this.InitializeComponent();
            this.amin8BubbleBar1.pSetrr = pESetrr;
            this.amin8BubbleBar1.pCurrentUsers = pCurrentUsers;
        }

        /// <summary>
        /// Adds the four columns in display order, with their widths and translated headers. It
        /// must run before fetch, because fetch reads ColCode_cala for its sort key.
        /// </summary>
        public void setGrid()
        {
            this.ColCode_cala = new ClsColumnProperties("vNamadKala", 60, this.Trans("کد کالا"));
            this.dgvFindParentKala.ColumnData.Add(this.ColCode_cala);

            this.ColName = new ClsColumnProperties("vNameKala", 220, this.Trans("شرح کالا"));
            this.dgvFindParentKala.ColumnData.Add(this.ColName);

            this.ColVahed = new ClsColumnProperties("vNameVahedAsli", 82, this.Trans("واحد اصلی"));
            this.dgvFindParentKala.ColumnData.Add(this.ColVahed);

            this.ColTedad = new ClsColumnProperties("vTedad", 80, this.Trans("اندازه"));
            this.dgvFindParentKala.ColumnData.Add(this.ColTedad);
        }

        #endregion

        #region FetchData

        /// <summary>
        /// Replaces the bound list on every call, rather than adding to it. Rows are sorted
        /// ascending by vNamadKala before binding, so a fresh lookup always starts in code order.
        /// </summary>
        private void fetch()
        {
            this.lstbndFindParentKala = clsViewFindParentKala.SelectBySP(lstKala.ToArray());
            this.lstbndFindParentKala.AllowFilter = true;
            this.lstbndFindParentKala.AllowSort = true;
            this.lstbndFindParentKala.SortCollection(this.ColCode_cala.ColDataPropertyName, Amin8SortDirection.Ascending);
            this.dgvFindParentKala.DataSource = this.lstbndFindParentKala;
        }

        /// <summary>
        /// propertyName and filterOperand are ignored. A row matches when filterString occurs
        /// anywhere in any of the four shown fields, so "12" matches a vNamadKala of 5120 as well
        /// as a name containing "12".
        /// </summary>
        public System.Linq.Expressions.Expression<Func<DataBaseControlers.clsViewFindParentKala, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            {
                return (s => s.vNamadKala.ToString().Contains(filterString.ToString()) ||
               s.vNameKala.Contains(filterString.ToString()) ||
               s.vNameVahedAsli.Contains(filterString.ToString()) ||
               s.vTedad.ToString().Contains(filterString.ToString()));
            }
        }

        #endregion

        #region Buttons

        private void DoExit()
        {
            this.Close();
        }

        #endregion

        #region "OtherSubAndFunction"

        private void DoHome()
        {
            this.dgvFindParentKala.MoveFirst();
        }

        private void DoEnd()
        {
            this.dgvFindParentKala.MoveLast();
        }

        private void DoSort()
        {
            this.dgvFindParentKala.DoSort();
        }

        private void DoSearch()
        {
            this.dgvFindParentKala.DoSearch();
        }

        /// <summary>
        /// Acts only when a list is bound and has a current item. The item is stored before DoExit
        /// closes the form.
        /// </summary>
        private void DoSelectRow()
        {
            if (this.lstbndFindParentKala != null && this.lstbndFindParentKala.Current is clsViewFindParentKala)
            {
                this.VFindParentKala = lstbndFindParentKala.Current;
                this.dgvFindParentKala.DoUseSelectRow();
                this.DoExit();
            }
        }

        private void DoSelectAll()
        {
            this.dgvFindParentKala.AllSelected = true;
        }

        /// <summary>
        /// Toggles the grid's single AllSelected flag for the whole grid, not each row's selection.
        /// </summary>
        private void DoReverseSelect()
        {
            this.dgvFindParentKala.AllSelected = !this.dgvFindParentKala.AllSelected;
        }

        #endregion

        #region "PrintCode"

        /// <summary>
        /// Passes this form to the grid, which prints its own rows either with or without a
        /// preview.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            this.dgvFindParentKala.DoPrinting(Preview, this);
        }

        private void DoPrintWithPreview()
        {
            this.DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            this.DoPrint(false);
        }
        #endregion

        #region DefineKey
        /// <summary>
        /// Hides the bar's tab and registers each button with a label, tooltip, shortcut code from
        /// KeysTools.GetHashCode and an icon from pSetrr.IconSetrr. It runs from Load, after the
        /// form has been localized.
        /// </summary>
        private void DefineKey()
        {
            amin8BubbleBar1.BubbleBarTab = this.bubbleBarTab1;
            amin8BubbleBar1.Caption = "";
            this.bubbleBarTab1.Visible = false;
            amin8BubbleBar1.LocalizeString();
            #region Define Key
            this.amin8BubbleBar1.AddButtonSearch("جستجو", "جستجو", KeysTools.GetHashCode(Keys.Control | Keys.F), this.pSetrr.IconSetrr.SearchImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonSelect("انتخاب", "انتخاب", KeysTools.GetHashCode(Keys.Control | Keys.E), this.pSetrr.IconSetrr.SelectImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonOk("تایید", "تایید", KeysTools.GetHashCode(Keys.Control | Keys.S), this.pSetrr.IconSetrr.OkImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonPrint("چاپ با نمایش", "چاپ با نمایش", KeysTools.GetHashCode(Keys.Control | Keys.P), this.pSetrr.IconSetrr.PrintImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonPrintWithOutShow("چاپ بدون نمایش", "چاپ بدون نمایش", KeysTools.GetHashCode(Keys.Control | Keys.Shift | Keys.P), this.pSetrr.IconSetrr.PrintPreViewImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonHome("ابتدا", "ابتدا", KeysTools.GetHashCode(Keys.Control | Keys.D1), this.pSetrr.IconSetrr.HomeImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonEnd("انتها", "انتها", KeysTools.GetHashCode(Keys.Control | Keys.D2), this.pSetrr.IconSetrr.EndImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonSort("مرتب سازی", "مرتب سازی", KeysTools.GetHashCode(Keys.Control | Keys.D3), this.pSetrr.IconSetrr.SortImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonRefresh("به روز سازی", "به روز سازی", KeysTools.GetHashCode(Keys.Control | Keys.D5), this.pSetrr.IconSetrr.SelectImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonSelectAll("انتخاب همه گزینه ها", "انتخاب همه گزینه ها", KeysTools.GetHashCode(Keys.Control | Keys.O), this.pSetrr.IconSetrr.CheckBoxCheckAllImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonUnSelectAll("برعکس کردن انتخاب گزینه ها", "برعکس کردن انتخاب گزینه ها", KeysTools.GetHashCode(Keys.Control | Keys.I), this.pSetrr.IconSetrr.CheckBoxReverseImage.Value, true, true);
            this.amin8BubbleBar1.AddButtonExit("خروج", "خروج", KeysTools.GetHashCode(Keys.Control | Keys.Q), this.pSetrr.IconSetrr.ExitImage.Value, true, true);
            #endregion
        }
        #endregion

        #region Handler
        /// <summary>
        /// Ignores clicks that come from any other source. Every handled case returns at once, and
        /// a button type with no case does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if ((!this.amin8BubbleBar1.IsSource(e)))
                return;

            Enum_ButtonType ButtonType = this.amin8BubbleBar1.GetButtonType(e);
            switch (ButtonType)
            {
                case Enum_ButtonType.Search:
                    this.DoSearch();
                    return;
                case Enum_ButtonType.Select:
                    this.DoSelectRow();
                    return;
                case Enum_ButtonType.SelectAll:
                    this.DoSelectAll();
                    return;
                case Enum_ButtonType.RefreshData:
                    // Reads the parents of the codes in the box again, as Enter does.
                    this.txtCodeKala_KeyDown(this.txtCodeKala, new KeyEventArgs(Keys.Enter));
                    return;
                case Enum_ButtonType.UnSelectAll:
                    this.DoReverseSelect();
                    return;
                case Enum_ButtonType.PrintWithShow:
                    this.DoPrintWithPreview();
                    return;
                case Enum_ButtonType.PrintWithOutShow:
                    this.DoPrintWithOutPreview();
                    return;
                case Enum_ButtonType.Home:
                    this.DoHome();
                    return;
                case Enum_ButtonType.End:
                    this.DoEnd();
                    return;
                case Enum_ButtonType.Sort:
                    this.DoSort();
                    return;
                case Enum_ButtonType.Exit:
                    this.DoExit();
                    return;
            }
        }
        /// <summary>
        /// Runs only for Enter when the box holds text. A lookup then rebuilds lstCodeKala, queries
        /// the database, refetches the list and resizes the grid.
        /// </summary>
        private void txtCodeKala_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) & this.txtCodeKala.Text.Length > 0)
            {
                string temp = "";
                int codeKala;
                this.lstCodeKala = new List<int>();
                // Splits the text on CR, LF and tab, so pasted lines or cells each give one code.
                // For example, "12\r\n34\t5" yields 12, 34 and 5. Runs of separators add nothing,
                // because only non-empty pieces are parsed, and a piece that is no number adds nothing.
                foreach (char M in this.txtCodeKala.Text)
                {
                    if (M == '\r' || M == '\t' || M == '\n' || M == Microsoft.VisualBasic.ControlChars.Cr || M == Microsoft.VisualBasic.ControlChars.Tab || M == Microsoft.VisualBasic.ControlChars.Lf)
                    {
                        if (temp.Length > 0 && int.TryParse(temp, out codeKala))
                            this.lstCodeKala.Add(codeKala);
                        temp = "";
                    }
                    else
                        temp = temp + M.ToString();
                }
                // The last piece has no trailing separator, so it is parsed here. With "12\r\n34",
                // this adds 34.
                if (temp.Length > 0 && int.TryParse(temp, out codeKala))
                    lstCodeKala.Add(codeKala);
                // Sends the query text and the code array to clsDataTable.SqlServer<int>. The
                // integers it returns are copied into a new list, which becomes lstKala.
                this.lstKala = (from m in Elsanex.Classes.clsDataTable.SqlServer<int>("SELECT dbo.fnAinKalaDar_kala_be_komakSadra(@vCodeKala)", this.lstCodeKala.ToArray()) select m).ToList<int>();
                this.fetch();
                // Sets the grid's row count from the newly bound list, so the count never comes
                // from a previous lookup.
                this.dgvFindParentKala.RowCount = this.lstbndFindParentKala.Count;
            }
        }
        /// <summary>
        /// Sets the title in Tag from pSetrr, or from the translated Text when pSetrr is null. It
        /// then localizes the form, builds the columns and the buttons. No data is loaded until the
        /// user presses Enter.
        /// </summary>
        private void Browse_FindParentKala_Load(object sender, EventArgs e)
        {
            this.Tag = this.pSetrr == null ? this.Trans(this.Text) : this.pSetrr.LoadMessage("عنوان");
            this.LocalizeForm();
            this.SetHelp((int)Enum_FormHelp.FormHelp);
            this.setGrid();
            this.DefineKey();
            // Centers the code panel horizontally.
            this.paKala.Left = ((this.ClientSize.Width - this.paKala.Width) / 2);
            // Places the panel 25 pixels from the top of the form.
            this.paKala.Top = 25;
        }

        private void Browse_FindParentKala_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the components container only on an explicit dispose. The base form then
        /// releases everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in code. The bar is added last, so WinForms docks it first at the
        /// very top, with the code panel below it and the grid filling what is left. The form's
        /// layout is right-to-left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvFindParentKala = new NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.bndFindParentKala = new BindingSource(this.components);
            this.paKala = new Panel();
            this.laCodeKala = new UserControls.UCLabel();
            this.txtCodeKala = new Amin8TextBox();
            this.labNameKala = new UserControls.UCLabel();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.paKala.SuspendLayout();
            this.SuspendLayout();

            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.laCodeKala.Name = "laCodeKala";
            this.laCodeKala.Location = new System.Drawing.Point(230, 8);
            this.laCodeKala.Size = new System.Drawing.Size(60, 20);
            this.laCodeKala.Text = "کد کالا";

            this.txtCodeKala.Name = "txtCodeKala";
            this.txtCodeKala.Location = new System.Drawing.Point(10, 8);
            this.txtCodeKala.Size = new System.Drawing.Size(210, 20);
            this.txtCodeKala.KeyDown += new KeyEventHandler(this.txtCodeKala_KeyDown);

            this.labNameKala.Name = "labNameKala";
            this.labNameKala.Location = new System.Drawing.Point(10, 34);
            this.labNameKala.Size = new System.Drawing.Size(280, 20);

            this.paKala.Name = "paKala";
            this.paKala.Size = new System.Drawing.Size(300, 60);
            this.paKala.Dock = DockStyle.Top;
            this.paKala.Controls.Add(this.labNameKala);
            this.paKala.Controls.Add(this.txtCodeKala);
            this.paKala.Controls.Add(this.laCodeKala);

            this.dgvFindParentKala.Name = "dgvFindParentKala";
            this.dgvFindParentKala.Dock = DockStyle.Fill;

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dgvFindParentKala);

            this.ClientSize = new System.Drawing.Size(920, 450);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.paKala);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_FindParentKala";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new EventHandler(this.Browse_FindParentKala_Load);
            this.Shown += new EventHandler(this.Browse_FindParentKala_Shown);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.paKala.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
