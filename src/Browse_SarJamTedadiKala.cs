/*
 * Shows quantity totals per goods that arrive already computed in a DataTable, one grid row per
 * table row, along with the filter values that produced them. The constructor stores those values
 * and picks a title. It then calls setGrid to define the columns and their visibility, DefineKey
 * to bind Escape, Home and End, and fetch to copy each table row into a clsViewSarJamTedadiKala
 * and bind the list to dgv through the base form's helper. Only the goods-name column answers a
 * filter, and lblSearch shows when no rows result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.ComponentModel;

namespace Elsanex
{
    public class Browse_SarJamTedadiKala : Amin8Form
    {
        private IContainer components;
        public UserControls.UCLabel lblSearch;

        /// <summary>
        /// fetch uses this as a scratch variable: each loop pass points it at the newest row, so
        /// afterwards it holds the last row built, or its earlier value when the table had no rows.
        /// </summary>
        private DataBaseControlers.clsViewSarJamTedadiKala VSarJamTedadiKala;
        private NewAmin8DataGridView dgv;
        private UserControls.NewUCGroupPanel gp;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// InitializeComponent sets this as dgv's DataSource; fetch does not fill it directly but
        /// passes the row list and dgv to ParentBindingSource_SetBindingSource.
        /// </summary>
        private BindingSource bndMojAnbarBazaryab;
        /// <summary>
        /// Rebuilt on every fetch. Its FilterMethod points at filterMethod, whose key must equal
        /// the header text setGrid gives ColNameKala, so change the two together.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewSarJamTedadiKala> lstbndSarJamTedadiKala;

        #region Member Variables
        int codeTitle;
        string nameTitle;
        decimal codeHesab;
        List<decimal> ListCodeGorouhKala;
        int codeKala2;
        int codeAnbar;
        string expLevelAfloat;
        string titleExpLevelAfloat;
        int azFactor;
        int taFactor;
        string azTarikh;
        /// <summary>
        /// taTarikh, not azTarikh, fills the Date of every row, so all rows show one and the same
        /// date.
        /// </summary>
        string taTarikh;
        /// <summary>
        /// Copied into NameKh_for of every row, so the account column repeats one name down the
        /// grid.
        /// </summary>
        string nameHesab;
        string nameGorouhKala;
        string nameKala2;
        string nameAnbar;
        DataTable DtSelected;
        private bool showLevel1;
        /// <summary>
        /// showLevel2 and showLevel3 set the visibility of the second and third level columns in
        /// setGrid.
        /// </summary>
        private bool showLevel2;
        private bool showLevel3;

        private string title;
        #region ColWidths
        /// <summary>
        /// Each entry names the clsViewSarJamTedadiKala property a column shows, with its width and
        /// alignment; for example, "Tedad" carries the table's mojodi value and "NameLevel1" its
        /// name value.
        /// </summary>
        Utilities.ClsColumnProperties ColRadif =
          new Utilities.ClsColumnProperties("Radif", 35, "Centered");
        Utilities.ClsColumnProperties ColNameKh_for =
          new Utilities.ClsColumnProperties("NameKh_for", 120, "Left");
        Utilities.ClsColumnProperties ColNameLevel1 =
          new Utilities.ClsColumnProperties("NameLevel1", 120, "Left");
        Utilities.ClsColumnProperties ColNameLevel2 =
          new Utilities.ClsColumnProperties("NameLevel2", 120, "Left");
        Utilities.ClsColumnProperties ColNameLevel3 =
          new Utilities.ClsColumnProperties("NameLevel3", 120, "Left");
        Utilities.ClsColumnProperties ColDate =
          new Utilities.ClsColumnProperties("Date", 60, "Centered");
        Utilities.ClsColumnProperties ColCodeKala =
          new Utilities.ClsColumnProperties("CodeKala", 80, "Left");
        Utilities.ClsColumnProperties ColNameKala =
          new Utilities.ClsColumnProperties("NameKala", 150, "Left");
        Utilities.ClsColumnProperties ColFanni =
          new Utilities.ClsColumnProperties("Fanni", 90, "Left");
        Utilities.ClsColumnProperties ColTedad =
          new Utilities.ClsColumnProperties("Tedad", 90, "Left");
        #endregion ColWidths
        #endregion Member Variables

        /// <summary>
        /// Disposes the components container first, which also releases bubbleBarTab1 and
        /// bndMojAnbarBazaryab because both were created with it, then lets the base form dispose
        /// itself.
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
        /// Builds the layout while layout is suspended. dgv fills the group panel, is read-only and
        /// reads from bndMojAnbarBazaryab, lblSearch starts hidden beside it, and the bubble bar
        /// with its one tab docks at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gp = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.dgv = new NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndMojAnbarBazaryab = new BindingSource(this.components);
            this.gp.SuspendLayout();
            this.SuspendLayout();

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Visible = false;

            this.dgv.Name = "dgv";
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.ReadOnly = true;
            this.dgv.DataSource = this.bndMojAnbarBazaryab;

            this.gp.Name = "gp";
            this.gp.Dock = DockStyle.Fill;
            this.gp.Controls.Add(this.lblSearch);
            this.gp.Controls.Add(this.dgv);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);

            this.Controls.Add(this.gp);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_SarJamTedadiKala";
            this.Text = "سرجمع تعدادی کالا";
            this.gp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Constructor
        /// <summary>
        /// Takes the setting first and the user second, while the base call passes them the other
        /// way round. The filter values are only stored here and read later by setGrid and fetch.
        /// </summary>
        public Browse_SarJamTedadiKala
        (
             Utilities.EnSetrr pESetrr
          , DataBaseControlers.user pCurrentUser
          , int codeTitle
          , string nameTitle
          , decimal codeHesab
          , List<decimal> ListCodeGorouhKala
          , int codeKala2
          , int codeAnbar
          , string expLevelAfloat
          , string titleExpLevelAfloat
          , int azFactor
          , int taFactor
          , string azTarikh
          , string taTarikh
          , string nameHesab
          , string nameGorouhKala
          , string nameKala2
          , string nameAnbar
          , DataTable DtSelected
          , bool ShowLevel1
          , bool ShowLevel2
          , bool ShowLevel3
        )
            : base(pCurrentUser, pESetrr)
        {
            // Must run first, because setGrid and fetch use dgv and lblSearch, which stay null
            // until it creates them.
            InitializeComponent();

            this.codeTitle = codeTitle;
            this.nameTitle = nameTitle;
            this.codeHesab = codeHesab;
            this.ListCodeGorouhKala = ListCodeGorouhKala;
            this.codeKala2 = codeKala2;
            this.codeAnbar = codeAnbar;
            this.expLevelAfloat = expLevelAfloat;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.azFactor = azFactor;
            this.taFactor = taFactor;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.nameHesab = nameHesab;
            this.nameGorouhKala = nameGorouhKala;
            this.nameKala2 = nameKala2;
            this.nameAnbar = nameAnbar;
            this.DtSelected = DtSelected;
            showLevel1 = ShowLevel1;
            showLevel2 = ShowLevel2;
            showLevel3 = ShowLevel3;
            // Uses titleExpLevelAfloat and falls back to nameTitle only when it is null or empty;
            // for example, an empty titleExpLevelAfloat with nameTitle "X" gives "X".
            title = string.IsNullOrEmpty(titleExpLevelAfloat) ? nameTitle : titleExpLevelAfloat;

            // Columns are defined before fetch binds the rows.
            setGrid();
            DefineKey();
            fetch();
        }
        #endregion Constructor

        /// <summary>
        /// The totals are those the parameter dialog computed (DtSelected: one row per goods and
        /// warehouse, with what came in, went out and is left); each row shows the quantity left.
        /// </summary>
        private void fetch()
        {
            var rows = new List<DataBaseControlers.clsViewSarJamTedadiKala>();
            // A null DtSelected counts as no rows: the empty list is still bound and lblSearch
            // becomes visible. The table must have name, codekala, namekala and mojodi columns,
            // and a DBNull in codekala or mojodi makes Convert throw InvalidCastException.
            if (DtSelected != null)
                foreach (DataRow dr in DtSelected.Rows)
                {
                    VSarJamTedadiKala = new DataBaseControlers.clsViewSarJamTedadiKala
                    {
                        Radif = rows.Count + 1,
                        NameKh_for = nameHesab,
                        NameLevel1 = dr["name"].ToString(),
                        Date = taTarikh,
                        CodeKala = Convert.ToInt32(dr["codekala"]),
                        NameKala = dr["namekala"].ToString(),
                        Tedad = Convert.ToDecimal(dr["mojodi"])
                    };
                    rows.Add(VSarJamTedadiKala);
                }
            lstbndSarJamTedadiKala = new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewSarJamTedadiKala>(rows);
            lstbndSarJamTedadiKala.FilterMethod = filterMethod;
            ParentBindingSource_SetBindingSource(lstbndSarJamTedadiKala, dgv);
            lblSearch.Visible = lstbndSarJamTedadiKala.Count == 0;
        }

        /// <summary>
        /// Builds the filter predicate for a column named by its header text. Only "نام کالا" maps
        /// to NameKala, through the base filter helper with the given string and operand; any other
        /// header returns null.
        /// </summary>
        public Expression<Func<DataBaseControlers.clsViewSarJamTedadiKala, bool>>
          filterMethod(string propertyName, string filterString
                                , Utilities.FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "نام کالا":
                    return filter<DataBaseControlers.clsViewSarJamTedadiKala>(c => c.NameKala, filterString, filterOperand);
                default:
                    return null;
            }
        }


        private void setGrid()
        {
            ColRadif.HeaderText = "ردیف";
            ColNameKh_for.HeaderText = "نام حساب";
            ColNameLevel1.HeaderText = "گروه کالا";
            ColNameLevel2.HeaderText = "سطح دوم";
            ColNameLevel3.HeaderText = "سطح سوم";
            ColDate.HeaderText = "تاریخ";
            ColCodeKala.HeaderText = "کد کالا";
            ColNameKala.HeaderText = "نام کالا";
            ColFanni.HeaderText = "کد فنی";
            ColTedad.HeaderText = "تعداد";
            // A codeHesab of zero hides the account-name column; any other value shows it, with
            // nameHesab repeated in every row.
            ColNameKh_for.Visible = codeHesab != 0;
            ColNameLevel2.Visible = showLevel2;
            ColNameLevel3.Visible = showLevel3;
            foreach (var col in new[] { ColRadif, ColNameKh_for, ColNameLevel1, ColNameLevel2, ColNameLevel3, ColDate, ColCodeKala, ColNameKala, ColFanni, ColTedad })
                dgv.CadColumn = col;
        }

        private void DefineKey()
        {
            DefineKeyDown(Keys.Escape, () => { DoExit(); });
            DefineKeyDown(Keys.Home, () => { DoHome(); });
            DefineKeyDown(Keys.End, () => { DoEnd(); });
        }

        #region DoPrintPreviesF2
        private void DoPrintPreviesF2()
        { 
        }
        #endregion DoPrintPreviesF2

        #region DoPrintF2
        private void DoPrintF2()
        {
        }
        #endregion DoPrintF2

        private void DoPrint(bool Preview)
        {
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }

        private void DoEnd()
        {
            dgv.Focus();
            if (dgv.Rows.Count == 0)
                return;
            // End keeps the current column and moves to the last row. Both Home and End focus the
            // grid first and do nothing more when it has no rows.
            dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells[dgv.CurrentCell.ColumnIndex];
        }

        private void DoHome()
        {
            dgv.Focus();
            if (dgv.Rows.Count == 0)
                return;
            // Home takes the first column scrolled into view rather than column 0, so a hidden
            // column is never chosen.
            dgv.CurrentCell = dgv.Rows[0].Cells[dgv.FirstDisplayedCell.ColumnIndex];
        }

        private void DoExit()
        {
            Close();
        }

        private void DoSelectAll()
        {
        }

        private void DoUnSelectAll()
        {
        }

        private void DoInsert()
        {
        }

        #region Events

        private void Browse_SarJamTedadiKala_Load(object sender, EventArgs e)
        {
        }

        private void Browse_SarJamTedadiKala_Shown(object sender, EventArgs e)
        {
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        #endregion Events
    }
}
