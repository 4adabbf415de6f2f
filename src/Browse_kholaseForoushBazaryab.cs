/*
 * Shows a per-visitor sales summary in a read-only grid, loaded from a stored procedure using a
 * date range, a store code and three lists of level IDs passed to the constructor. On Load the
 * binding list is created and bound, fetch fills it, setGrid builds the column definitions, and
 * only then is the footer handler subscribed, because that handler reads the column fields that
 * setGrid creates. Footer totals are recomputed from the whole list whenever the grid reports a
 * list change. The bubble bar routes button names to print, sort, first/last row and exit actions,
 * and printing runs a second procedure with the same arguments to feed a .rpt report file.
 * filterMethod builds a LINQ to SQL predicate for one named column at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Utilities;
using UserControls;
using System.Data.Linq.SqlClient;
using System.Linq.Expressions;
using LinqKit;

namespace Elsanex
{
    public class Browse_kholaseForoushBazaryab : Amin8Form
    {
        #region Variable Declaration

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvkholaseForoushBazaryab;
        private UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;    
        private BindingSource bndkholaseForoushBazaryab;

        /// <summary>
        /// The list that bndkholaseForoushBazaryab exposes to the grid; it is created in Load,
        /// refilled by fetch and summed by the footer handler, so it must exist before either of
        /// them runs.
        /// </summary>
        Amin8BindingList<clsViewkholaseForoushBazaryab> lstbndkholaseForoushBazaryab;

        #region ExtraParameter
        string azTarikh;
        string taTarikh;
        int codeAnbar;
        string nameAnbar;
        decimal codeHesab;
        string nameHesab;
        decimal codeHesabNaghd;
        string nameHesabNaghd;
        string titleExpLevelAfloat;
        string expLevelAfloat;
        /// <summary>
        /// Each level list is sent to both stored procedures as one comma-joined string; for
        /// example IDs 4, 9 and 15 become "4,9,15". fetch and DoPrintWithPreview call ToArray on
        /// them directly, so they must not be null.
        /// </summary>
        List<long> ListIDLevel1;
        List<long> ListIDLevel2;
        List<long> ListIDLevel3;
        #endregion
        #region initializeColumnProperty
        /// <summary>
        /// Column definitions pairing a row property name with its Persian header; they stay null
        /// until setGrid runs, and the footer handler writes FooterValue on them.
        /// </summary>
        ClsColumnProperties ColCodeVisitor;
        ClsColumnProperties ColNameVisitor;
        ClsColumnProperties ColTedadFactor;
        ClsColumnProperties ColSumTedad; 
        ClsColumnProperties ColSumBaste;
        ClsColumnProperties ColForoush;
        ClsColumnProperties ColBargForoush;
        ClsColumnProperties ColTakhfif;
        ClsColumnProperties ColBargTakhfif;
        ClsColumnProperties ColMaliyat;
        ClsColumnProperties ColBargMaliyat;
        ClsColumnProperties ColNaghd; 
        ClsColumnProperties ColChek;
        ClsColumnProperties ColNaghd2;
        ClsColumnProperties ColChek2;
        ClsColumnProperties ColPos;
        ClsColumnProperties ColMandehFactor;
      
        #endregion

        clsViewkholaseForoushBazaryab VkholaseForoushBazaryab;
        string title;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCLabel lab11;
        private UCLabel la11;
        private UCLabel la1;
        private UCLabel la2;
        private UCLabel la3;
        private UCLabel lab1;
        private UCLabel lab2;
        private UCLabel lab3;
        private UCLabel la4;
        private UCLabel la5;
        private UCLabel la6;
        private UCLabel la7;
        private UCLabel la8;
        private UCLabel la9;
        private UCLabel la10;
        private UCLabel lab4;
        private UCLabel lab5;
        private UCLabel lab6;
        private UCLabel lab7;
        private UCLabel lab8;
        private UCLabel lab9;
        private UCLabel lab10;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Copied into the report specification's Preview flag; nothing in this class changes it
        /// from true.
        /// </summary>
        bool showReportInPreview = true;
        #endregion

        #region Constructor

        /// <summary>
        /// The report parameters are stored before InitializeComponent so that Load, which the
        /// designer wires to this form, finds them set; the date strings are only converted with
        /// ToDate when a procedure is called.
        /// </summary>
        public Browse_kholaseForoushBazaryab(EnSetrr pESetrr, user pCurrentUsers, string azTarikh, string taTarikh, int codeAnbar,
            string nameAnbar, decimal codeHesab, string nameHesab, decimal codeHesabNaghd, string nameHesabNaghd, string titleExpLevelAfloat, string expLevelAfloat, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3
            )
            : base(pESetrr, pCurrentUsers)
        {
            //============fetch extra parameter
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.codeHesab = codeHesab;
            this.nameHesab = nameHesab;
            this.codeHesabNaghd = codeHesabNaghd;
            this.nameHesabNaghd = nameHesabNaghd;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.expLevelAfloat = expLevelAfloat;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
            InitializeComponent();
            DefineKey();

        }
        /// <summary>
        /// Order matters here: the binding list must be bound before fetch fills it, setGrid must
        /// follow fetch because it calls the footer handler on the loaded rows, and the
        /// OnListChanged subscription comes last so no list change reaches the handler while the
        /// column fields are still null.
        /// </summary>
        private void Browse_kholaseForoushBazaryab_Load(object sender, EventArgs e)
        {
            
            lstbndkholaseForoushBazaryab = new Amin8BindingList<clsViewkholaseForoushBazaryab>();
            bndkholaseForoushBazaryab.DataSource = lstbndkholaseForoushBazaryab;
            fetch();
            setGrid();
            dgvkholaseForoushBazaryab.OnListChanged += dgvkholaseForoushBazaryab_OnListChanged;
        }
       
        /// <summary>
        /// Images[0] always exists here because InitializeComponent adds one blank 16 by 16 bitmap
        /// to imageList1.
        /// </summary>
        private void Browse_kholaseForoushBazaryab_Shown(object sender, EventArgs e)
        {
            btnExit.Image = imageList1.Images[0];
        }
        /// <summary>
        /// Each ClsColumnProperties takes the row property name first and the header text second;
        /// the name must match a property of clsViewkholaseForoushBazaryab exactly, including the
        /// mixed-script Forooshناخالص. The last call fills the footers for the rows fetch has just
        /// loaded.
        /// </summary>
        public void setGrid()
        {
            ColCodeVisitor = new ClsColumnProperties("CodeVisitor", "کد بازاریاب");
            ColNameVisitor = new ClsColumnProperties("NameVisitor", "نام بازاریاب");
            ColTedadFactor = new ClsColumnProperties("TedadFactor", "تعداد فاکتور");
            ColSumTedad = new ClsColumnProperties("SumTedad", "جمع تعداد");
            ColSumBaste = new ClsColumnProperties("SumBaste", "جمع بسته");
            ColForoush = new ClsColumnProperties("Forooshناخالص", "فروش ناخالص");
            ColBargForoush = new ClsColumnProperties("BargForoush", "برگشت از فروش");
            ColTakhfif = new ClsColumnProperties("Takhfif", "تخفیف");
            ColBargTakhfif = new ClsColumnProperties("BargTakhfif", "تخفیف برگشتی");
            ColMaliyat = new ClsColumnProperties("Maliyat", "مالیات");
            ColBargMaliyat = new ClsColumnProperties("BargMaliyat", "مالیات برگشتی");
            ColNaghd = new ClsColumnProperties("Naghd", "نقد");
            ColChek = new ClsColumnProperties("Chek", "چک");
            ColNaghd2 = new ClsColumnProperties("Naghd2", "نقد ۲");
            ColChek2 = new ClsColumnProperties("Chek2", "چک ۲");
            ColPos = new ClsColumnProperties("Pos", "کارتخوان");
            dgvkholaseForoushBazaryab.NewColumnProperties(true, ColCodeVisitor, ColNameVisitor, ColTedadFactor, ColSumTedad, ColSumBaste, ColForoush, ColBargForoush,
                ColTakhfif, ColBargTakhfif, ColMaliyat, ColBargMaliyat, ColNaghd, ColChek, ColNaghd2, ColChek2, ColPos);
            dgvkholaseForoushBazaryab_OnListChanged(EnGridSummaryCall.GRIDVIEW);
        }
        /// <summary>
        /// Runs the summary procedure and copies each result row into a new
        /// clsViewkholaseForoushBazaryab, turning every null numeric column into 0 so the footer
        /// sums never meet a null; NameVisitor is copied as is and may stay null. Rows are
        /// collected in a temporary list first, and the bound list is then cleared and refilled
        /// between SuspendEvents and ResumeEvents.
        /// </summary>
        private void fetch()
        {
            // The date strings go through ToDate and each level list is joined with commas, so {2,
            // 5} becomes "2,5"; the loop below enumerates the result once.
            var iQueryTasviePurchaseTemp = db.sp_rpRFK_KholaseForoushBazaryab(azTarikh.ToDate(), taTarikh.ToDate(), codeAnbar, string.Join(",", ListIDLevel1.ToArray()), string.Join(",", ListIDLevel2.ToArray()), string.Join(",", ListIDLevel3.ToArray()));
            List<DataBaseControlers.clsViewkholaseForoushBazaryab> ilstTotalbnd = new List<DataBaseControlers.clsViewkholaseForoushBazaryab>();

            foreach (var item in iQueryTasviePurchaseTemp)
            {
                clsViewkholaseForoushBazaryab InformationRow = new clsViewkholaseForoushBazaryab();

                InformationRow.CodeVisitor = item.CodeVisitor ?? 0;
                InformationRow.NameVisitor = item.NameVisitor;
                InformationRow.TedadFactor = item.TedadFactor ?? 0;
                InformationRow.SumTedad = item.SumTedad ?? 0;
                InformationRow.SumBaste = item.SumBaste ?? 0;
                InformationRow.Forooshناخالص = item.Forooshناخالص ?? 0;
                InformationRow.BargForoush = item.BargForoush??0;
                InformationRow.Takhfif = item.Takhfif ?? 0 ;
                InformationRow.BargTakhfif = item.BargTakhfif??0;
                InformationRow.Maliyat = item.Maliyat ?? 0;
                InformationRow.BargMaliyat = item.BargMaliyat??0;
                InformationRow.Naghd = item.Naghd??0;
                InformationRow.Chek = item.Chek ?? 0;
                InformationRow.Naghd2 = item.Naghd2 ?? 0;
                InformationRow.Chek2 = item.Chek2 ?? 0;
                InformationRow.Pos = item.Pos ?? 0;
                

                ilstTotalbnd.Add(InformationRow);
            }

            // Because the list is cleared before the adds, a second fetch replaces the rows
            // instead of appending to them.
            lstbndkholaseForoushBazaryab.SuspendEvents();
            lstbndkholaseForoushBazaryab.Clear();

            foreach (var item in ilstTotalbnd)
            {
                lstbndkholaseForoushBazaryab.Add(item);
            }

            lstbndkholaseForoushBazaryab.ResumeEvents();

           

        }
        /// <summary>
        /// Recomputes each footer by summing one property over every row in the bound list; for
        /// example, rows with SumTedad 5 and 7 give 12, which RoundToString turns into the footer
        /// text. CallAs is not read, so the totals are the same whichever caller triggers the
        /// handler.
        /// </summary>
        private void dgvkholaseForoushBazaryab_OnListChanged(EnGridSummaryCall CallAs)
        {
            //============calculate footer

            ColSumTedad.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.SumTedad).RoundToString();
            ColSumBaste.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.SumBaste).RoundToString();
            ColForoush.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.Forooshناخالص).RoundToString();
            ColBargTakhfif.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.BargTakhfif).RoundToString();
            ColTakhfif.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.Takhfif).RoundToString();
            ColBargMaliyat.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.BargMaliyat).RoundToString();
            ColMaliyat.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.Maliyat).RoundToString();
            ColBargForoush.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.BargForoush).RoundToString();
            ColNaghd.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.Naghd).RoundToString();
            ColChek.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.Chek).RoundToString();
            ColPos.FooterValue = lstbndkholaseForoushBazaryab.Sum(z => z.Pos).RoundToString();
        }

        #endregion

        /// <summary>
        /// Builds an expression that filters rows by one column: the user's text is lower-cased,
        /// passed through ConvertPersianArabicNumbersTo("rr"), and matched with SQL LIKE '%text%'
        /// against the column's string form. Starting from PredicateBuilder.False means a
        /// propertyName that matches none of the blocks yields a predicate that rejects every row.
        /// SqlMethods.Like can only be translated by LINQ to SQL, so the expression must be applied
        /// to a database query; evaluated in memory it throws NotSupportedException.
        /// </summary>
        public Expression<Func<clsViewkholaseForoushBazaryab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {


            var predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>();


            #region CodeVisitor

            if (propertyName == "CodeVisitor")
            {
                // The incoming operand is replaced with Contains here, and every block below does
                // the same, so each column is searched by substring; for "12", CodeVisitor values
                // 12, 312 and 1205 all match.
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.CodeVisitor.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.CodeVisitor.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }
            #endregion
            #region NameVisitor

            // Names are compared with LIKE, so whether the match ignores case depends on the
            // database collation, not on the ToLower applied to the pattern.
            if (propertyName == "NameVisitor")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.NameVisitor.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.NameVisitor.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }

            #endregion
            #region TedadFactor

            if (propertyName == "TedadFactor")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.TedadFactor.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.TedadFactor.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }

            #endregion
            #region SumTedad

            if (propertyName == "SumTedad")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.SumTedad.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.SumTedad.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }

            #endregion
            #region SumBaste

            if (propertyName == "SumBaste")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.SumBaste.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.SumBaste.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }

            #endregion
            #region Foroush

            // The test uses the exact property name with its Persian suffix, not the Foroush
            // spelling of the column field or the region name.
            if (propertyName == "Forooshناخالص")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.Forooshناخالص.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.Forooshناخالص.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }

            #endregion
            #region BargForoush

            if (propertyName == "BargForoush")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.BargForoush.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.BargForoush.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }
            #endregion
            #region Takhfif

            if (propertyName == "Takhfif")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.Takhfif.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.Takhfif.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }
            #endregion
            #region BargTakhfif

            if (propertyName == "BargTakhfif")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.BargTakhfif.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.BargTakhfif.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }
            #endregion
            #region Maliyat

            if (propertyName == "Maliyat")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.Maliyat.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.Maliyat.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }
            #endregion
            #region BargMaliyat

            if (propertyName == "BargMaliyat")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.BargMaliyat.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.BargMaliyat.ToString().ToLower() == filterString.ToLower());
                        break;
                }

            }
            #endregion
            #region Naghd

            if (propertyName == "Naghd")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.Naghd.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.Naghd.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }
            #endregion
            #region Naghd2

            if (propertyName == "Naghd2")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.Naghd2.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.Naghd2.ToString().ToLower() == filterString.ToLower());
                        break;
                }



            }
            #endregion
            #region Chek
            if (propertyName == "Chek")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.Chek.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.Chek.ToString().ToLower() == filterString.ToLower());
                        break;
                }
            }
            #endregion

            #region Chek2
            if (propertyName == "Chek2")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.Chek2.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.Chek2.ToString().ToLower() == filterString.ToLower());
                        break;
                }
            }
            #endregion
            #region Pos

            
            if (propertyName == "Pos")
            {
                filterString = filterString.ToLower().ConvertPersianArabicNumbersTo("rr");
                filterOperand = FilterOperand.Contains;

                switch (filterOperand)
                {
                    case FilterOperand.Contains:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => SqlMethods.Like(p.Pos.ToString(), string.Format("%{0}%", filterString.ToLower())));
                        break;
                    case FilterOperand.Equal:
                        predicate = PredicateBuilder.False<clsViewkholaseForoushBazaryab>()
                            .Or(p => p.Pos.ToString().ToLower() == filterString.ToLower());
                        break;
                }
            }
            #endregion

            

            // Each block tests a different property name, so at most one block assigns predicate
            // for a given call.
            return predicate;
        }

        #region Excecute Methods

        /// <summary>
        /// The bubble bar passes true for its preview button and false for the plain print button.
        /// </summary>
        public void DoPrint(Boolean Preview)
        {
            if (Preview == true)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        /// <summary>
        /// The report file is loaded from ReportRFK\kholaseForoushBazaryab.rpt under the
        /// application path. CommitAllChanges runs first; then sp_rtRFK_KholaseForoushBazaryab, a
        /// different procedure from the grid's sp_rpRFK one, is called with the same six arguments
        /// and materialized with ToList so its Count can be checked. The rows go to ReportParam,
        /// whose selection formula is passed with the Title formula into the report specification.
        /// An empty result shows the "notreporttonshow" message instead, and any exception is
        /// passed to clsBugTracer.SaveBugTracer and not rethrown.
        /// </summary>
        private void DoPrintWithPreview()
        {
            try
            {
                string fullDirectory = Utility.GetApplicationPath() + "ReportRFK\\kholaseForoushBazaryab.rpt";
                Utility.CommitAllChanges(this);
                {
                   
                    var result = db.sp_rtRFK_KholaseForoushBazaryab(azTarikh.ToDate(), taTarikh.ToDate(), codeAnbar, string.Join(",", ListIDLevel1.ToArray()), string.Join(",", ListIDLevel2.ToArray()), string.Join(",", ListIDLevel3.ToArray())).ToList();
                    if (result.Count > 0)
                    {
                        Utilities.ReportParam rptParam = new Utilities.ReportParam();
                        rptParam.SetProperty(result);

                        Dictionary<string, string> formulas = new Dictionary<string, string>();

                        formulas.Add("Title", Utility.QuotesFormultation("????????? ??????? ??? ????????"));


                        Utilities.CrystalReportSpecification crs =
                            new Utilities.CrystalReportSpecification(
                                fullDirectory,
                                formulas,
                                rptParam.getSelectionFormula());
                        crs.Preview = showReportInPreview;
                        Utility.PrintReport(this, crs);
                    }
                    else
                    {
                        Utility.MsgError("notreporttonshow");
                        return;
                    }
                }
            }
            catch (Exception excep)
            {
                clsBugTracer.SaveBugTracer(excep);
            }
        }
        private void DoPrintWithOutPreview()
        {
        }
        /// <summary>
        /// Controls.Find searches child controls recursively, and [0] needs at least one match;
        /// InitializeComponent adds a hidden Button named btnExit, whose Click also calls DoExit.
        /// The button is enabled before the form closes.
        /// </summary>
        private void DoExit()
        {
            Control btnFlagForExit = this.Controls.Find("btnExit", true)[0];
            btnFlagForExit.Enabled = true;
            this.Close();
        }
        /// <summary>
        /// Moves the grid to its first row through Utility.HomeGridViewRow, which is given both the
        /// grid and its list; DoEnd below does the same for the last row.
        /// </summary>
        private void DoHome()
        {
            Utility.HomeGridViewRow(dgvkholaseForoushBazaryab, lstbndkholaseForoushBazaryab);
        }
        private void DoEnd()
        {
            Utility.EndGridViewRow(dgvkholaseForoushBazaryab, lstbndkholaseForoushBazaryab);
        }
        /// <summary>
        /// Assigning an empty string to BindingSource.Sort removes any sort, so rows return to the
        /// list's own order, which is the order fetch added them in.
        /// </summary>
        private void DoSort()
        {
            bndkholaseForoushBazaryab.Sort = "";
            this.Cursor = Cursors.WaitCursor;
            this.Cursor = Cursors.Default;
        }
        private void DoSearch()
        {
            
        }
        private void DoSelectRow()
        {
            dgvkholaseForoushBazaryab.SelectRow();
        }
        private void DoSelectAll()
        {
            dgvkholaseForoushBazaryab.SelectAll();
        }
        private void DoReverseSelect()
        {
            dgvkholaseForoushBazaryab.ReverseSelect();
        }
        #endregion

        private void DefineKey()
        {
        }

        /// <summary>
        /// The switch key is the bubble button's name: PrintHG previews, Print prints without
        /// preview, View clears the sort, Delete jumps to the last row and New to the first;
        /// unknown names are ignored.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            string buttonname = e.ButtonName;

            switch (buttonname)
            {
                case "bubButtonPrintHG":
                    DoPrint(true);
                    break;
                case "bubButtonPrint":
                    DoPrint(false);
                    break;
                case "bubButtonView":
                    DoSort();
                    break;
                case "bubButtonOption":
                    DoSearch();
                    break;
                case "bubButtonDelete":
                    DoEnd();
                    break;
                case "bubButtonNew":
                    DoHome();
                    break;
                case "bubButtonExit":
                    DoExit();
                    break;
            }

        }

        /// <summary>
        /// Disposes the designer container before the base form's cleanup; the BindingSource, the
        /// bubble bar tab and imageList1 were created with this.components, so they are disposed
        /// with it.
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
        /// In this layout the grid and the group panel share the same location and size, and an
        /// eleven-row, two-column label table is docked at the bottom. Each SetChildIndex(x, 0)
        /// moves x to the front, so the table, set last, ends frontmost and the grid sits in front
        /// of the group panel. The BindingSource's design-time DataSource is the row type until
        /// Load assigns the bound list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lab_search = new UserControls.UCLabel();
            this.dgvkholaseForoushBazaryab = new NewAmin8DataGridView();
            this.bndkholaseForoushBazaryab = new System.Windows.Forms.BindingSource(this.components);
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lab11 = new UserControls.UCLabel();
            this.la11 = new UserControls.UCLabel();
            this.la1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel();
            this.la6 = new UserControls.UCLabel();
            this.la7 = new UserControls.UCLabel();
            this.la8 = new UserControls.UCLabel();
            this.la9 = new UserControls.UCLabel();
            this.la10 = new UserControls.UCLabel();
            this.lab4 = new UserControls.UCLabel();
            this.lab5 = new UserControls.UCLabel();
            this.lab6 = new UserControls.UCLabel();
            this.lab7 = new UserControls.UCLabel();
            this.lab8 = new UserControls.UCLabel();
            this.lab9 = new UserControls.UCLabel();
            this.lab10 = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvkholaseForoushBazaryab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndkholaseForoushBazaryab)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_search
            // 
            this.lab_search.AllowAutoSize = false;
            this.lab_search.AutoEllipsis = true;
            this.lab_search.AutoLocalizable = false;
            this.lab_search.Enabled = false;
            this.lab_search.Location = new System.Drawing.Point(418, 29);
            this.lab_search.Name = "lab_search";
            this.lab_search.Size = new System.Drawing.Size(0, 18);
            this.lab_search.TabIndex = 1;
            this.lab_search.TabStop = false;
            // 
            // dgvkholaseForoushBazaryab
            // 
            this.dgvkholaseForoushBazaryab.AllowUserToAddRows = false;
            this.dgvkholaseForoushBazaryab.AllowUserToDeleteRows = false;
            this.dgvkholaseForoushBazaryab.AllowUserToOrderColumns = true;
            this.dgvkholaseForoushBazaryab.AllowUserToResizeRows = false;
            this.dgvkholaseForoushBazaryab.AutoGenerateColumns = false;
            this.dgvkholaseForoushBazaryab.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvkholaseForoushBazaryab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvkholaseForoushBazaryab.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvkholaseForoushBazaryab.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvkholaseForoushBazaryab.DataSource = this.bndkholaseForoushBazaryab;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvkholaseForoushBazaryab.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvkholaseForoushBazaryab.EnableHeadersVisualStyles = false;
            this.dgvkholaseForoushBazaryab.Font = new System.Drawing.Font("Tahoma", 10F);
            this.dgvkholaseForoushBazaryab.FullRowFocus = true;
            this.dgvkholaseForoushBazaryab.Location = new System.Drawing.Point(1, 49);
            this.dgvkholaseForoushBazaryab.Name = "dgvkholaseForoushBazaryab";
            this.dgvkholaseForoushBazaryab.ReadOnly = true;
            this.dgvkholaseForoushBazaryab.RowHeadersVisible = false;
            this.dgvkholaseForoushBazaryab.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvkholaseForoushBazaryab.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            this.dgvkholaseForoushBazaryab.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvkholaseForoushBazaryab.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvkholaseForoushBazaryab.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvkholaseForoushBazaryab.RowTemplate.Height = 24;
            this.dgvkholaseForoushBazaryab.RowTemplate.ReadOnly = true;
            this.dgvkholaseForoushBazaryab.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvkholaseForoushBazaryab.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvkholaseForoushBazaryab.Size = new System.Drawing.Size(1011, 359);
            this.dgvkholaseForoushBazaryab.TabIndex = 0;
            // 
            // bndkholaseForoushBazaryab
            // 
            this.bndkholaseForoushBazaryab.AllowNew = true;
            this.bndkholaseForoushBazaryab.DataSource = typeof(DataBaseControlers.clsViewkholaseForoushBazaryab);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.ButtonWidth = 43;
            this.amin8BubbleBar1.g_CommandName = null;
            this.amin8BubbleBar1.HidePrintPreview = true;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, -1);
            this.amin8BubbleBar1.Margin = new System.Windows.Forms.Padding(4);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.PermissionTag = null;
            this.amin8BubbleBar1.p_CommandName = "۱";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(1014, 46);
            this.amin8BubbleBar1.TabIndex = 2;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.ColoursList = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDarkDark,
        System.Drawing.SystemColors.InactiveCaption,
        System.Drawing.SystemColors.ControlLight}[0];
            this.newAmin8GroupPanel1.ControlList = null;
            this.newAmin8GroupPanel1.Location = new System.Drawing.Point(1, 49);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.PersistControl = "";
            this.newAmin8GroupPanel1.PersistControlList = null;
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(1011, 359);
            this.newAmin8GroupPanel1.TabIndex = 3;
            this.newAmin8GroupPanel1.Text = "خلاصه  گزارش فروش بازاریاب";
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Location = new System.Drawing.Point(0, 408);
            this.amin8TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.RowCount = 11;
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(1014, 385);
            this.amin8TableLayoutPanel1.TabIndex = 4;
            // 
            // lab11
            // 
            this.lab11.AllowAutoSize = false;
            this.lab11.AutoEllipsis = true;
            this.lab11.AutoLocalizable = false;
            this.lab11.Enabled = false;
            this.amin8TableLayoutPanel1.SetColumnSpan(this.lab11, 2);
            this.lab11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab11.Location = new System.Drawing.Point(3, 351);
            this.lab11.Name = "lab11";
            this.lab11.Size = new System.Drawing.Size(1008, 31);
            this.lab11.TabIndex = 51;
            this.lab11.TabStop = false;
            // 
            // la11
            // 
            this.la11.AllowAutoSize = false;
            this.la11.AutoEllipsis = true;
            this.la11.AutoLocalizable = false;
            this.la11.Enabled = false;
            this.la11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la11.Location = new System.Drawing.Point(508, 351);
            this.la11.Name = "la11";
            this.la11.Size = new System.Drawing.Size(503, 31);
            this.la11.TabIndex = 50;
            this.la11.TabStop = false;
            // 
            // la1
            // 
            this.la1.AllowAutoSize = false;
            this.la1.AutoEllipsis = true;
            this.la1.AutoLocalizable = false;
            this.la1.Enabled = false;
            this.la1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la1.Location = new System.Drawing.Point(508, 0);
            this.la1.Name = "la1";
            this.la1.Size = new System.Drawing.Size(503, 34);
            this.la1.TabIndex = 27;
            this.la1.TabStop = false;
            // 
            // la2
            // 
            this.la2.AllowAutoSize = false;
            this.la2.AutoEllipsis = true;
            this.la2.AutoLocalizable = false;
            this.la2.Enabled = false;
            this.la2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la2.Location = new System.Drawing.Point(508, 34);
            this.la2.Name = "la2";
            this.la2.Size = new System.Drawing.Size(503, 34);
            this.la2.TabIndex = 28;
            this.la2.TabStop = false;
            // 
            // la3
            // 
            this.la3.AllowAutoSize = false;
            this.la3.AutoEllipsis = true;
            this.la3.AutoLocalizable = false;
            this.la3.Enabled = false;
            this.la3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la3.Location = new System.Drawing.Point(508, 68);
            this.la3.Name = "la3";
            this.la3.Size = new System.Drawing.Size(503, 34);
            this.la3.TabIndex = 29;
            this.la3.TabStop = false;
            // 
            // lab1
            // 
            this.lab1.AllowAutoSize = false;
            this.lab1.AutoEllipsis = true;
            this.lab1.AutoLocalizable = false;
            this.lab1.Enabled = false;
            this.lab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab1.Location = new System.Drawing.Point(3, 0);
            this.lab1.Name = "lab1";
            this.lab1.Size = new System.Drawing.Size(499, 34);
            this.lab1.TabIndex = 30;
            this.lab1.TabStop = false;
            // 
            // lab2
            // 
            this.lab2.AllowAutoSize = false;
            this.lab2.AutoEllipsis = true;
            this.lab2.AutoLocalizable = false;
            this.lab2.Enabled = false;
            this.lab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2.Location = new System.Drawing.Point(3, 34);
            this.lab2.Name = "lab2";
            this.lab2.Size = new System.Drawing.Size(499, 34);
            this.lab2.TabIndex = 31;
            this.lab2.TabStop = false;
            // 
            // lab3
            // 
            this.lab3.AllowAutoSize = false;
            this.lab3.AutoEllipsis = true;
            this.lab3.AutoLocalizable = false;
            this.lab3.Enabled = false;
            this.lab3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab3.Location = new System.Drawing.Point(3, 68);
            this.lab3.Name = "lab3";
            this.lab3.Size = new System.Drawing.Size(499, 34);
            this.lab3.TabIndex = 32;
            this.lab3.TabStop = false;
            // 
            // la4
            // 
            this.la4.AllowAutoSize = false;
            this.la4.AutoEllipsis = true;
            this.la4.AutoLocalizable = false;
            this.la4.Enabled = false;
            this.la4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la4.Location = new System.Drawing.Point(508, 102);
            this.la4.Name = "la4";
            this.la4.Size = new System.Drawing.Size(503, 34);
            this.la4.TabIndex = 33;
            this.la4.TabStop = false;
            // 
            // la5
            // 
            this.la5.AllowAutoSize = false;
            this.la5.AutoEllipsis = true;
            this.la5.AutoLocalizable = false;
            this.la5.Enabled = false;
            this.la5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la5.Location = new System.Drawing.Point(508, 136);
            this.la5.Name = "la5";
            this.la5.Size = new System.Drawing.Size(503, 34);
            this.la5.TabIndex = 34;
            this.la5.TabStop = false;
            // 
            // la6
            // 
            this.la6.AllowAutoSize = false;
            this.la6.AutoEllipsis = true;
            this.la6.AutoLocalizable = false;
            this.la6.Enabled = false;
            this.la6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la6.Location = new System.Drawing.Point(508, 170);
            this.la6.Name = "la6";
            this.la6.Size = new System.Drawing.Size(503, 34);
            this.la6.TabIndex = 35;
            this.la6.TabStop = false;
            // 
            // la7
            // 
            this.la7.AllowAutoSize = false;
            this.la7.AutoEllipsis = true;
            this.la7.AutoLocalizable = false;
            this.la7.Enabled = false;
            this.la7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la7.Location = new System.Drawing.Point(508, 204);
            this.la7.Name = "la7";
            this.la7.Size = new System.Drawing.Size(503, 34);
            this.la7.TabIndex = 36;
            this.la7.TabStop = false;
            // 
            // la8
            // 
            this.la8.AllowAutoSize = false;
            this.la8.AutoEllipsis = true;
            this.la8.AutoLocalizable = false;
            this.la8.Enabled = false;
            this.la8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la8.Location = new System.Drawing.Point(508, 238);
            this.la8.Name = "la8";
            this.la8.Size = new System.Drawing.Size(503, 34);
            this.la8.TabIndex = 37;
            this.la8.TabStop = false;
            // 
            // la9
            // 
            this.la9.AllowAutoSize = false;
            this.la9.AutoEllipsis = true;
            this.la9.AutoLocalizable = false;
            this.la9.Enabled = false;
            this.la9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la9.Location = new System.Drawing.Point(508, 272);
            this.la9.Name = "la9";
            this.la9.Size = new System.Drawing.Size(503, 34);
            this.la9.TabIndex = 38;
            this.la9.TabStop = false;
            // 
            // la10
            // 
            this.la10.AllowAutoSize = false;
            this.la10.AutoEllipsis = true;
            this.la10.AutoLocalizable = false;
            this.la10.Enabled = false;
            this.la10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.la10.Location = new System.Drawing.Point(508, 306);
            this.la10.Name = "la10";
            this.la10.Size = new System.Drawing.Size(503, 34);
            this.la10.TabIndex = 39;
            this.la10.TabStop = false;
            // 
            // lab4
            // 
            this.lab4.AllowAutoSize = false;
            this.lab4.AutoEllipsis = true;
            this.lab4.AutoLocalizable = false;
            this.lab4.Enabled = false;
            this.lab4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab4.Location = new System.Drawing.Point(3, 102);
            this.lab4.Name = "lab4";
            this.lab4.Size = new System.Drawing.Size(499, 34);
            this.lab4.TabIndex = 40;
            this.lab4.TabStop = false;
            // 
            // lab5
            // 
            this.lab5.AllowAutoSize = false;
            this.lab5.AutoEllipsis = true;
            this.lab5.AutoLocalizable = false;
            this.lab5.Enabled = false;
            this.lab5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab5.Location = new System.Drawing.Point(3, 136);
            this.lab5.Name = "lab5";
            this.lab5.Size = new System.Drawing.Size(499, 34);
            this.lab5.TabIndex = 41;
            this.lab5.TabStop = false;
            // 
            // lab6
            // 
            this.lab6.AllowAutoSize = false;
            this.lab6.AutoEllipsis = true;
            this.lab6.AutoLocalizable = false;
            this.lab6.Enabled = false;
            this.lab6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab6.Location = new System.Drawing.Point(3, 170);
            this.lab6.Name = "lab6";
            this.lab6.Size = new System.Drawing.Size(499, 34);
            this.lab6.TabIndex = 42;
            this.lab6.TabStop = false;
            // 
            // lab7
            // 
            this.lab7.AllowAutoSize = false;
            this.lab7.AutoEllipsis = true;
            this.lab7.AutoLocalizable = false;
            this.lab7.Enabled = false;
            this.lab7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab7.Location = new System.Drawing.Point(3, 204);
            this.lab7.Name = "lab7";
            this.lab7.Size = new System.Drawing.Size(499, 34);
            this.lab7.TabIndex = 43;
            this.lab7.TabStop = false;
            // 
            // lab8
            // 
            this.lab8.AllowAutoSize = false;
            this.lab8.AutoEllipsis = true;
            this.lab8.AutoLocalizable = false;
            this.lab8.Enabled = false;
            this.lab8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab8.Location = new System.Drawing.Point(3, 238);
            this.lab8.Name = "lab8";
            this.lab8.Size = new System.Drawing.Size(499, 34);
            this.lab8.TabIndex = 44;
            this.lab8.TabStop = false;
            // 
            // lab9
            // 
            this.lab9.AllowAutoSize = false;
            this.lab9.AutoEllipsis = true;
            this.lab9.AutoLocalizable = false;
            this.lab9.Enabled = false;
            this.lab9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab9.Location = new System.Drawing.Point(3, 272);
            this.lab9.Name = "lab9";
            this.lab9.Size = new System.Drawing.Size(499, 34);
            this.lab9.TabIndex = 45;
            this.lab9.TabStop = false;
            // 
            // lab10
            // 
            this.lab10.AllowAutoSize = false;
            this.lab10.AutoEllipsis = true;
            this.lab10.AutoLocalizable = false;
            this.lab10.Enabled = false;
            this.lab10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab10.Location = new System.Drawing.Point(3, 306);
            this.lab10.Name = "lab10";
            this.lab10.Size = new System.Drawing.Size(499, 34);
            this.lab10.TabIndex = 46;
            this.lab10.TabStop = false;
            // 
            // imageList1, btnExit
            // 
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExit.Name = "btnExit";
            this.btnExit.Visible = false;
            this.btnExit.Click += (s, e) => DoExit();
            this.Controls.Add(this.btnExit);
            // 
            // Browse_kholaseForoushBazaryab
            // 
            this.ClientSize = new System.Drawing.Size(1012, 794);
            this.ShowInTaskbar = false;
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.dgvkholaseForoushBazaryab);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.lab_search);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "Browse_kholaseForoushBazaryab";
            this.Opacity = 0.99D;
            this.Text = "خلاصه فروش بازارياب";
            this.Load += new System.EventHandler(this.Browse_kholaseForoushBazaryab_Load);
            this.Shown += new System.EventHandler(this.Browse_kholaseForoushBazaryab_Shown);
            this.Controls.SetChildIndex(this.amin8BubbleBar1, 0);
            this.Controls.SetChildIndex(this.lab_search, 0);
            this.Controls.SetChildIndex(this.newAmin8GroupPanel1, 0);
            this.Controls.SetChildIndex(this.dgvkholaseForoushBazaryab, 0);
            this.Controls.SetChildIndex(this.amin8TableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvkholaseForoushBazaryab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndkholaseForoushBazaryab)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
