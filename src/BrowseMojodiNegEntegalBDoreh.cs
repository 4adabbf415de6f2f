/*
 * Shows a caller-supplied list of viewMojodi rows in a grid and closes as a dialog with one of two
 * results. The constructor only stores its arguments. The Load handler then registers keys, builds
 * the columns, binds the list and clears the search label, in that order. The accept button closes
 * with DialogResult.Retry and the cancel button with DialogResult.Cancel, so the caller reads the
 * user's choice from DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;

namespace Elsanex {
    public partial class BrowseMojodiNegEntegalBDoreh : Elsanex.Amin8Form {
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8DataGridView dataGridView1;
        public UserControls.UCLabel lblSearch;
        private System.Windows.Forms.Panel panel2;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnGhabol;

        /// <summary>
        /// Stores its arguments and does no other work; the list may be null, which fetch treats
        /// like an empty list.
        /// </summary>
        public BrowseMojodiNegEntegalBDoreh(EnSetrr ESetrr,user CurrentUsers,List<viewMojodi> dtMojodiNeg) {
            InitializeComponent();
            #region setValues
            this.ESetrr = ESetrr;
            this.CurrentUsers = CurrentUsers;
            this.dtMojodiNeg = dtMojodiNeg;

            #endregion
        }
       
        /// <summary>
        /// This initializer runs before the constructor body, which then replaces the list with the
        /// caller's argument, null included.
        /// </summary>
        private List<viewMojodi> dtMojodiNeg = new List<viewMojodi>();

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void BrowseMojodiNegEntegalBDoreh_Load(object sender, EventArgs e) {
            // Returning in design mode keeps the designer from running key, grid and data setup.
            if (this.DesignMode) { return; }
            DefineKey();
            SetGrid();
            fetch();
            DoNext();
        }
        private void DoExit() {
            DoExit(DialogResult.Cancel);
        }
        private void DoNext() {
            lblSearch.Text = "";
        }
      
        private void fetch() {
            // For a null or empty list the grid keeps no data source and labCount keeps its
            // previous text.
            if (dtMojodiNeg == null || dtMojodiNeg.Count==0)
            {
                return;             
            }
            dataGridView1.DataSource =new Amin8BindingList<viewMojodi>(dtMojodiNeg);
            // The count is read from the grid after binding, so it is the number of rows the grid
            // shows.
            labCount.Text = dataGridView1.Rows.Count.ToString();
           
        }
       private void SetGrid()
       {
           this._dataGridView = dataGridView1;
           // Each entry maps a column name to a width, a bound property, a header, an alignment
           // and a position; the last three identifier columns get width 0.
           this._ColumnsPropertis = new List<ClsColumnProperties>() 
            {
               new ClsColumnProperties( "Col_Code", 100, "StrHesabCode", "کد حساب", DataGridViewContentAlignment.MiddleRight, 0),
               new ClsColumnProperties( "Col_onvanHesab", 300, "StrHesabNameConcat", "عنوان حساب", DataGridViewContentAlignment.MiddleLeft, 1),
               new ClsColumnProperties("Col_Mandeh", 200, "dcMandeh", "مانده", DataGridViewContentAlignment.MiddleLeft, 2){DefaultCellStyle_Format = "#,0"},
               new ClsColumnProperties("Col_shenaseMoeen",0, "ingShenaseMoein", " پنهان-کد معین حساب", DataGridViewContentAlignment.MiddleRight, 3),
               new ClsColumnProperties("Col_shenaseKol", 0,  "ingShenaseKol", "پنهان-کد کل حساب  " ,DataGridViewContentAlignment.MiddleRight, 4),
               new ClsColumnProperties("Col_shenaseMadi", 0, "ingShenaseMadi", "پنهان-کد مادی حساب" ,DataGridViewContentAlignment.MiddleRight, 5)
           };

           // The summary applies to column index 2, the balance column bound to dcMandeh.
           this.ListSummaryIndex = new List<long>() { 2 };
           base.SetGridColumnsPropertis();
       }
       #region private merhod 
       private void DoExit(System.Windows.Forms.DialogResult DResult) {
           this.DialogResult = DResult;
           this.Close();
       }
       #endregion
       #region ControleEvent
       private void btnGhabol_Click(object sender, EventArgs e)
       {
           // Accept uses Retry rather than OK, so a caller that tests for OK never sees the
           // accept.
           DoExit(System.Windows.Forms.DialogResult.Retry);
       }
       private void btnCancel_Click(object sender, EventArgs e)
       {
           DoExit();
       }
       #endregion
       #region Define Key
       private void DefineKey() {
           // Registers Enter with no modifier, and Control with P and X, in the base form's
           // ActiveKeyDefines list.
           ActiveKeyDefines.Add(new KeyValuePair<ActiveKey, List<Keys>>(ActiveKey.None, new List<Keys>() { Keys.Enter }));
           ActiveKeyDefines.Add(new KeyValuePair<ActiveKey, List<Keys>>(ActiveKey.Control, new List<Keys>() { Keys.P, Keys.X }));
       }
       #endregion
      
    }
}
