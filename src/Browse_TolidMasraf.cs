using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// Screen that reports production against material consumption by item, warehouse and date
    /// range, with printing, sorting and searching.
    /// </summary>
    public class Browse_TolidMasraf : Amin8Form
    {
        /// <summary>
        /// Created by a field initializer, so the list already exists when the constructor body
        /// starts. Field initializers run before any constructor code.
        /// </summary>
        DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewTolidMasraf> lstbndTolidMasraf =
            new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewTolidMasraf>();
        /// <summary>
        /// The two ends of the date range are kept as strings, not DateTime values.
        /// </summary>
        private string azTarikh;
        private string taTarikh;
        private DataTable dtSelected;
        int codeKala;
        string nameKala;
        int codeAnbar;
        string nameAnbar;
        string titleExpLevelAfloat;
        string expLevelAfloat;
        /// <summary>
        /// The level ID lists are List&lt;long&gt;. The item summary screen keeps its group codes
        /// as List&lt;decimal&gt;, so the two cannot be handed to each other unconverted.
        /// </summary>
        List<long> ListIDLevel1;
        List<long> ListIDLevel2;
        List<long> ListIDLevel3;
        private bool showLevel1;
        /// <summary>
        /// internal makes the level titles readable from any code in this assembly, though not from
        /// outside it.
        /// </summary>
        internal string OnvanLevel1;
        private bool showLevel2;
        internal string OnvanLevel2;
        private bool showLevel3;
        internal string OnvanLevel3;

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvTolidMasraf;
        private UserControls.UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndTolidMasraf;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab5;

        /// <summary>
        /// ShowLevel1..3 differ from the showLevel1..3 fields only by letter case. C# treats them
        /// as separate members, so check the case when editing either one.
        /// </summary>
        public bool ShowLevel1
        {
            get { return true; }
        }

        public bool ShowLevel2
        {
            get { return true; }
        }

        public bool ShowLevel3
        {
            get { return true; }
        }

        /// <summary>
        /// Every parameter after pCurrentUsers has the same name as a field. Inside this body the
        /// bare name means the parameter, so a field can only be stored through this.name; azTarikh
        /// = azTarikh would assign the parameter to itself.
        /// </summary>
        public Browse_TolidMasraf
        (
          Utilities.EnSetrr pESetrr
          , DataBaseControlers.user pCurrentUsers
          , string azTarikh
          , string taTarikh
          , DataTable dtSelected
          , int codeKala
          , string nameKala
          , int codeAnbar
          , string nameAnbar
          , string titleExpLevelAfloat
          , string expLevelAfloat
          , List<long> ListIDLevel1
          , List<long> ListIDLevel2
          , List<long> ListIDLevel3
        )
        {
        }

        private void setGrid()
        {
        }

        #region fetch
        private void fetch()
        {
        }
        #endregion fetch

        public System.Linq.Expressions.Expression<Func<DataBaseControlers.clsViewTolidMasraf, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return null;
        }
        #region DoPrint

        #region Definitions
        #region ColWidths
        /// <summary>
        /// The twenty-three widths in this region add up to 2295. Changing one changes that total.
        /// </summary>
        Utilities.ClsColumnProperties ColRadif =
          new Utilities.ClsColumnProperties("Radif", 35, "Centered");
        Utilities.ClsColumnProperties ColID_Level1 =
          new Utilities.ClsColumnProperties("ID_Level1", 80, "Left");
        Utilities.ClsColumnProperties ColID_Level2 =
          new Utilities.ClsColumnProperties("ID_Level2", 80, "Left");
        Utilities.ClsColumnProperties ColID_Level3 =
          new Utilities.ClsColumnProperties("ID_Level3", 80, "Left");
        Utilities.ClsColumnProperties ColNameLevel1 =
          new Utilities.ClsColumnProperties("NameLevel1", 150, "Left");
        Utilities.ClsColumnProperties ColNameLevel2 =
          new Utilities.ClsColumnProperties("NameLevel2", 150, "Left");
        Utilities.ClsColumnProperties ColNameLevel3 =
          new Utilities.ClsColumnProperties("NameLevel3", 150, "Left");
        /// <summary>
        /// The production (_Tolid) and consumption (_Masraf) columns are declared separately with
        /// their own widths. PriceKol_Tolid is 100 while PriceKol_Masraf is 90, so a matching pair
        /// need not share a width.
        /// </summary>
        Utilities.ClsColumnProperties ColFactor_Tolid =
          new Utilities.ClsColumnProperties("Factor_Tolid", 90, "Left");
        Utilities.ClsColumnProperties ColKh_for_Tolid =
          new Utilities.ClsColumnProperties("Kh_for_Tolid", 90, "Left");
        Utilities.ClsColumnProperties ColKh_for_Name_Tolid =
          new Utilities.ClsColumnProperties("Kh_for_Name_Tolid", 100, "Left");
        Utilities.ClsColumnProperties ColDate_Tolid =
          new Utilities.ClsColumnProperties("Date_Tolid", 90, "Centered");
        Utilities.ClsColumnProperties ColCodeKala_Tolid =
          new Utilities.ClsColumnProperties("CodeKala_Tolid", 80, "Left");
        Utilities.ClsColumnProperties ColNameKala_Tolid =
          new Utilities.ClsColumnProperties("NameKala_Tolid", 120, "Left");
        Utilities.ClsColumnProperties ColTedadKala_Tolid =
          new Utilities.ClsColumnProperties("TedadKala_Tolid", 140, "Left");
        Utilities.ClsColumnProperties ColMozd =
          new Utilities.ClsColumnProperties("Mozd", 100, "Left");
        Utilities.ClsColumnProperties ColSarbar =
          new Utilities.ClsColumnProperties("Sarbar", 100, "Left");
        Utilities.ClsColumnProperties ColPriceVahed_Tolid =
          new Utilities.ClsColumnProperties("PriceVahed_Tolid", 100, "Left");
        Utilities.ClsColumnProperties ColPriceKol_Tolid =
          new Utilities.ClsColumnProperties("PriceKol_Tolid", 100, "Left");
        Utilities.ClsColumnProperties ColFactor_Masraf =
          new Utilities.ClsColumnProperties("Factor_Masraf", 90, "Left");
        Utilities.ClsColumnProperties ColKh_for_Masraf =
          new Utilities.ClsColumnProperties("Kh_for_Masraf", 90, "Left");
        Utilities.ClsColumnProperties ColKh_for_Name_Masraf =
          new Utilities.ClsColumnProperties("Kh_for_Name_Masraf", 100, "Left");
        Utilities.ClsColumnProperties ColDate_Masraf =
          new Utilities.ClsColumnProperties("Date_Masraf", 90, "Centered");
        Utilities.ClsColumnProperties ColPriceKol_Masraf =
          new Utilities.ClsColumnProperties("PriceKol_Masraf", 90, "Left");
        #endregion ColWidths
        #endregion Definitions

        private void DoPrint(bool Preview)
        {
        }

        private void DoPrintWithPreview()
        {
        }

        private void DoPrintWithOutPreview()
        {
        }

        #endregion DoPrint

        private void DoExit()
        {
        }

        private void DoHome()
        {
        }

        private void DoEnd()
        {
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }

        private void DoSelectRow()
        {
        }

        private void DoSelectAll()
        {
        }

        private void DoReverseSelect()
        {
        }

        private void DefineKey()
        {
        }

        private void Browse_TolidMasraf_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each form instance gets its own instance here, created before the constructor runs.
        /// </summary>
        DataBaseControlers.clsViewTolidMasraf VTolidMasraf = new DataBaseControlers.clsViewTolidMasraf();
        private string title;

        private void dgvTolidMasraf_OnListChanged(Utilities.EnGridSummaryCall CallAs)
        {
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
