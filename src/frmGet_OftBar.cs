/*
 * Collects report filters in a dialog and runs the stored procedure spGet_infoAnbarOft with them.
 * The filters are a date range, a Code_Anbar, an item group, up to three level selections held by
 * ucLevel and an operation kind kept in laNoeAmaliat.Tag. btnOK_Click joins them into one
 * condition string, passes it with the year, the dates and the bank code, strips some rows from
 * the result and closes with OK. The caller then reads DtSelected and the descriptive properties.
 * Nothing is queried before OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using DataBaseControlers;
using Utilities;
using clsDataBase;

namespace Elsanex {
    public partial class frmGet_OftBar : Amin8Form {

        private Selects objSelects;

        /// <summary>
        /// InitializeComponent must run first so the controls exist; objSelects is needed only
        /// later, for the stored-procedure call in btnOK_Click.
        /// </summary>
        public frmGet_OftBar(EnSetrr pESetrr, user pCurrentUsers) {
            InitializeComponent();
            objSelects = new Selects();
        }

        DataTable dtSelected;
        /// <summary>
        /// Filled by btnOK_Click; it holds a result only after the dialog has closed with OK.
        /// </summary>
        public DataTable DtSelected {
            get { return dtSelected; }
            set { dtSelected = value; }
        }



        /// <summary>
        /// azTarikh and taTarikh start with defaults set in Load; cond is rebuilt from scratch on
        /// every OK press.
        /// </summary>
        string azTarikh, taTarikh, cond;
        public string AzTarikh {
            get { return azTarikh; }
        }
        public string TaTarikh {
            get { return taTarikh; }
        }

        /// <summary>
        /// Read live from the text box each time, so the value reflects whatever is typed when the
        /// caller asks.
        /// </summary>
        public int CodeGorouhKala {
            get { return txtCodeGorouhKala.Text.To_Int(); }
        }
        public string NameGorouhKala {
            get { return this.labNameGorouhKala.Text; }
        }
        public int CodeAnbar {
            get { return txtCodeAnbar.Text.To_Int(); }
        }
        public string NameAnbar {
            get { return this.labTitleAnbar.Text; }
        }
        public string TitleExpLevelAfloat {
            // Joins the titles of the chosen levels and stops at the first unset one. For example,
            // titles A and B with level 3 unset give "A, B". With level 2 unset, level 3 is
            // ignored even when it is set.
            get {
                string st = "";
                if (this.VLevelAfloat1 != null) {
                    st = this.VLevelAfloat1.LevelAfloatTitle;
                    if (this.VLevelAfloat2 != null) {
                        st += ", " + this.VLevelAfloat2.LevelAfloatTitle;
                        if (this.VLevelAfloat3 != null)
                            st += ", " + this.VLevelAfloat3.LevelAfloatTitle;
                    }
                }

                return st;
            }
        }
        public string ExpLevelAfloat {
            // Same chain as TitleExpLevelAfloat, but each title carries its operator: A(op1),
            // B(op2). btnOK_Click appends this text to the SQL condition.
            get
            {
                string st = "";
                if (this.VLevelAfloat1 != null)
                {
                    st = this.VLevelAfloat1.LevelAfloatTitle + "(" + this.VLevelAfloat1.Operator + ")";
                    if (this.VLevelAfloat2 != null)
                    {
                        st += ", " + this.VLevelAfloat2.LevelAfloatTitle + "(" + this.VLevelAfloat2.Operator + ")";
                        if (this.VLevelAfloat3 != null)
                            st += ", " + this.VLevelAfloat3.LevelAfloatTitle + "(" + this.VLevelAfloat3.Operator + ")";
                    }
                }

                return st;
            }
        }
        public List<long> ListIDLevel1
        {
            // Null when level 1 is not chosen; callers must check before using the list.
            get { return this.VLevelAfloat1 == null ? null : this.VLevelAfloat1.ListIDLevelAfloat; }
        }
        public List<long> ListIDLevel2
        {
            get { return this.VLevelAfloat2 == null ? null : this.VLevelAfloat2.ListIDLevelAfloat; }
        }
        public List<long> ListIDLevel3
        {
            get { return this.VLevelAfloat3 == null ? null : this.VLevelAfloat3.ListIDLevelAfloat; }
        }
        public ViewLevelAfloat VLevelAfloat1
        {
            get { return this.ucLevel.VLevelAfloat1; }
        }
        public ViewLevelAfloat VLevelAfloat2
        {
            get { return this.ucLevel.VLevelAfloat2; }
        }
        public ViewLevelAfloat VLevelAfloat3
        {
            get { return this.ucLevel.VLevelAfloat3; }
        }
        /// <summary>
        /// The key bindings are registered before focus is placed in the From date box.
        /// </summary>
        private void frmGet_OftBar_Load(object sender, EventArgs e) {
            DefineKey();
            SetLocSize();

            txtAzTarikh.SelectStart();

            // These defaults apply when a date box is left empty; btnOK_Click overwrites either
            // one only with non-empty trimmed text.
            azTarikh = "1300/01/01";
            taTarikh = PersianDate.TodayString;

            DefaultValueAndGotFocus();
        }

        private void frmGet_OftBar_Shown(object sender, EventArgs e) {
        }

        private void txtAzTarikh_Leave(object sender, EventArgs e) { SetDefault(); }
        private void txtCodeGorouhKala_Leave(object sender, EventArgs e) { SetDefault(); }
        private void txtCodeAnbar_Leave(object sender, EventArgs e) { SetDefault(); }

        private void btnChoose_Click(object sender, EventArgs e) {
            SetDefault();
        }
        private void btnOK_Click(object sender, EventArgs e) {
            SetDefault();
            // Only the To date is checked. When DateValue rejects it, the handler returns,
            // DialogResult stays unchanged and the dialog remains open.
            if (this.txtTaTarikh.Text != "" && !DateValue(this.txtTaTarikh.Text))
                return;

            if (this.txtAzTarikh.Text.Trim() != "")
                this.azTarikh = this.txtAzTarikh.Text.Trim();
            if (this.txtTaTarikh.Text.Trim() != "")
                this.taTarikh = this.txtTaTarikh.Text.Trim();

            try {
                // When any level value exists, the base condition also compares Code_Anbar with
                // the @Code_Anbar parameter; otherwise it holds only the year and the date range.
                if (this.ucLevel.UCLevelAfloat1.ValueExist == true || this.ucLevel.UCLevelAfloat2.ValueExist == true || this.ucLevel.UCLevelAfloat3.ValueExist == true)
                    this.cond = " Year = @Year And Code_Anbar = @Code_Anbar And DateAddvand <= @TaTarikh And DateAddvand >= @AzTarikh";
                else
                    this.cond = " Year = @Year And DateAddvand <= @TaTarikh And DateAddvand >= @AzTarikh";

                // The typed Code_Anbar is added as a literal, after To_Int converts it.
                if (this.txtCodeAnbar.Text != "") {
                    this.cond += " And Code_Anbar = " + txtCodeAnbar.Text.To_Int();
                }

                if (this.txtCodeGorouhKala.Text != "") {
                    // When the group name label does not contain the given text, the item's group
                    // is looked up by subquery for each h1 row. Otherwise the item must be one of
                    // the items in that group code.
                    if (labNameGorouhKala.Text.IndexOf("فرعي") == -1) {
                        this.cond += " And( SELECT     Gorouh_Kala.Code_Gorouh FROM Gorouh_Kala INNER JOIN kala ON Gorouh_Kala.Code_Gorouh = kala.Code_Gorouh WHERE     kala.Code_Kala = h1.Code_Kala) = " + txtCodeGorouhKala.Text.To_Int();
                    }
                    else {
                        this.cond += " And h1.Code_Kala IN(SELECT Code_Kala FROM kala WHERE Code_Gorouh = " + txtCodeGorouhKala.Text.To_Int() + ")";
                    }
                }


                // The same test as the base condition decides whether the level expression is
                // appended.
                if (this.ucLevel.UCLevelAfloat1.ValueExist == true || this.ucLevel.UCLevelAfloat2.ValueExist == true || this.ucLevel.UCLevelAfloat3.ValueExist == true) {
                    this.cond += " And " + this.ExpLevelAfloat;
                }

                // Maps the operation kind to a Code_Type_Factor filter. For example, 2 adds IN (1
                // , 2) and 18 adds = 13. Values 1, 7 and 8, and any value not listed such as 11,
                // add nothing. Kind 12 also ties h1.Bank_Shoemare to the Tag of the first cell of
                // tLPanelLevelAfloat.
                int NoeAmaliat = this.laNoeAmaliat.Tag.To_Int();
                if (NoeAmaliat == 1)
                    this.cond += "";
                else if (NoeAmaliat == 2)
                    this.cond += " AND Code_Type_Factor   IN (1 , 2)";
                else if (NoeAmaliat == 3)

                    this.cond += " AND Code_Type_Factor IN (3 , 4)";
                else if (NoeAmaliat == 4)
                    this.cond += " AND Code_Type_Factor = 9";
                else if (NoeAmaliat == 5)
                    this.cond += " AND Code_Type_Factor = 10";
                else if (NoeAmaliat == 6)
                    this.cond += " AND Code_Type_Factor = 11";
                else if (NoeAmaliat == 7)
                    this.cond += "";
                else if (NoeAmaliat == 8)
                    this.cond += "";
                else if (NoeAmaliat == 9)
                    this.cond += " AND Code_Type_Factor = 17";
                else if (NoeAmaliat == 10)
                    this.cond += " AND Code_Type_Factor = 18";
                else if (NoeAmaliat == 13)
                    this.cond += " AND Code_Type_Factor = 21";
                else if (NoeAmaliat == 14)
                    this.cond += " AND Code_Type_Factor = 22";
                else if (NoeAmaliat == 15)
                    this.cond += " AND Code_Type_Factor = 23";
                else if (NoeAmaliat == 16)
                    this.cond += " AND Code_Type_Factor = 24";
                else if (NoeAmaliat == 17)
                    this.cond += " AND Code_Type_Factor = 25";
                else if (NoeAmaliat == 18)
                    this.cond += " AND Code_Type_Factor = 13";
                else if (NoeAmaliat == 19)
                    this.cond += " AND Code_Type_Factor = 20";
                else if (NoeAmaliat == 20)
                    this.cond += " AND Code_Type_Factor = 19";
                else if (NoeAmaliat == 21)
                    this.cond += " AND Code_Type_Factor = 26";
                else if (NoeAmaliat == 12)
                    this.cond += " AND Code_Type_Factor = 28 And h1.Bank_Shoemare = " + this.tLPanelLevelAfloat[0].Tag.To_Int();

                // The built text travels as @Cond. The year, both dates and the user's bank code
                // go as separate parameters.
                dtSelected = objSelects.DtDoSp("spGet_infoAnbarOft", new SqlParameter("@Cond", this.cond),
                            new SqlParameter("@Year", USERS.HDS.ManageYears.Current_Year), new SqlParameter("@TaTarikh", taTarikh),
                            new SqlParameter("@AzTarikh", azTarikh), new SqlParameter("@Bank_Shoemare", UserInformation.Code_Bank));

                // Rows of Type_Factor 28 whose Bank_Shoemare differs from the first cell's Tag are
                // dropped. They are gathered into a list first because removing rows while
                // enumerating the table would break the enumeration.
                List<DataRow> LstDataRow = dtSelected.AsEnumerable().Where(
                    x =>
                        x["Type_Factor"].To_Int() == 28 && x["Bank_Shoemare"].To_Int() != this.tLPanelLevelAfloat[0].Tag.To_Int()).ToList();
                foreach (DataRow dr in LstDataRow) {
                    dtSelected.Rows.Remove(dr);
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception) {
                // On any failure the dialog stays open. dtSelected keeps its earlier value when
                // the call itself fails, or holds the unfiltered rows when the failure happens
                // during row removal.
                this.DialogResult = System.Windows.Forms.DialogResult.None;

            }
        }
        private void btnExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        //--------Private function--------
        void DefineKey() {
            // Up moves focus to the previous control, Down to the next and Escape closes the form.
            Elsanex.clsElsanex.DefineKey(this, new KeyEventHandler[] { 
                    Elsanex.clsElsanex.keyEvent(Keys.Up, DoPre), Elsanex.clsElsanex.keyEvent(Keys.Down, DoNext), Elsanex.clsElsanex.keyEvent(Keys.Escape, DoExit)
            });
        }
        void DoPre() {
            clsDefine.DoKeyPre(this);
        }
        void DoNext() {
            clsDefine.DoKeyNext(this);
        }
        void DoExit() {
            this.Close();
        }
        void SetDefault() {
        }

        void SetLocSize() {
        }
    }

}
