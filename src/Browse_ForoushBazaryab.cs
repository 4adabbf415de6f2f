/*
 * Shows a read-only sales report grid, broken down by visitor, route and item, for filter values
 * passed to the constructor. The constructor stores the filters, writes them into the caption
 * labels of the header table and builds one column descriptor per report field. Load then
 * registers those columns on the grid, and Shown runs the query, so the columns exist before any
 * data arrives. The query calls a procedure wrapper with every stored filter and keeps rows whose
 * IDForoush is above zero. Printing hands the grid and the label texts to a print helper, and the
 * bubble bar and two registered keys route to exit and print.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Linq;
using System.Collections;
using System.Data.Linq;
using System.Reflection;
using DataBaseControlers;
using Utilities;
using UserControls;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public partial class Browse_ForoushBazaryab : Amin8Form
    {
        /// <summary>
        /// Row template for the report view. setGrid creates it, and fetch passes both it and its
        /// IDForoush member to the query builder, so fetch depends on setGrid having run first.
        /// </summary>
        clsViewForoushBazaryab VForoushBazaryab;
        /// <summary>
        /// DoPrint clears this before each print. Nothing else in this file reads it.
        /// </summary>
        string strBarg;
        string title;
        /// <summary>
        /// These descriptors are built in the constructor and handed to the grid by setGrid in the
        /// order listed there.
        /// </summary>
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColCodeVisitor;
        private ClsColumnProperties ColNameVisitor;
        private ClsColumnProperties ColCodeStreet;
        private ClsColumnProperties ColNameStreet;
        private ClsColumnProperties ColCodeKala;
        private ClsColumnProperties ColNameKala;
        private ClsColumnProperties ColVahed;
        private ClsColumnProperties ColTedadInBaste;
        private ClsColumnProperties ColBasteForoush;
        private ClsColumnProperties ColTedadForoush;
        private ClsColumnProperties ColMablagForoush;
        private ClsColumnProperties ColTakhfifRadifi;
        private ClsColumnProperties ColJavayez;
        private ClsColumnProperties ColTakhfifHF;
        private ClsColumnProperties ColKhales;

        #region Constructor
        public Browse_ForoushBazaryab(Utilities.EnSetrr pESetrr, user pCurrentUsers
                               , string azTarikh
                               , string taTarikh
                               , int codeGorouhKala
                               , string nameGorouhKala
                               , int codeAnbar
                               , string nameAnbar
                               , decimal codeHesab
                               , string nameHesab
                               , string titleExpLevelAfloat
                               , string expLevelAfloat
                               , List<long> ListIDLevel1
                               , List<long> ListIDLevel2
                               , List<long> ListIDLevel3)
        {
            // ESetrr must be assigned before Initialize, which receives it on the next step.
            ESetrr = pESetrr;
            currentUser = pCurrentUsers;

            this.Initialize(ESetrr);

            // OrginalSize is a Point and is cast to a Size of 850 by 550, which matches the 850
            // width given to the bubble bar in the designer part.
            OrginalSize = new Point(850, 550);
            Size = (Size)OrginalSize;

            #region Setting Form
            // InitializeComponent has to run before DefineKey and before any label text is
            // written, because it creates the table, the lab labels and the bubble bar used below.
            InitializeComponent();

            FormBorderStyle = FormBorderStyle.None;
            FormID = (long)EnForm_Fetch.BrowseForoushBazaryab;
            IconCode = 11;

            DefineKey();

            this.StartPosition = FormStartPosition.Manual;
            // Centers the form in the primary working area. For example, a working area of 1920 by
            // 1040 at origin 0,0 gives Left (1920-850)/2 = 535 and Top (1040-550)/2 = 245.
            // StartPosition is set to Manual just above so that this Location is used.
            this.Location = new System.Drawing.Point(
                Screen.PrimaryScreen.WorkingArea.Left + ((Screen.PrimaryScreen.WorkingArea.Width - this.Size.Width) / 2),
                Screen.PrimaryScreen.WorkingArea.Top + ((Screen.PrimaryScreen.WorkingArea.Height - this.Size.Height) / 2));
            #endregion
            #region Getting Other Set
            // The filters are kept in fields because fetch and DoPrint read them later. DoPrint
            // also passes all of them to a fresh instance of this form.
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.codeGorouhKala = codeGorouhKala;
            this.nameGorouhKala = nameGorouhKala;

            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;

            this.codeHesab = codeHesab;
            this.nameHesab = nameHesab;

            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.expLevelAfloat = expLevelAfloat;

            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;

            lab1.Text = this.azTarikh;
            lab2.Text = this.taTarikh;
            // A zero code means no item-group filter, so the label shows the fixed "all" caption
            // instead of a code. Otherwise the leading empty string forces string concatenation,
            // so code 12 with name "X" becomes "12 - X".
            if (this.codeGorouhKala == 0)
                lab3.Text = "همه";
            else
                lab3.Text = "" + this.codeGorouhKala + " - " + nameGorouhKala;

            // Same rule for the warehouse filter: zero shows the "all" caption, and any other code
            // is written as "code - name".
            if (this.codeAnbar == 0)
                lab4.Text = "همه";
            else
                lab4.Text = "" + this.codeAnbar + " - " + nameAnbar;

            // The account code is a decimal, so a nonzero value such as 1010 is written with the
            // default decimal formatting before " - " and the name.
            if (this.codeHesab == 0)
                lab5.Text = "همه";
            else
                lab5.Text = "" + this.codeHesab + " - " + nameHesab;

            // An empty title means no floating-level condition, so lab7 is cleared. The title must
            // not be null here, or reading Length throws.
            if (this.titleExpLevelAfloat.Length == 0)
            {
                lab6.Text = "همه";
                lab7.Text = "";
            }
            else
            {
                lab6.Text = this.titleExpLevelAfloat;
                lab7.Text = expLevelAfloat;
            }

            #endregion
            #region box Get Info
            // Spans are applied to the 8-column, 4-row header table. lab3 and la5 each cover three
            // rows, while lab6 and lab7 each cover four columns and two rows.
            amin8TableLayoutPanel1.SetRowSpan(lab3, 3);
            amin8TableLayoutPanel1.SetRowSpan(la5, 3);

            amin8TableLayoutPanel1.SetColumnSpan(lab6, 4);
            amin8TableLayoutPanel1.SetColumnSpan(lab7, 4);
            amin8TableLayoutPanel1.SetRowSpan(lab6, 2);
            amin8TableLayoutPanel1.SetRowSpan(lab7, 2);
            #endregion
            #region Initial Property
            // The code columns set convertToString. The quantity and amount columns use the
            // Numaric render format and share gold-on-gray styling with both grid lines. Only
            // TedadInBaste and TedadForoush set sumOnColumn.
            ColRadif = new ClsColumnProperties("ردیف", "ردیف", "Radif", 40, true, false);

            ColCodeVisitor = new ClsColumnProperties("کد ویزیتور", "کد ویزیتور", "CodeVisitor", 85, true, false);
            ColCodeVisitor.convertToString = true;
            // The same filterMethod delegate is attached to every code and text column. Its body
            // returns null for any input.
            ColCodeVisitor.filterMethod = filterMethod;


            ColNameVisitor = new ClsColumnProperties("نام ویزیتور", "نام ویزیتور", "NameVisitor", 85, true, false);
            ColNameVisitor.filterMethod = filterMethod;

            ColCodeStreet = new ClsColumnProperties("کدمسیر", "کد مسیر", "CodeStreet", 80, true, false);
            ColCodeStreet.convertToString = true;
            ColCodeStreet.filterMethod = filterMethod;


            ColNameStreet = new ClsColumnProperties("نام مسیر", "نام مسیر", "NameSref", 80, true, false);
            ColNameStreet.filterMethod = filterMethod;


            ColCodeKala = new ClsColumnProperties("کد کالا", "کد کالا", "CodeKala", 80, true, false);
            ColCodeKala.convertToString = true;
            ColCodeKala.filterMethod = filterMethod;


            ColNameKala = new ClsColumnProperties("نام کالا", "نام کالا", "NameKala", 100, true, false);
            ColNameKala.filterMethod = filterMethod;


            ColVahed = new ClsColumnProperties("واحد", "واحد", "Vahed", 45, true, false);
            ColVahed.filterMethod = filterMethod;


            ColTedadInBaste = new ClsColumnProperties("تعدادداخل باسکول", "تعدادداخل باسکول", "TedadInBaste", 90, true, false);
            ColTedadInBaste.ColRenderStringFormat = enStringFormat.Numaric;
            ColTedadInBaste.sumOnColumn = true;


            ColBasteForoush = new ClsColumnProperties("بسته فروش", "بسته فروش", "BasteForoush", 45, true, false);
            ColBasteForoush.ColTextColor = Color.Gold;
            ColBasteForoush.ColBackColor = Color.Gray;
            ColBasteForoush.ColGridLines = GridLines.Both;
            ColBasteForoush.ColRenderStringFormat = enStringFormat.Numaric;


            ColTedadForoush = new ClsColumnProperties("تعدادفروش", "تعدادفروش", "TedadForoush", 50, true, false);
            ColTedadForoush.ColTextColor = Color.Gold;
            ColTedadForoush.ColBackColor = Color.Gray;
            ColTedadForoush.ColGridLines = GridLines.Both;
            ColTedadForoush.ColRenderStringFormat = enStringFormat.Numaric;
            ColTedadForoush.sumOnColumn = true;


            ColMablagForoush = new ClsColumnProperties("مبلغ فروش", "مبلغ فروش", "MablagForoush", 70, true, false);
            ColMablagForoush.ColTextColor = Color.Gold;
            ColMablagForoush.ColBackColor = Color.Gray;
            ColMablagForoush.ColGridLines = GridLines.Both;
            ColMablagForoush.ColRenderStringFormat = enStringFormat.Numaric;



            ColTakhfifRadifi = new ClsColumnProperties("تخفیف ", "تخفیف فاکتور روی ردیف", "TakhfifRadifi", 50, true, false);
            ColTakhfifRadifi.ColTextColor = Color.Gold;
            ColTakhfifRadifi.ColBackColor = Color.Gray;
            ColTakhfifRadifi.ColGridLines = GridLines.Both;
            ColTakhfifRadifi.ColRenderStringFormat = enStringFormat.Numaric;


            ColJavayez = new ClsColumnProperties("جوایز", "جوایز", "Javayez", 45, true, false);
            ColJavayez.ColTextColor = Color.Gold;
            ColJavayez.ColBackColor = Color.Gray;
            ColJavayez.ColGridLines = GridLines.Both;
            ColJavayez.ColRenderStringFormat = enStringFormat.Numaric;


            ColTakhfifHF = new ClsColumnProperties("تخفیف هنگام فروش", "تخفیف هنگام فروش", "TakhfifHF", 50, true, false);
            ColTakhfifHF.ColTextColor = Color.Gold;
            ColTakhfifHF.ColBackColor = Color.Gray;
            ColTakhfifHF.ColGridLines = GridLines.Both;
            ColTakhfifHF.ColRenderStringFormat = enStringFormat.Numaric;


            ColKhales = new ClsColumnProperties("خالص", "خالص", "Khales", 60, true, false);
            ColKhales.ColTextColor = Color.Gold;
            ColKhales.ColBackColor = Color.Gray;
            ColKhales.ColGridLines = GridLines.Both;
            ColKhales.ColRenderStringFormat = enStringFormat.Numaric;


            #endregion
        }
        #endregion

        #region Events
        /// <summary>
        /// Load builds the columns, and the later Shown event fetches the data, which keeps the
        /// required order of setGrid before fetch.
        /// </summary>
        private void Browse_ForoushBazaryab_Load(object sender, EventArgs e)
        {
            setGrid();
        }

        private void Browse_ForoushBazaryab_Shown(object sender, EventArgs e)
        {
            fetch();
        }

        public void setGrid()
        {
            // A new row template is created on every call. The OnListChanged subscription is also
            // added again each time setGrid runs.
            VForoushBazaryab = new clsViewForoushBazaryab();
            ClsColumnProperties[] colNecessary = {
            ColRadif,
            ColCodeVisitor,
            ColNameVisitor,              
            ColCodeStreet,
            ColNameStreet,              
            ColCodeKala,
            ColNameKala,
            ColVahed,
            ColTedadInBaste,
            ColBasteForoush,
            ColTedadForoush,
            ColMablagForoush,
            ColTakhfifRadifi,
            ColJavayez,
            ColTakhfifHF,
            ColKhales,
            };

            dgvForoushBazaryab.OnListChanged += new ListChanged(dgvForoushBazaryab_OnListChanged);
            dgvForoushBazaryab.AddColumns(colNecessary);
            dgvForoushBazaryab.ShowPopupMenu = false;
        }

        private void fetch()
        {
            // The where list is closed while the conditions for this query are added, then
            // reopened before the result is assigned to the grid.
            dgvForoushBazaryab.ClsProperty.closeWherList();

            // The first condition is the procedure result built from all stored filters. The three
            // level ID lists are passed as they were received by the constructor.
            dgvForoushBazaryab.IndexView1.AddNandAnd(true, VForoushBazaryab, clsConPhrmStatic.View_ForoushBazaryab_UglyUpdate_Procedure(azTarikh
                               , taTarikh
                               , codeGorouhKala
                               , codeAnbar
                               , codeHesab
                               , expLevelAfloat
                               , ListIDLevel1
                               , ListIDLevel2
                               , ListIDLevel3));

            // This adds a further condition on the template's IDForoush member, comparing it with
            // decimal zero using Greater, so rows with an ID of zero or less are dropped.
            dgvForoushBazaryab.IndexView1.AddNandAnd(true, VForoushBazaryab.IDForoush, "IDForoush", new decimal(0), clsCompare.Greater);

            object dataSource;

            // Runs the assembled query against the row template. The untyped result is cast to
            // IEnumerable when it becomes the grid's main data source.
            dataSource = dgvForoushBazaryab.IndexView1.ExecuteSelect(VForoushBazaryab);

            dgvForoushBazaryab.ClsProperty.openWherList();
            dgvForoushBazaryab.MainDatasource = (System.Collections.IEnumerable)dataSource;

        }

        private void dgvForoushBazaryab_OnListChanged(EnGridSummaryCall CallAs)
        {
            switch (CallAs)
            {
                case EnGridSummaryCall.AfterGridFetch:
                    break;
                case EnGridSummaryCall.InFilterMethod:
                    break;
                case EnGridSummaryCall.ListChanged:
                    break;
            }
        }
        #endregion

        #region Function & Procedure
        /// <summary>
        /// Its signature matches the filter delegate expected by the column descriptors: property
        /// name, filter text and operand, returning a predicate over report rows.
        /// </summary>
        public Expression<Func<clsViewForoushBazaryab, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return null;
        }
        #endregion

        #region Doing
        public void DoPrint(bool Preview)
        {
            // When the grid has no rows, whether the source is null or empty, nothing is printed.
            // Instead, the 15-parameter constructor is looked up by reflection, and the parent
            // form's GetNewForm receives it together with the same filter arguments. The type
            // array must match the constructor's parameter order exactly, or GetConstructor
            // returns null.
            if (dgvForoushBazaryab.MainDatasource == null || dgvForoushBazaryab.MainDatasource.Count < 1)
            {
                Type type = this.GetType();
                ConstructorInfo constructorInfo = type.GetConstructor(new Type[] { typeof(Utilities.EnSetrr), typeof(user), typeof(string), typeof(string), typeof(int), typeof(string), typeof(int), typeof(string), typeof(decimal), typeof(string), typeof(string), typeof(string), typeof(List<long>), typeof(List<long>), typeof(List<long>) });

                object[] param;
                // The argument order mirrors the type array above, one entry per constructor
                // parameter.
                param = new object[]{ESetrr, currentUser, azTarikh, taTarikh,
                                 codeGorouhKala, nameGorouhKala,
                                 codeAnbar,nameAnbar,
                                 codeHesab,nameHesab,
                                 titleExpLevelAfloat,expLevelAfloat,
                                 ListIDLevel1,ListIDLevel2,ListIDLevel3};
                this.ParentForm.GetNewForm(this.ESetrr, this.currentUser, constructorInfo, param, this);
                return;
            }
            this.strBarg = "";

            // Preview selects between the two print paths, which differ only in the first boolean
            // passed to the print helper.
            if ((Preview == true))
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        private void DoPrintWithPreview()
        {
            // Passes the grid, the first Hesab_Setting entry and the seven caption label texts, so
            // the printed header repeats the filters shown on screen. This assumes Hesab_Setting
            // has at least one entry.
            clsPrint.PrintForoushBazaryab(dgvForoushBazaryab, Main.Hesab_Setting[0]
                                                  , lab1.Text
                                                  , lab2.Text
                                                  , lab3.Text
                                                  , lab4.Text
                                                  , lab5.Text
                                                  , lab6.Text
                                                  , lab7.Text
                                                  , true
                                                  , false);
        }

        private void DoPrintWithOutPreview()
        {
            clsPrint.PrintForoushBazaryab(dgvForoushBazaryab, Main.Hesab_Setting[0]
                                                  , lab1.Text
                                                  , lab2.Text
                                                  , lab3.Text
                                                  , lab4.Text
                                                  , lab5.Text
                                                  , lab6.Text
                                                  , lab7.Text
                                                  , false
                                                  , false);
        }

        private void DoExit()
        {
            // Closing is done by disposing the form. This runs the Dispose override in the
            // designer part, which releases the component container.
            this.Dispose();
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

        /// <summary>
        /// Registers Escape and Ctrl+P as key buttons whose Click goes to the same handler as the
        /// bubble bar buttons.
        /// </summary>
        private void DefineKey()
        {
            UserControls.UCKeyPrim z = new UserControls.UCKeyPrim();
            z.Click += amin8BubbleBar1_ButtonClick;
            z.KeyCode = Keys.Escape;
            AddButtonKey(z);

            UserControls.UCKeyPrim z2 = new UserControls.UCKeyPrim();
            z2.Click += amin8BubbleBar1_ButtonClick;
            z2.KeyCode = Keys.P;
            z2.Ctrl = true;
            AddButtonKey(z2);
        }
        #endregion

        #region Fukctional
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Dispatches on the sender's ButtonKeyCode, so the sender must be a UCButtonPrim or
            // the cast throws. Escape and Alt+F4 close the form, P prints directly, Shift+P prints
            // with preview, and any other code is ignored.
            switch (((UserControls.UCButtonPrim)sender).ButtonKeyCode)
            {
                case Keys.Escape:
                case Keys.Alt | Keys.F4:
                    DoExit();
                    break;
                case Keys.P:
                    DoPrint(false);
                    break;
                case Keys.P | Keys.Shift:
                    DoPrint(true);
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
