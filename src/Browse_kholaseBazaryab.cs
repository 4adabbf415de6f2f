namespace Elsanex
{
    using DataBaseControlers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    /// <summary>
    /// Browse window whose clsViewkholaseBazaryab rows are held in lstbndkholaseBazaryab and shown
    /// in dgvkholaseBazaryab through bndkholaseBazaryab.
    /// </summary>
    public class Browse_kholaseBazaryab : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvkholaseBazaryab;
        private UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndkholaseBazaryab;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCLabel lab8;
        private UCLabel la8;
        private UCLabel la1;
        private UCLabel la2;
        private UCLabel la3;
        private UCLabel la4;
        private UCLabel la5;
        private UCLabel la6;
        private UCLabel la7;
        private UCLabel lab1;
        private UCLabel lab2;
        private UCLabel lab3;
        private UCLabel lab4;
        private UCLabel lab5;
        private UCLabel lab6;
        private UCLabel lab7;
        private UCLabel la9;
        private UCLabel lab9;
        Amin8BindingList<clsViewkholaseBazaryab> lstbndkholaseBazaryab;
        /// <summary>
        /// These fields hold the constructor's arguments of the same names, so the load and fetch
        /// steps can reuse them.
        /// </summary>
        string azTarikh;
        string taTarikh;
        decimal codeHesab;
        string nameHesab;
        decimal codeHesabNaghd;
        string nameHesabNaghd;
        /// <summary>
        /// The level filter comes as a pair of strings: a display title and its expression.
        /// </summary>
        string titleExpLevelAfloat;
        string expLevelAfloat;
        /// <summary>
        /// There is one id list per level, and each list may be empty.
        /// </summary>
        List<long> ListIDLevel1;
        List<long> ListIDLevel2;
        List<long> ListIDLevel3;

        /// <summary>
        /// One ClsColumnProperties per grid column.
        /// </summary>
        ClsColumnProperties ColRadif;
        ClsColumnProperties ColCodeVisitor;
        ClsColumnProperties ColNameVisitor;
        ClsColumnProperties ColCodeStreet;
        ClsColumnProperties ColNameStreet;

        ClsColumnProperties ColDate;
        ClsColumnProperties ColKh_for;
        ClsColumnProperties ColFactor;
        ClsColumnProperties ColCode_kf;
        ClsColumnProperties ColOnvan;
        ClsColumnProperties ColForoush;
        ClsColumnProperties ColNaghd;
        ClsColumnProperties ColChek;
        ClsColumnProperties ColMaliyat;
        ClsColumnProperties ColBon;
        ClsColumnProperties ColPos;
        ClsColumnProperties ColDarSadTakhfif;
        ClsColumnProperties ColTakhfif;
        ClsColumnProperties ColMandehFactor;
        ClsColumnProperties ColMandehHesab;

        clsViewkholaseBazaryab VkholaseBazaryab;
        string title;

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// The accounts arrive both as a code and as a name, with a separate pair for the cash
        /// account.
        /// </summary>
        public Browse_kholaseBazaryab(EnSetrr pESetrr, user pCurrentUsers, string azTarikh, string taTarikh, decimal codeHesab, string nameHesab, decimal codeHesabNaghd, string nameHesabNaghd, string titleExpLevelAfloat, string expLevelAfloat, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
        }

        private void Browse_kholaseBazaryab_Load(object sender, EventArgs e)
        {
        }

        private void Browse_kholaseBazaryab_Shown(object sender, EventArgs e)
        {
        }

        public void setGrid()
        {
        }

        private void fetch(bool IsLoad)
        {
        }

        private void dgvkholaseBazaryab_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        /// <summary>
        /// Builds a predicate over the row type from a property name, its filter text and the
        /// comparison operand.
        /// </summary>
        public Expression<Func<clsViewkholaseBazaryab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return default(Expression<Func<clsViewkholaseBazaryab, bool>>);
        }

        public void DoPrint(bool Preview)
        {
        }

        private void DoPrintWithPreview()
        {
        }

        private void DoPrintWithOutPreview()
        {
        }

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

        private void DoShowFactor()
        {
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }
    }
}
