using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;

using System.Data.Linq.SqlClient;
using DevComponents.DotNetBar;

using Utilities;
using DataBaseControlers;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// Report form for one date range and account. It keeps two row types, clsViewMandehForoush and
    /// clsViewMandehForoushPos, each with its own binding list, column set and filter builder.
    /// </summary>
    public class Browse_MandehForoush : Amin8Form
    {
        #region ³ÊÇÑÇäÊåÇ

        private System.ComponentModel.IContainer components;

        private NewAmin8DataGridView dgvMandehForoush;
        private BindingSource bndMandehForoush;

        #region Filter
        private UserControls.UCLabel lab_search;
        #endregion Filter

        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCTableLayoutPanel tlp;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel la7;
        private UserControls.UCLabel la8;
        private UserControls.UCLabel la9;
        private UserControls.UCLabel la10;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab5;
        private UserControls.UCLabel lab7;
        private UserControls.UCLabel lab8;
        private UserControls.UCLabel lab9;
        private UserControls.UCLabel lab10;
        private UserControls.UCLabel lab11;
        private UserControls.UCLabel la11;
        private DevComponents.DotNetBar.BubbleButton MBtnBackSpace;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LabPosPayk;
        private UserControls.UCLabel lab51;
        private UserControls.UCLabel la51;
        private NewAmin8DataGridView dgvPos;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la6;
        private UserControls.UCLabel lab6;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel LabNaghdPayk;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel LabMaliat;

        #endregion ³ÊÇÑÇäÊåÇ

        #region Dispose

        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// its own frame and appears by name in stack traces. Every method in this form carries it,
        /// so give new methods the same attribute to keep traces uniform.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        #endregion Dispose

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        #region Fields

        /// <summary>
        /// This list holds the main report rows, typed to clsViewMandehForoush.
        /// </summary>
        private Amin8BindingList<clsViewMandehForoush> lstbndMandehForoush;
        /// <summary>
        /// This second list holds clsViewMandehForoushPos rows and is kept apart from the main
        /// list.
        /// </summary>
        private Amin8BindingList<clsViewMandehForoushPos> ABlstPos;
        private string azTarikh;
        private string taTarikh;
        private decimal codeHesab;
        private string nameHesab;
        private EnFactorStatus EFactorStatus;
        private DataTable dtSelected;
        private List<user> ListUser;
        private string titleExpLevelAfloat;
        /// <summary>
        /// The three ID lists arrive as separate constructor arguments, one per level, and are
        /// stored unmerged.
        /// </summary>
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColShFactor;
        private ClsColumnProperties ColKh_for;
        private ClsColumnProperties ColShFactor2;
        private ClsColumnProperties ColDate;
        private ClsColumnProperties ColCodeHesab;
        private ClsColumnProperties ColOnvanHesab;
        private ClsColumnProperties ColMablagFactor;
        private ClsColumnProperties ColAvamelAfzayandeh;
        private ClsColumnProperties ColService;
        private ClsColumnProperties ColPeyk;
        private ClsColumnProperties ColNaghdPayk;
        private ClsColumnProperties ColPosPayk;
        private ClsColumnProperties ColMaliat;
        private ClsColumnProperties ColRoundTop;
        private ClsColumnProperties ColRoundDown;
        private ClsColumnProperties ColTakhfif;
        private ClsColumnProperties ColTakhfifDarsad;
        private ClsColumnProperties ColUseEtbarClub;
        private ClsColumnProperties ColSan_no;
        private ClsColumnProperties ColNaghd;
        private ClsColumnProperties ColNaghdTasviyeh;
        private ClsColumnProperties ColBon;
        private ClsColumnProperties ColPos;
        private ClsColumnProperties ColChek;
        private ClsColumnProperties ColChekTasviyeh;
        private ClsColumnProperties ColMandehFactor;
        /// <summary>
        /// The ColPos___ prefix keeps these apart from the same-named main columns above
        /// (ColSan_no, ColCodeHesab, ColOnvanHesab). Keep it when adding a column for the second
        /// row type.
        /// </summary>
        private ClsColumnProperties ColPos___San_no;
        private ClsColumnProperties ColPos___CodeHesab;
        private ClsColumnProperties ColPos___OnvanHesab;
        private ClsColumnProperties ColPos___Mablag;
        private clsViewMandehForoush VMandehForoush;
        private clsViewMandehForoushPos objPos;

        #endregion Fields

        #region Define

        string title;

        /// <summary>
        /// Several parameters share their names with fields (azTarikh, taTarikh, codeHesab,
        /// nameHesab, dtSelected, EFactorStatus, titleExpLevelAfloat, ListIDLevel1..3). Inside this
        /// body the bare names mean the parameters, so storing them in the fields needs an explicit
        /// this. Only pESetrr and pCurrentUsers go to the Amin8Form base.
        /// </summary>
        public Browse_MandehForoush(EnSetrr pESetrr, user pCurrentUsers, string azTarikh, string taTarikh, decimal codeHesab, string nameHesab,
                                   DataTable dtSelected, List<user> pListUser, EnFactorStatus EFactorStatus, string titleExpLevelAfloat
                                    , List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
            : base(pESetrr, pCurrentUsers)
        {

        }


        #endregion Define

        #region matme asli

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_MandehForoush_Load(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_MandehForoush_Shown(object sender, EventArgs e)
        {

        }

        #region SetGride

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setGrid()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGrid_Pos()
        {

        }

        #endregion SetGride

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fetch()
        {

        }

        #endregion

        #region Hotkey Functions

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoSetHotkeyParams()
        {


        }

        #endregion Hotkey functions

        #region Events

        #region OnListChanged

        /// <summary>
        /// This handler takes an EnGridSummaryCall rather than sender and EventArgs, so it cannot
        /// be wired as a standard EventHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvMandehForoush_OnListChanged(EnGridSummaryCall CallAs)
        {

        }

        #endregion OnListChanged

        #region Filter

        /// <summary>
        /// This returns an expression tree, not a compiled delegate, so a query provider can
        /// inspect or translate the condition before it runs. It is typed to clsViewMandehForoush,
        /// so it cannot filter the other row type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewMandehForoush, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return null;
        }

        /// <summary>
        /// This is the counterpart for clsViewMandehForoushPos rows. A filter built here only fits
        /// the list of that type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewMandehForoushPos, bool>> filterMethodPos(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return null;
        }

        #endregion Filter

        #region DoPrint

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DoPrint(bool Preview)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoPrintWithPreview()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoPrintWithOutPreview()
        {

        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoExit()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoHome()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEnd()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSort()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSearch()
        {

        }

        #region Select

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSelectRow()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSelectAll()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoReverseSelect()
        {

        }

        #endregion Select

        #region ÝÇßÊæÑ

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoShowFactor()
        {

        }

        #endregion ÝÇßÊæÑ

        #region HotKey
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DefineKey()
        {

        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvMandehForoush_CurrentCellChanged(object sender, EventArgs e)
        {

        }

        #endregion Events
    }
}
