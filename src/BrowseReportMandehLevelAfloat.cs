/*
 * Builds a balance report for the accounts the caller marked as selected: one row per account,
 * joined to entries of up to three float levels, with navigation, filtering, sorting and row
 * selection. The constructor only stores its arguments. Load registers keys, builds the columns,
 * runs fetch and puts the cursor in the code column. SetGrid also fills the ColPro__ fields that
 * later methods read. fetch sums each account for the chosen year, dates and document numbers,
 * nets the totals, drops rows by the Bed/Bes choice and left-joins the level data. The bubble bar
 * dispatches to the Do methods by button name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;


namespace Elsanex
{
    public partial class BrowseReportMandehLevelAfloat : Elsanex.Amin8Form
    {
        #region controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource ds;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewAmin8DataGridView dataGridView1;
        private UserControls.UCLabel lblSearch;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel labMem;
        private UserControls.UCLabel label3;
        private UserControls.UCLabel labTel;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel LabMandeh;
        #endregion
        /// <summary>
        /// fetch reads the selected flag of each entry and may write ingshenase back into these
        /// caller-owned objects.
        /// </summary>
        public List<viewhesab> ListViewhesab { set { _ListViewhesab = value; } get { return _ListViewhesab; } }
        public string TaTarikh { set; get; }
        public string AzTarikh { set; get; }
        public int AzSanad { set; get; }
        public int TaSanad { set; get; }
        public Amin8LevelAfloat UcLevelAfloat { set; get; }
        #region private variables
        // برای جستجو در ردیف های پدر
        private int Tafloat_l1, Tafloat_l2, Tafloat_l3;
        /// <summary>
        /// fetch uses searchLevel1ToCol2 and searchLevel1ToCol3 for the joins inside a level-1 row,
        /// and searchLevel2ToCol2 and searchLevel3ToCol3 to choose which key links a summed row to
        /// its level 2 and level 3 data.
        /// </summary>
        private bool searchLevel1ToCol1, searchLevel1ToCol2, searchLevel1ToCol3;
        private bool searchLevel2ToCol1, searchLevel2ToCol2, searchLevel2ToCol3;
        private bool searchLevel3ToCol1, searchLevel3ToCol2, searchLevel3ToCol3;
        // باعث نمایش فیلدهای بازه در گزارش تراز میشود
        private bool withCodeHesab,withLevel1, withLevel2, withLevel3;
        // refrenc to ColPro
        private ClsColumnProperties ColPro__Code, ColPro__onvan, ColPro__Tash, ColPro__SumBed, ColPro__SumBes,
            ColPro__MandehBed, ColPro__MandehBes, ColPro__R_number, ColPro__IDLevelAfloat_L1,
            ColPro__CodeConcat_l1, ColPro__NameLevelAfloat_L1, ColPro__nameTypeLevelAfloat_L1,
            ColPro__Mobile1_Level1, ColPro__Mobile2_Level1, ColPro__tel_no_Level1,
            ColPro__fax_Level1, ColPro__mem_Level1, ColPro__IDLevelAfloat_L2, ColPro__NameLevelAfloat_L2,
            ColPro__nameTypeLevelAfloat_L2, ColPro__IDLevelAfloat_L3, ColPro__NameLevelAfloat_L3,
            ColPro__nameTypeLevelAfloat_L3;
       
        /// <summary>
        /// The rows bound to the grid; DoSelectAll and DoReverseSelect walk this list rather than
        /// the grid rows.
        /// </summary>
        private Amin8BindingList<ViewMandehLevelfloat> ListViewTarazLevelAfloat;

        private List<viewhesab> _ListViewhesab;
        /// <summary>
        /// Bed keeps only rows whose netted t_size remains, Bes only rows whose s_size remains; any
        /// other value keeps every row.
        /// </summary>
        private EnMandehLevelfloat EMandehLevelfloat;
        #endregion
        /// <summary>
        /// Only stores its arguments; no query runs until the Load handler calls fetch.
        /// </summary>
        public BrowseReportMandehLevelAfloat(EnSetrr pESetrr,user pCurrentUsers,List<viewhesab> pListViewHesab,string AzTarikh,string TaTarikh,
            int AzSanad,int TaSanad,Amin8LevelAfloat UcLevelAfloat,EnMandehLevelfloat EMandehLevelfloat,
            int Tafloat_l1,int Tafloat_l2,int Tafloat_l3,bool searchLevel1ToCol1,bool searchLevel1ToCol2,bool searchLevel1ToCol3,
            bool searchLevel2ToCol1,bool searchLevel2ToCol2,bool searchLevel2ToCol3,bool searchLevel3ToCol1,bool searchLevel3ToCol2,
            bool searchLevel3ToCol3,bool withCodeHesab,bool withLevel1,bool withLevel2,bool withLevel3)
        {
            InitializeComponent();
            #region setValues
            this.ESetrr = pESetrr;
            this.CurrentUsers = pCurrentUsers;
            this.AzSanad = AzSanad;
            this.TaSanad = TaSanad;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.ListViewhesab = pListViewHesab;
            this.UcLevelAfloat = UcLevelAfloat;
            this.EMandehLevelfloat = EMandehLevelfloat;

            this.Tafloat_l1 = Tafloat_l1;
            this.Tafloat_l2 = Tafloat_l2;
            this.Tafloat_l3=Tafloat_l3;

            this.searchLevel1ToCol1 = searchLevel1ToCol1;
            this.searchLevel1ToCol2 = searchLevel1ToCol2;
            this.searchLevel1ToCol3 = searchLevel1ToCol3;
            this.searchLevel2ToCol1 = searchLevel2ToCol1;
            this.searchLevel2ToCol2 = searchLevel2ToCol2;
            this.searchLevel2ToCol3 = searchLevel2ToCol3;
            this.searchLevel3ToCol1 = searchLevel3ToCol1;
            this.searchLevel3ToCol2 = searchLevel3ToCol2;
            this.searchLevel3ToCol3 = searchLevel3ToCol3;
            this.withCodeHesab=withCodeHesab;
            this.withLevel1 = withLevel1;
            this.withLevel2 = withLevel2;
            this.withLevel3 = withLevel3;
            #endregion
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void BrowseReportMandehLevelAfloat_Load(object sender, EventArgs e)
        {
            // Returning in design mode keeps the designer from running queries and grid setup.
            if (this.DesignMode) { return; }
            DefineKey();
            SetGrid();
            fetch();
            // Calling the handler directly puts the cursor in the code column once the rows are
            // bound.
            dataGridView1_CurrentCellChanged(sender, e);
            // Switches the input language for the current user to the keyboard named by
            // Language.EnArabicKeyboard.
            Utilities.InputLanguage.SetLanguage(CurrentUsers.id, Utilities.Language.EnArabicKeyboard);
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Whenever the current cell changes, it is moved back to the cell that
            // get_CurrentCellInColumn returns for the code column, so navigation stays in that
            // column.
            dataGridView1.CurrentCell = dataGridView1.get_CurrentCellInColumn(ColPro__Code.index);
        }
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Buttons are matched by Name; a button whose name is not listed does nothing.
            switch (e.Button.Name)
            {
                case "btnExit":
                    DoExit();
                    break;
                case "btnEnd":
                    DoEnd();
                    break;
                case "btnHome":
                    DoHome();
                    break;
                case "btnSort":
                    DoSort();
                    break;
                case "btnSearch":
                    DoSearch();
                    break;
                case "btnSelectRow":
                    DoSelectRow();
                    break;
                case "btnSelectAll":
                    DoSelectAll();
                    break;
                case "btnReverseSelect":
                    DoReverseSelect();
                    break;
                case "btnBeriz":
                    DoBeriz();
                    break;
                case "btnPrint_0":
                    DoPrint(false);
                    break;
                case "btnPrint_1":
                    DoPrint(true);
                    break;
            }
        }

        private void SetDefaultValue()
        {
        }
        #region fatch
        private void fetch()
        {
            // Without UcLevelAfloat the grid keeps no data source and labCount is left unchanged.
            if (UcLevelAfloat == null) return;
            #region select viewles only bore on check mark
            List<ViewMandehLevelfloat> lsvm = new List<ViewMandehLevelfloat>();
            // Row numbers start at 1 and give each kept account a distinct R_number, which the
            // selection methods add and subtract.
            int rindex = 1;
            foreach (viewhesab whesab in this.ListViewhesab)
            {
                if (whesab.selected)
                {
                    if (whesab.ingshenase == null)
                    {
                        // First throws if no AmHesab has that id; the looked-up value is cached on
                        // the caller's entry, so later runs skip the query.
                        whesab.ingshenase = new Agent(1, null).GetQuery<AmHesab>().Where(i => i.id == whesab.idhesab).First().ingShenase;
                    }
                    // The dates are compared as strings, so the range works only when AzTarikh,
                    // TaTarikh and the stored dates share one fixed-width format. The Sum call
                    // collapses every matching row into one ViewMandehLevelfloat holding the
                    // totals of t_size and s_size. The level ids are the first entries of
                    // UcLevelAfloat's lists, so every summed row carries the same three ids.
                    ViewMandehLevelfloat vmf = new ViewMandehLevelfloat().GetQuery().Where(i => i.code == whesab.code && i.EnumYear == CurrentSetrr.DateType &&
                        i.startdoreh.CompareTo(AzTarikh) >= 0 && i.pdoreh.CompareTo(TaTarikh) <= 0 && i.nsanad >= AzSanad && i.nsanad <= TaSanad).
                        Sum(s => new { t_size = s.t_size, s_size = s.s_size }, (k, w) => new ViewMandehLevelfloat()
                        {
                            y_nameHesab=whesab.Onvan,
                            afloat_Level1=(int)UcLevelAfloat.ListIDLevel1.FirstOrDefault(),
                            afloat_Level2=(int)UcLevelAfloat.ListIDLevel2.FirstOrDefault(),
                            afloat_Level3=(int)UcLevelAfloat.ListIDLevel3.FirstOrDefault(),
                            t_size = k.t_size,
                            s_size = k.s_size,
                            R_number=rindex
                        });
                    vmf.y_nameHesab = whesab.Onvan;
                    if (withCodeHesab)
                    {
                       vmf.CodeHesabConcat = whesab.Code.ToString();
                    }
                    // vmf keeps the sums (t_size the credit, s_size the debit), which the "جمع"
                    // columns show; fi nets them: the larger side keeps the difference and the
                    // other becomes clNull(). Example: t=500, s=200 gives t=300, s=clNull().
                    FiiliMandehInfo fi = new FiiliMandehInfo() { t_size = vmf.t_size, s_size = vmf.s_size };
                    AmHesabdariUtilities.CalcMandehFromFiiliMandeh(ESetrr, fi);
                    // Bed keeps only rows whose t side is left and Bes only rows whose s side is
                    // left. Skipped rows use no row number.
                    if (EMandehLevelfloat == EnMandehLevelfloat.Bed && fi.t_size == new clDB().clNull()) continue;
                    if (EMandehLevelfloat == EnMandehLevelfloat.Bes && fi.s_size == new clDB().clNull()) continue;
                    lsvm.Add(vmf);
                    rindex += 1;
                }
            }
            #endregion
            // Reads the level entries for the current setting's DateType; the three level lists
            // below differ only in the floatLevel they match.
            var qAz = new Agent(CurrentSetrr.DateType).GetQuery<AmHesaf2>();
            // haveChild == false keeps only leaf entries of the level numbered Tafloat_l1.
            Amin8BindingList<AmHesaf2> lsAmLevel1 = new Amin8BindingList<AmHesaf2>(qAz.Where(i => i.IsLevelAfloat &&
                i.floatLevel == Tafloat_l1 && i.haveChild == false).Cast<AmHesaf2>().ToList());


            Amin8BindingList<AmHesaf2> lsAmLevel2 = new Amin8BindingList<AmHesaf2>(qAz.Where(i => i.IsLevelAfloat &&
                i.floatLevel == Tafloat_l2 && i.haveChild == false).Cast<AmHesaf2>().ToList());

            Amin8BindingList<AmHesaf2> lsAmLevel3 = new Amin8BindingList<AmHesaf2>(qAz.Where(i => i.IsLevelAfloat &&
                i.floatLevel == Tafloat_l3 && i.haveChild == false).Cast<AmHesaf2>().ToList());

            // When a searchLevel1ToCol flag is false the keys are -1 and -2, which never match, so
            // every level-1 row gets no level-2 or level-3 partner. When it is true, a partner is
            // the entry whose id equals the level-1 id. Each level-1 row appears once per matching
            // partner, or once with no partner.
            var qLevel = from l1 in lsAmLevel1
                         join l2 in lsAmLevel2 on searchLevel1ToCol2 ? l1.id : -1 equals searchLevel1ToCol2 ? l2.id : -2 into l2_join
                         from l2_j in l2_join.DefaultIfEmpty()
                         join l3 in lsAmLevel3 on (searchLevel1ToCol3 ? l1.id : -1) equals (searchLevel1ToCol3 ? l3.id : -2) into l3_join
                         from l3_j in l3_join.DefaultIfEmpty()
                         
                         select new
                         {
                             // A missing level-2 or level-3 partner becomes id -1 and an empty
                             // name, so later reads need no null checks.
                             idLeve1=l1.id,
                             nameLevel1=l1.name,
                             nametypeLevel1=AmLevelafloat.GetName(Tafloat_l1),
                             CodeLevel1=l1.codeinLevelAfloat,
                             idleve2 = l2_j == null ? -1 : l2_j.id,
                             NameLeve2 = l2_j == null ? "" : l2_j.name,
                             nametypeLevel2=AmLevelafloat.GetName(Tafloat_l2),
                             idleve3 = l3_j == null ? -1 : l3_j.id,
                             NameLeve3 = l3_j == null ? "" : l3_j.name,
                             nametypeLevel3=AmLevelafloat.GetName(Tafloat_l3),
                             Mobile1_Level1=l1.mobileNo.c_cstr(),
                             Mobile2_Level1 = l1.mobileNo2.c_cstr(),
                             tel_no_Level1 = l1.telNo.c_cstr(),
                             fax_Level1 = l1.fax.c_cstr(),
                             mem_Level1 = l1.mem.c_cstr(),
                         };

            // Each summed row is left-joined to qLevel three times. Level 1 matches on
            // afloat_Level1. Level 2 matches the row's level-1 id against idleve2 when
            // searchLevel2ToCol2 is set, otherwise its afloat_Level2 against idLeve1; level 3
            // works the same way. A row repeats once per match and appears once with empty level
            // fields when nothing matches.
            var qR = from l in lsvm
                     join lv1 in qLevel on l.afloat_Level1 equals lv1.idLeve1 into lv1_join
                     from lv1_j in lv1_join.DefaultIfEmpty()
                     join lv2 in qLevel on searchLevel2ToCol2 ? l.afloat_Level1 : l.afloat_Level2 equals searchLevel2ToCol2 ? lv2.idleve2 : lv2.idLeve1 into lv2_join
                     from lv2_j in lv2_join.DefaultIfEmpty()
                     join lv3 in qLevel on searchLevel3ToCol3 ? l.afloat_Level1 : l.afloat_Level3 equals searchLevel3ToCol3
                        ? lv3.idleve3 : lv3.idLeve1 into lv3_join
                     from lv3_j in lv3_join.DefaultIfEmpty()


                     select new ViewMandehLevelfloat()
                     {
                         // The code is blank unless withCodeHesab was requested, which keeps the
                         // Col_Code filter from failing on a null. Col_Code shows CodeHesabConcat:
                         // the grid matches names without case, so "Code" would show code.
                         Code = withCodeHesab ? l.CodeHesabConcat : "",
                         CodeHesabConcat = withCodeHesab ? l.CodeHesabConcat : "",
                         Tash = l.y_nameHesab,
                         afloat_Level1 = Tafloat_l1,
                         SumBed = l.t_size,
                         SumBes = l.s_size,
                         MandehBed =( l.t_size- l.s_size) >=0?l.t_size- l.s_size:new clDB() .clNull(),
                         MandehBes =(l.s_size - l.t_size) >=0? l.s_size - l.t_size:new clDB().clNull(),
                         R_number = l.R_number,
                         
                         id_Level1=lv1_j==null?-1:lv1_j.idLeve1,
                         Concat_Level1 = lv1_j == null ? "" : lv1_j.CodeLevel1,
                         Name_Level1=lv1_j==null?"":lv1_j.nameLevel1,
                         nameTypeLevel1=lv1_j==null?"":lv1_j.nametypeLevel1,
                         ColPro__Mobile1_Level1 = lv1_j == null ? "" : lv1_j.Mobile1_Level1,
                         ColPro__Mobile2_Level1 = lv1_j == null ? "" : lv1_j.Mobile2_Level1,
                         ColPro__tel_no_Level1 = lv1_j == null ? "" : lv1_j.tel_no_Level1,
                         ColPro__fax_Level1 = lv1_j == null ? "" : lv1_j.fax_Level1,
                         ColPro__mem_Level1 = lv1_j == null ? "" : lv1_j.mem_Level1,

                         id_Level2=lv2_j==null?-1:lv2_j.idleve2,
                         Name_Level2=lv2_j==null?"":lv2_j.NameLeve2,
                         nameTypeLevel2=lv2_j==null?"":lv2_j.nametypeLevel2,


                         id_Level3=lv3_j==null?-1:lv3_j.idleve3,
                         Name_Level3 = lv3_j == null ? "" : lv3_j.NameLeve3,
                         nameTypeLevel3 = lv3_j == null ? "" : lv3_j.nametypeLevel3,
                     };
            // labCount counts the joined rows, so an account repeated by several level matches is
            // counted each time.
            this.ListViewTarazLevelAfloat = new Amin8BindingList<ViewMandehLevelfloat>(qR.ToList());
            dataGridView1.DataSource = this.ListViewTarazLevelAfloat;
            labCount.Text = this.ListViewTarazLevelAfloat.Count.ToString();
        }

        #endregion

        #region filterMethod
        /// <summary>
        /// Builds a predicate that tests the column's property with a substring Contains. Ids are
        /// turned into text first: filter "1" matches ids 1, 10, 21 and the -1 of a missing level.
        /// Any column not listed, such as the sum and balance columns, yields false, so such a
        /// filter hides every row.
        /// </summary>
        public Expression<Func<ViewMandehLevelfloat, bool>> filterMethod(String propertyName, String filterString, FilterOperand filterOperand)
        {
            return VT =>
         propertyName == "Col_Code" ? VT.Code.Contains(filterString) :
         propertyName == "Col_onvan" ? VT.Tash.Contains(filterString) :


         propertyName == "Col_IDLevelAfloat_L1" ?  VT.id_Level1.ToString().Contains(filterString):
         propertyName == "Col_CodeConcat_l1" ?    VT.Concat_Level1.Contains(filterString) :
         propertyName == "Col_NameLevelAfloat_L1" ?    VT.Name_Level1.Contains(filterString) :
         propertyName == "Col_Mobile1_Level1" ? VT.ColPro__Mobile1_Level1.Contains(filterString) :
         propertyName == "Col_Mobile2_Level1" ? VT.ColPro__Mobile2_Level1.Contains(filterString) :
         propertyName == "Col_tel_no_Level1" ?VT.ColPro__tel_no_Level1.Contains(filterString) :
         propertyName == "Col_fax_Level1" ? VT.ColPro__fax_Level1.Contains(filterString) :
         propertyName == "Col_mem_Level1" ? VT.ColPro__mem_Level1.Contains(filterString) :


         propertyName == "Col_IDLevelAfloat_L2" ?  VT.id_Level2.ToString().Contains(filterString):
         propertyName == "Col_NameLevelAfloat_L2" ?  VT.Name_Level2.Contains(filterString):


         propertyName == "Col_IDLevelAfloat_L3" ?VT.id_Level3.ToString().Contains(filterString):
         propertyName == "Col_NameLevelAfloat_L3" ?VT.Name_Level3.Contains(filterString):
         false;
        }
        #endregion

        #region maid methodes
       

        private void SetGrid()
        {

            // Each column is also assigned to its ColPro__ field inside the list. DoHome, DoEnd
            // and the cell-change handler read ColPro__Code.index, so SetGrid must run before any
            // of them. Identifier columns get width 0, and the level columns are visible only when
            // the matching withLevel flag was passed.
            this._ColumnsPropertis = new List<ClsColumnProperties>() 
            {
                (ColPro__Code=new ClsColumnProperties( "Col_Code", 50, "CodeHesabConcat", "کد حساب", DataGridViewContentAlignment.MiddleRight, 0)),
                (ColPro__onvan=new ClsColumnProperties( "Col_onvan", 300, "Tash", "عنوان حساب", DataGridViewContentAlignment.MiddleLeft, 1).SetId(EnColumnId.ColNameHesab)),
                
                new ClsColumnProperties("Col_SumBed", 100, "SumBed", "جمع بستانکار", DataGridViewContentAlignment.MiddleLeft, 2){DefaultCellStyle_Format = "#,0"},
                new ClsColumnProperties("Col_SumBes", 100, "SumBes", "جمع بدهکار", DataGridViewContentAlignment.MiddleLeft, 3){DefaultCellStyle_Format = "#,0"},
                new ClsColumnProperties("Col_MandehBed", 100, "MandehBed", "بستانکار", DataGridViewContentAlignment.MiddleLeft, 4){DefaultCellStyle_Format = "#,0"},
                new ClsColumnProperties("Col_MandehBes", 100, "MandehBes", "بدهکار", DataGridViewContentAlignment.MiddleLeft, 5){DefaultCellStyle_Format = "#,0"},
                (ColPro__R_number= new ClsColumnProperties("Col_R_number",0, "R_number", "پنهان-ردیف", DataGridViewContentAlignment.MiddleRight, 6)),

               
                (ColPro__IDLevelAfloat_L1=new ClsColumnProperties("Col_IDLevelAfloat_L1", 0,"id_Level1", "پنهان-سطح1", DataGridViewContentAlignment.MiddleLeft, 7)),


                (ColPro__CodeConcat_l1=new ClsColumnProperties("Col_CodeConcat_l1", 100, "Concat_Level1", "کد سطح1", DataGridViewContentAlignment.MiddleRight, 8){Visible=withLevel1}),

                (ColPro__NameLevelAfloat_L1=new ClsColumnProperties("Col_NameLevelAfloat_L1", 200, "Name_Level1", "عنوان سطح1", DataGridViewContentAlignment.MiddleLeft, 9){Visible=withLevel1}),
                
                (ColPro__nameTypeLevelAfloat_L1=new ClsColumnProperties("Col_nameTypeLevelAfloat_L1", 100, "nameTypeLevel1", "نوع سطح1", DataGridViewContentAlignment.MiddleLeft, 10){Visible=withLevel1}.SetId(EnColumnId.NameTypeLevel1)),
                
                (ColPro__Mobile1_Level1=new ClsColumnProperties("Col_Mobile1_Level1", 100, "ColPro__Mobile1_Level1", "موبایل1", DataGridViewContentAlignment.MiddleRight, 11){Visible=withLevel1}),
                (ColPro__Mobile2_Level1=new ClsColumnProperties("Col_Mobile2_Level1", 100, "ColPro__Mobile2_Level1", "موبایل2", DataGridViewContentAlignment.MiddleRight, 12){Visible=withLevel1}),
                (ColPro__tel_no_Level1=new ClsColumnProperties("Col_tel_no_Level1", 100, "ColPro__tel_no_Level1", "تلفن", DataGridViewContentAlignment.MiddleRight, 13){Visible=withLevel1}),
                (ColPro__fax_Level1=new ClsColumnProperties("Col_fax_Level1", 100, "ColPro__fax_Level1", "نمبر", DataGridViewContentAlignment.MiddleRight, 14){Visible=withLevel1}),
                (ColPro__mem_Level1=new ClsColumnProperties("Col_mem_Level1", 150, "ColPro__mem_Level1", "یادداشت", DataGridViewContentAlignment.MiddleRight, 15){Visible=withLevel1}),


                (ColPro__IDLevelAfloat_L2=new ClsColumnProperties("Col_IDLevelAfloat_L2", 0, "id_Level2", "پنهان-سطح2", DataGridViewContentAlignment.MiddleLeft, 16)),
                (ColPro__NameLevelAfloat_L2=new ClsColumnProperties("Col_NameLevelAfloat_L2", 200, "Name_Level2", "عنوان سطح2", DataGridViewContentAlignment.MiddleLeft, 19){Visible=withLevel2}),
                (ColPro__nameTypeLevelAfloat_L2=new ClsColumnProperties("Col_nameTypeLevelAfloat_L2", 100, "nameTypeLevel2", "نوع سطح2", DataGridViewContentAlignment.MiddleLeft, 20){Visible=withLevel2}.SetId(EnColumnId.NameTypeLevel2)),


                (ColPro__IDLevelAfloat_L3=new ClsColumnProperties("Col_IDLevelAfloat_L3", 0, "id_Level3", "پنهان-سطح3", DataGridViewContentAlignment.MiddleLeft, 21)),
                (ColPro__NameLevelAfloat_L3=new ClsColumnProperties("Col_NameLevelAfloat_L3", 200, "Name_Level3", "عنوان سطح3", DataGridViewContentAlignment.MiddleLeft, 24){Visible=withLevel3}),
                (ColPro__nameTypeLevelAfloat_L3=new ClsColumnProperties("Col_nameTypeLevelAfloat_L3", 100, "nameTypeLevel3", "نوع سطح3", DataGridViewContentAlignment.MiddleLeft, 25){Visible=withLevel3}.SetId(EnColumnId.NameTypeLevel3)),
            };
            // The grid and the summary indexes are set before the base call that applies these
            // column settings.
            _dataGridView = dataGridView1;
            // Summaries cover the two sum columns and the two balance columns, positions 2 to 5.
            ListSummaryIndex = new List<long>() { 2, 3, 4, 5 };
            base.SetGridColumnsPropertis();
        }
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Summaries and the row count are refreshed only when a filter is applied or cleared
            // and when the grid is first filled.
            if (CallAs == EnGridSummaryCall.ApplyFilter || CallAs == EnGridSummaryCall.ClearFilter || CallAs == EnGridSummaryCall.InitialGride)
            {
                setSummarytToCoulmns();
                this.labCount.Text = this.dataGridView1.Rows.Count.ToString();
            }
        }
        #endregion

        #region Print
        private void DoPrint(Boolean Preview)
        {
        }
        #endregion
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        private void DoExit()
        {
            // Column widths and order are saved before closing.
            SaveGirdColumnsWidth(EnSaveGrid.GirdColumnsWidth, EnSaveGrid.GirdColumnsOrders);
            this.Close();
        }
        private void DoEnd()
        {
            // First moves to the code column, so its column index is the one reused below. When
            // there are no rows, only that first move happens, since the count is checked before
            // indexing.
            dataGridView1.CurrentCell = dataGridView1.get_CurrentCellInColumn(ColPro__Code.index);
            if (dataGridView1.RowCount > 0) dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.CurrentCell.ColumnIndex];
        }
        private void DoHome()
        {
            dataGridView1.CurrentCell = dataGridView1.get_CurrentCellInColumn(ColPro__Code.index);
            // Same as DoEnd but jumps to the first row.
            if (dataGridView1.RowCount > 0) dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[dataGridView1.CurrentCell.ColumnIndex];
        }
        private void DoSort()
        {
            dataGridView1.SortAndFilter(ESetrr, this.CurrentUsers);
        }
        private void DoSearch()
        {
            dataGridView1.SetFilter(ESetrr);
        }
        private void DoSelectRow()
        {
            // Returns when there is no current row or it is not bound to a ViewMandehLevelfloat.
            ViewMandehLevelfloat vl = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as ViewMandehLevelfloat;
            if (vl == null) return;

            object selectedTag = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Tag;

            // A null Tag marks an unselected row. Selecting it adds 1 to COUNT and its R_number to
            // selectedRec; for example, selecting rows 2 and 5 gives COUNT 2 and selectedRec 7.
            if (selectedTag == null)
            {
                COUNT += 1;
                selectedRec += vl.R_number;
                dataGridView1.AddSelected(COUNT, selectedRec.c_cstr());
            }
            else
            {
                // Deselecting subtracts the value stored in the row's Tag and re-adds the
                // selection marker only if rows remain selected.
                selectedRec -= Convert.ToInt64(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Tag.DValue(EnValue.varghai));
                dataGridView1.UnSelected();
                COUNT -= 1;
                if (COUNT > 0)
                {
                    dataGridView1.AddSelected(COUNT, selectedRec.c_cstr());
                }
            }

            DoNext(dataGridView1);
        }
        private void DoSelectAll()
        {
            if (dataGridView1.Rows.Count == 0) return;

            List<ViewMandehLevelfloat> l = new List<ViewMandehLevelfloat>();
            foreach (ViewMandehLevelfloat w in ListViewTarazLevelAfloat)
            {
                // Skips rows whose R_number already appears as a tag value in the current column
                // of any grid row.
                if (dataGridView1.Rows.Cast<DataGridViewRow>().Where(i => i.Cells[dataGridView1.CurrentCell.ColumnIndex].tagValue().Value == w.R_number).Count() > 0) continue;
                l.Add(w);
            }
            // When every row is already tagged, nothing changes.
            if (l.Count <= 0) return;
            dataGridView1.UnSelected();
            List<long> lstSelectedRecIndexes = new List<long>();
            // COUNT grows by the number of newly added rows, and each added row's R_number is
            // added to selectedRec.
            COUNT += l.Count;

            foreach (ViewMandehLevelfloat ViewMandehLevelfloat in l)
            {
                selectedRec += ViewMandehLevelfloat.R_number;
                lstSelectedRecIndexes.Add(ViewMandehLevelfloat.R_number);
            }
            dataGridView1.AddSelected(COUNT, selectedRec.c_cstr());
            dataGridView1.AddSelected(2, true);
        }
        private void DoReverseSelect()
        {
            if (dataGridView1.Rows.Count == 0) return;

            dataGridView1.UnSelected();
            List<long> lstSelectedRecIndexes = new List<long>();

            // COUNT is set to the total number of rows in the list. Only rows not found tagged
            // after UnSelected add their R_number to selectedRec.
            COUNT = 0;
            List<ViewMandehLevelfloat> l = ListViewTarazLevelAfloat.ToList();
            COUNT += l.Count;

            foreach (ViewMandehLevelfloat ViewMandehLevelfloat in l)
            {
                if (dataGridView1.Rows.Cast<DataGridViewRow>().Where(i => i.Cells[this.dataGridView1.CurrentCell.ColumnIndex].tagValue().Value == ViewMandehLevelfloat.R_number).Count() > 0) continue;

                selectedRec += ViewMandehLevelfloat.R_number;
                lstSelectedRecIndexes.Add(ViewMandehLevelfloat.R_number);
            }

            dataGridView1.AddSelected(COUNT, selectedRec.c_cstr());
        }
        private void DoBeriz()
        {
            // Saves the column layout before handing the grid to ColumnToBeriz.
            SaveGirdColumnsWidth(EnSaveGrid.GirdColumnsWidth, EnSaveGrid.GirdColumnsOrders);
            dataGridView1.ColumnToBeriz(ESetrr);
        }

        private void DefineKey()
        {
            // Registers eleven keys with the Control modifier in the base form's ActiveKeyDefines
            // list.
            ActiveKeyDefines.Add(new KeyValuePair<ActiveKey, List<Keys>>(ActiveKey.Control, new List<Keys>() { Keys.Q, Keys.S, Keys.A, Keys.Home, Keys.End, Keys.H, Keys.F, Keys.R, Keys.W, Keys.X, Keys.P }));
        }
    }
}
