/*
 * Sets up a read-only comparison form. It shows rows of clsViewFishEditedBriz in two grids,
 * dgvEndFactor and dgvEditedFactor, placed in a split container, with one set of column
 * descriptors for master rows and one for detail rows. The constructor builds the controls and
 * registers keys. It creates empty binding lists and plain lists for master and detail rows,
 * stores the kh_for and factor values it was given, and writes nameKh_for into two labels. It then
 * reads three row-colour IDs from public settings and fills one ClsColumnProperties per displayed
 * column. Each descriptor pairs a dgvEndFactor column with the same-named dgvEditedFactor column
 * as its header.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;


namespace Elsanex
{
    /// <summary>
    /// Form derived from Amin8Form; the fields below hold its controls plus the lists, values and
    /// column descriptors that the constructor fills.
    /// </summary>
    public class Browse_FishEditedBRiz : Amin8Form
    {
        #region Properties
        protected override void Dispose(bool disposing)
        {
        }

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gb1;
        private UserControls.NewUCGroupPanel gb2;
        private UserControls.NewUCGroupPanel gpAll;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private NewAmin8DataGridView dgvEditedFactor;
        private NewAmin8DataGridView dgvEndFactor;
        private System.Windows.Forms.BindingSource bndFishEditedBriz;
        private System.Windows.Forms.BindingSource bndFishEditedBrizDetail;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel la2;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel la4;
        private UserControls.UCTableLayoutPanel tlp;
        private UserControls.UCLabel laCount;
        private UserControls.UCLabel laOne;
        private UserControls.UCLabel laOf;
        private UserControls.UCButton btnNext;
        private UserControls.UCButton btnPrev;
        private UserControls.UCLabel labDeleted;
        private UserControls.UCLabel labEdited;
        private UserControls.UCLabel labNotChanged;
        private UserControls.UCLabel labAdded;
        private System.Windows.Forms.Panel paEndhesab;
        private UserControls.UCLabel laEndhesab;
        private UserControls.UCLabel labEndhesab;
        private System.Windows.Forms.Panel paEditedhesab;
        private UserControls.UCLabel laEditedhesab;
        private UserControls.UCLabel labEditedhesab;
        private UserControls.UCLabel labEditedDate;
        private UserControls.UCLabel labEndDate;

        /// <summary>
        /// Binding lists for master and detail rows, created empty in the constructor; they share
        /// the row type clsViewFishEditedBriz with the plain lists below.
        /// </summary>
        private Amin8BindingList<clsViewFishEditedBriz> lstbndFishEditedBriz;
        private Amin8BindingList<clsViewFishEditedBriz> lstbndFishEditedBrizDetail;

        /// <summary>
        /// Plain lists of the same row type, also created empty in the constructor and kept
        /// separate from the binding lists above.
        /// </summary>
        private List<clsViewFishEditedBriz> lstFishEditedBriz;
        private List<clsViewFishEditedBriz> lstFishEditedBrizDetail;

        /// <summary>
        /// Copies of the constructor's kh_for and factor arguments; the constructor assigns them
        /// through this. because the parameters have the same names.
        /// </summary>
        private decimal kh_for;
        private decimal factor;

        /// <summary>
        /// Master column descriptors; each one pairs a dgvEndFactor column with the dgvEditedFactor
        /// column of the same name.
        /// </summary>
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColNameKala;
        private ClsColumnProperties ColTedad;
        private ClsColumnProperties ColPriceVahed;
        private ClsColumnProperties ColPriceKol;
        private ClsColumnProperties ColCode_kf_Name;
        private ClsColumnProperties ColDate;
        private ClsColumnProperties ColUserName;

        /// <summary>
        /// Detail descriptors mirror the master set under names ending in Detail, plus one extra
        /// event column.
        /// </summary>
        private ClsColumnProperties ColRadifDetail;
        private ClsColumnProperties ColNameKalaDetail;
        private ClsColumnProperties ColTedadDetail;
        private ClsColumnProperties ColPriceVahedDetail;
        private ClsColumnProperties ColPriceKolDetail;
        private ClsColumnProperties ColEvent_AfterDetail;
        private ClsColumnProperties ColCode_kf_NameDetail;
        private ClsColumnProperties ColDateDetail;
        private ClsColumnProperties ColUserNameDetail;

        private clsViewFishEditedBriz VFishEditedBriz;
        private clsViewFishEditedBriz VFishEditedBrizDetail;
        /// <summary>
        /// Form caption captured in the constructor.
        /// </summary>
        private string title;
        private List<long> lstEvent_After;
        private int idx;

        /// <summary>
        /// Row colour IDs read from PublicSetting in the constructor, one each for edited, deleted
        /// and added rows.
        /// </summary>
        private int ColorIDEdited;
        private int ColorIDDeleted;
        private int ColorIDAdded;
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the form and its column descriptors; pCurrentUser supplies the decimal places for
        /// the quantity columns, and nameKh_for becomes the text of lab2 and lab3.
        /// </summary>
        public Browse_FishEditedBRiz(EnSetrr pESetrr, user pCurrentUser, decimal kh_for, decimal factor, string nameKh_for, decimal factorRooz)
        {
            #region InitializeComponent
            // Must run first, because it creates dgvEndFactor, dgvEditedFactor and the labels that
            // every later step indexes or writes.
            InitializeComponent();

            #region Create Key_Cache
            // Key registration runs right after the controls exist and before any list or
            // descriptor is created.
            DefineKey();
            #endregion
            #endregion

            #region Define Members
            // Both binding lists and both plain lists start empty here; nothing in the constructor
            // adds rows to them.
            lstbndFishEditedBriz = new Amin8BindingList<clsViewFishEditedBriz>();
            lstbndFishEditedBrizDetail = new Amin8BindingList<clsViewFishEditedBriz>();

            lstFishEditedBriz = new List<clsViewFishEditedBriz>();
            lstFishEditedBrizDetail = new List<clsViewFishEditedBriz>();

            this.kh_for = kh_for;
            this.factor = factor;

            // Chained assignment, so both labels end up with the same nameKh_for text.
            lab2.Text = lab3.Text = nameKh_for;
            // Reads the caption after InitializeComponent has set it; moving this line above that
            // call would capture a different value.
            this.title = this.Text;

            // Colors
            ColorIDEdited = Properties.PublicSetting.Default.KeyGeneralModifiedGridRow;
            ColorIDDeleted = Properties.PublicSetting.Default.KeyGeneralDeletedGridRow;
            ColorIDAdded = Properties.PublicSetting.Default.KeyGeneralAddedGridRow;

            // column

            ColRadif=new ClsColumnProperties();
            ColRadif.Column = dgvEndFactor.Columns["rRadif"];
            ColRadif.Header = dgvEditedFactor.Columns["rRadif"];
            // Header text, width and the read-only, sortable and visible flags are set in the same
            // pattern for every descriptor that follows.
            ColRadif.HeaderText = "ردیف";
            ColRadif.Width = 100;
            ColRadif.ReadOnly = true;
            ColRadif.Sortable = true;
            ColRadif.Visible = true;
            // DataPropertyName is the clsViewFishEditedBriz property the column binds to, here
            // Radif.
            ColRadif.DataPropertyName = "Radif";

            ColNameKala=new ClsColumnProperties();
            ColNameKala.Column = dgvEndFactor.Columns["rNameKala"];
            ColNameKala.Header = dgvEditedFactor.Columns["rNameKala"];
            ColNameKala.HeaderText = "نام کالا";
            ColNameKala.Width = 280;
            ColNameKala.ReadOnly = true;
            ColNameKala.Sortable = true;
            ColNameKala.Visible = true;
            ColNameKala.DataPropertyName = "NameKala";

            ColTedad = new ClsColumnProperties();
            ColTedad.Column = dgvEndFactor.Columns["rTedad"];
            ColTedad.Header = dgvEditedFactor.Columns["rTedad"];
            ColTedad.HeaderText = "تعداد";
            ColTedad.Width = 100;
            ColTedad.ReadOnly = true;
            ColTedad.Sortable = true;
            ColTedad.Visible = true;
            ColTedad.DataPropertyName = "Tedad";
            // Only the two Tedad descriptors carry a summary type (SumThis) and a DecimalPlaces
            // value, the latter taken from the user's Options_ShowNumbers.Digit_AfterPoint
            // setting.
            ColTedad.ColSummaryType = EnColSummaryType.SumThis;
            ColTedad.DecimalPlaces = pCurrentUser.show_selected_settings.Options_ShowNumbers.Digit_AfterPoint;

            ColPriceVahed = new ClsColumnProperties();
            ColPriceVahed.Column = dgvEndFactor.Columns["rPriceVahed"];
            ColPriceVahed.Header = dgvEditedFactor.Columns["rPriceVahed"];
            ColPriceVahed.HeaderText = "قیمت فی";
            ColPriceVahed.Width = 130;
            ColPriceVahed.ReadOnly = true;
            ColPriceVahed.Sortable = true;
            ColPriceVahed.Visible = true;
            ColPriceVahed.DataPropertyName = "PriceVahed";

            ColPriceKol = new ClsColumnProperties();
            ColPriceKol.Column = dgvEndFactor.Columns["rPriceKol"];
            ColPriceKol.Header = dgvEditedFactor.Columns["rPriceKol"];
            ColPriceKol.HeaderText = "مبلغ کل";
            ColPriceKol.Width = 130;
            ColPriceKol.ReadOnly = true;
            ColPriceKol.Sortable = true;
            ColPriceKol.Visible = true;
            ColPriceKol.DataPropertyName = "PriceKol";

            ColCode_kf_Name = new ClsColumnProperties();
            ColCode_kf_Name.Column = dgvEndFactor.Columns["rCode_kf_Name"];
            ColCode_kf_Name.Header = dgvEditedFactor.Columns["rCode_kf_Name"];
            ColCode_kf_Name.HeaderText = "هزینه جانبی";
            ColCode_kf_Name.Width = 130;
            ColCode_kf_Name.ReadOnly = true;
            ColCode_kf_Name.Sortable = true;
            ColCode_kf_Name.Visible = true;
            ColCode_kf_Name.DataPropertyName = "Code_kf_Name";

            ColDate = new ClsColumnProperties();
            ColDate.Column = dgvEndFactor.Columns["rDate"];
            ColDate.Header = dgvEditedFactor.Columns["rDate"];
            ColDate.HeaderText = "تاریخ ثبت";
            ColDate.Width = 100;
            ColDate.ReadOnly = true;
            ColDate.Sortable = true;
            ColDate.Visible = true;
            ColDate.DataPropertyName = "Date";

            ColUserName = new ClsColumnProperties();
            ColUserName.Column = dgvEndFactor.Columns["rUserName"];
            ColUserName.Header = dgvEditedFactor.Columns["rUserName"];
            ColUserName.HeaderText = "نام کاربر";
            ColUserName.Width = 100;
            ColUserName.ReadOnly = true;
            ColUserName.Sortable = true;
            ColUserName.Visible = true;
            ColUserName.DataPropertyName = "UserName";
            #endregion

            #region Detail

            // Detail descriptors use columns with a Detail suffix in both grids but bind the same
            // DataPropertyName values as the master set, so both sets read the same properties of
            // clsViewFishEditedBriz.
            ColRadifDetail = new ClsColumnProperties();
            ColRadifDetail.Column = dgvEndFactor.Columns["rRadifDetail"];
            ColRadifDetail.Header = dgvEditedFactor.Columns["rRadifDetail"];
            ColRadifDetail.HeaderText = "ردیف";
            ColRadifDetail.Width = 100;
            ColRadifDetail.ReadOnly = true;
            ColRadifDetail.Sortable = true;
            ColRadifDetail.Visible = true;
            ColRadifDetail.DataPropertyName = "Radif";

            ColNameKalaDetail = new ClsColumnProperties();
            ColNameKalaDetail.Column = dgvEndFactor.Columns["rNameKalaDetail"];
            ColNameKalaDetail.Header = dgvEditedFactor.Columns["rNameKalaDetail"];
            ColNameKalaDetail.HeaderText = "نام کالا";
            ColNameKalaDetail.Width = 280;
            ColNameKalaDetail.ReadOnly = true;
            ColNameKalaDetail.Sortable = true;
            ColNameKalaDetail.Visible = true;
            ColNameKalaDetail.DataPropertyName = "NameKala";

            ColTedadDetail = new ClsColumnProperties();
            ColTedadDetail.Column = dgvEndFactor.Columns["rTedadDetail"];
            ColTedadDetail.Header = dgvEditedFactor.Columns["rTedadDetail"];
            ColTedadDetail.HeaderText = "تعداد";
            ColTedadDetail.Width = 100;
            ColTedadDetail.ReadOnly = true;
            ColTedadDetail.Sortable = true;
            ColTedadDetail.Visible = true;
            ColTedadDetail.DataPropertyName = "Tedad";
            ColTedadDetail.ColSummaryType = EnColSummaryType.SumThis;
            // Uses the same decimal setting as ColTedad, so master and detail quantities show the
            // same precision.
            ColTedadDetail.DecimalPlaces = pCurrentUser.show_selected_settings.Options_ShowNumbers.Digit_AfterPoint;

            ColPriceVahedDetail = new ClsColumnProperties();
            ColPriceVahedDetail.Column = dgvEndFactor.Columns["rPriceVahedDetail"];
            ColPriceVahedDetail.Header = dgvEditedFactor.Columns["rPriceVahedDetail"];
            ColPriceVahedDetail.HeaderText = "قیمت فی";
            ColPriceVahedDetail.Width = 130;
            ColPriceVahedDetail.ReadOnly = true;
            ColPriceVahedDetail.Sortable = true;
            ColPriceVahedDetail.Visible = true;
            ColPriceVahedDetail.DataPropertyName = "PriceVahed";

            ColPriceKolDetail = new ClsColumnProperties();
            ColPriceKolDetail.Column = dgvEndFactor.Columns["rPriceKolDetail"];
            ColPriceKolDetail.Header = dgvEditedFactor.Columns["rPriceKolDetail"];
            ColPriceKolDetail.HeaderText = "مبلغ کل";
            ColPriceKolDetail.Width = 130;
            ColPriceKolDetail.ReadOnly = true;
            ColPriceKolDetail.Sortable = true;
            ColPriceKolDetail.Visible = true;
            ColPriceKolDetail.DataPropertyName = "PriceKol";

            // Unlike every other descriptor, this one sets no Header; it binds Code_F_Event_After,
            // a property that the master set does not show.
            ColEvent_AfterDetail = new ClsColumnProperties();
            ColEvent_AfterDetail.Column = dgvEndFactor.Columns["rEvent_AfterDetail"];
            ColEvent_AfterDetail.HeaderText = "رخداد";
            ColEvent_AfterDetail.Width = 120;
            ColEvent_AfterDetail.ReadOnly = true;
            ColEvent_AfterDetail.Sortable = true;
            ColEvent_AfterDetail.Visible = true;
            ColEvent_AfterDetail.DataPropertyName = "Code_F_Event_After";

            ColCode_kf_NameDetail = new ClsColumnProperties();
            ColCode_kf_NameDetail.Column = dgvEndFactor.Columns["rCode_kf_NameDetail"];
            ColCode_kf_NameDetail.Header = dgvEditedFactor.Columns["rCode_kf_NameDetail"];
            ColCode_kf_NameDetail.HeaderText = "هزینه جانبی";
            ColCode_kf_NameDetail.Width = 130;
            ColCode_kf_NameDetail.ReadOnly = true;
            ColCode_kf_NameDetail.Sortable = true;
            ColCode_kf_NameDetail.Visible = true;
            ColCode_kf_NameDetail.DataPropertyName = "Code_kf_Name";

            ColDateDetail = new ClsColumnProperties();
            ColDateDetail.Column = dgvEndFactor.Columns["rDateDetail"];
            ColDateDetail.Header = dgvEditedFactor.Columns["rDateDetail"];
            ColDateDetail.HeaderText = "تاریخ ثبت";
            ColDateDetail.Width = 100;
            ColDateDetail.ReadOnly = true;
            ColDateDetail.Sortable = true;
            ColDateDetail.Visible = true;
            ColDateDetail.DataPropertyName = "Date";

            ColUserNameDetail = new ClsColumnProperties();
            ColUserNameDetail.Column = dgvEndFactor.Columns["rUserNameDetail"];
            ColUserNameDetail.Header = dgvEditedFactor.Columns["rUserNameDetail"];
            ColUserNameDetail.HeaderText = "نام کاربر";
            // Detail widths match the master set except here, where the user-name column is 120
            // instead of 100.
            ColUserNameDetail.Width = 120;
            ColUserNameDetail.ReadOnly = true;
            ColUserNameDetail.Sortable = true;
            ColUserNameDetail.Visible = true;
            ColUserNameDetail.DataPropertyName = "UserName";
            #endregion
        }
        #endregion

        #region DefineKey
        private void DefineKey()
        {
        }
        #endregion

        #region SetStyle

        private void setGrid()
        {
        }

        private void setGridDetail()
        {
        }
        #endregion

        #region Fetch
        void fetch()
        {
        }
        #endregion

        #region filter_Method
        public Expression<Func<clsViewFishEditedBriz, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        public Expression<Func<clsViewFishEditedBriz, bool>> filterMethodDetail(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        #endregion
                
        #region DoExit
        void DoExit()
        {
        }
        #endregion

        #region DoPrint
        void DoPrint(bool Preview)
        {
        }

        void DoPrintWithPreview()
        {
        }

        void DoPrintWithOutPreview()
        {
        }
        #endregion

        #region SetRowColor
        private void SetRowColor()
        {
        }
        #endregion

        #region Events

        private void Browse_FishEditedBRiz_Load(object sender, EventArgs e)
        {
        }

        private void Browse_FishEditedBRiz_Shown(object sender, EventArgs e)
        {
        }

        private void dgvEndFactor_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        private void dgvEditedFactor_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
