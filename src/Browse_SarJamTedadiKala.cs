using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.ComponentModel;

namespace Elsanex
{
    /// <summary>
    /// Screen that sums item quantities per account, item group and warehouse, with printing,
    /// sorting and searching.
    /// </summary>
    public class Browse_SarJamTedadiKala : Amin8Form
    {
        private IContainer components;
        public UserControls.UCLabel lblSearch;

        /// <summary>
        /// Neither this field nor lstbndSarJamTedadiKala has an initializer, so both are null until
        /// assigned. The production report screen creates its list at declaration.
        /// </summary>
        private DataBaseControlers.clsViewSarJamTedadiKala VSarJamTedadiKala;
        private NewAmin8DataGridView dgv;
        private UserControls.NewUCGroupPanel gp;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private BindingSource bndMojAnbarBazaryab;
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewSarJamTedadiKala> lstbndSarJamTedadiKala;

        #region Member Variables
        int codeTitle;
        string nameTitle;
        /// <summary>
        /// Account and group codes are decimal, while item and warehouse codes are int. Values
        /// passed in must already have the matching type.
        /// </summary>
        decimal codeHesab;
        List<decimal> ListCodeGorouhKala;
        int codeKala2;
        int codeAnbar;
        string expLevelAfloat;
        string titleExpLevelAfloat;
        /// <summary>
        /// One range is held as ints (azFactor, taFactor) and the other as strings (azTarikh,
        /// taTarikh).
        /// </summary>
        int azFactor;
        int taFactor;
        string azTarikh;
        string taTarikh;
        string nameHesab;
        string nameGorouhKala;
        string nameKala2;
        string nameAnbar;
        DataTable DtSelected;
        /// <summary>
        /// These differ only by case from the ShowLevel1..3 constructor parameters.
        /// </summary>
        private bool showLevel1;
        private bool showLevel2;
        private bool showLevel3;

        private string title;
        #region ColWidths
        /// <summary>
        /// The ten widths in this region add up to 985.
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

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        #region Constructor
        /// <summary>
        /// Most parameters share their names with fields, so the bare names here mean the
        /// parameters and fields must be reached through this. ShowLevel1..3 differ from the
        /// showLevel1..3 fields only by case, and C# keeps them distinct.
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
        {
        }
        #endregion Constructor

        private void fetch()
        {
        }

        public Expression<Func<DataBaseControlers.clsViewSarJamTedadiKala, bool>>
          filterMethod(string propertyName, string filterString
                                , Utilities.FilterOperand filterOperand)
        {
            return null;
        }


        private void setGrid()
        {
        }

        private void DefineKey()
        {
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
        }

        private void DoHome()
        {
        }

        private void DoExit()
        {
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
