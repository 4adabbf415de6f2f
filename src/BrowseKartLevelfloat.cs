using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public partial class BrowseKartLevelfloat : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;

        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private Amin8DataGridView grdKartLevelfloat;
        private UserControls.UCLabel lblSearch;
        private Panel panel1;

        protected override void Dispose(bool disposing)
        {
        }
        private void InitializeComponent()
        {
        }        

        // Property
        #region Public Properties

        List<viewKartLevelfloat> m_dtKartLevelfloat;
        /// <summary>
        /// Auto-property with its own compiler-generated storage; m_dtKartLevelfloat above is a
        /// separate field, so writing one never changes the other.
        /// </summary>
        public List<viewKartLevelfloat> ListKartLevelfloat
        { get; set; }
        List<decimal> _ListCodeHesab;
        /// <summary>
        /// Auto-property; _ListCodeHesab above is a separate field and is not read or written
        /// through this property.
        /// </summary>
        public List<decimal> ListCodeHesab
        { get; set; }
        List<long> _ListIDLevel1;
        /// <summary>
        /// Getter and setter hand out the caller's list instance itself, not a copy, so changes
        /// made by either side are seen by both.
        /// </summary>
        public List<long> ListIDLevel1
        {
            get { return _ListIDLevel1; }
            set { _ListIDLevel1 = value; }
        }
        List<long> _ListIDLevel2;
        /// <summary>
        /// Same as ListIDLevel1: the list is shared by reference with whoever set it.
        /// </summary>
        public List<long> ListIDLevel2
        {
            get { return _ListIDLevel2; }
            set { _ListIDLevel2 = value; }
        }
        List<long> _ListIDLevel3;
        /// <summary>
        /// Same as ListIDLevel1: the list is shared by reference with whoever set it.
        /// </summary>
        public List<long> ListIDLevel3
        {
            get { return _ListIDLevel3; }
            set { _ListIDLevel3 = value; }
        }
        string m_Title;
        /// <summary>
        /// The constructor has parameters named AzTarikh, TaTarikh and ListIDLevel1 to
        /// ListIDLevel3. Inside it the bare names mean those parameters, so setting these
        /// properties there needs this.
        /// </summary>
        public string AzTarikh
        {
            get;set;
        }
        public string TaTarikh
        {
            get;set;
        }
        /// <summary>
        /// m_Title is the only storage behind Title; reading the field and reading the property
        /// give the same value.
        /// </summary>
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        #endregion

        // metods
        public BrowseKartLevelfloat(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, string pTitle, List<decimal> pListViewHesab, string AzTarikh, string TaTarikh, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
            
        }
        private void DefineKey()
        {
            
        }
        private void fetch()
        {
           
        }
        private void SetGrid()
        {

        }
        private void DoPrint(bool Preview)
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
        private void DoEnd()
        {
        }
        private void DoHome()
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
        private void DoShowFactor()
        {
           
        }
        private void DoShowSanad()
        {

        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }
        private void BrowseKartLevelfloat_Load(object sender, EventArgs e)
        {
            
        }

        DataView dv;
        ClsColumnProperties ColumnProperties__san_no;
        ClsColumnProperties ColumnProperties__radif;
        ClsColumnProperties ColumnProperties__faktor;
        ClsColumnProperties ColumnProperties__kh_for;
        private string textValue1;
        private string textValue2;

        // floating-level balance report: the voucher range of the voucher-range path
        public int AzSanad { get; set; }
        public int TaSanad { get; set; }
    }
}
