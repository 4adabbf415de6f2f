/*
 * A modal dialog that collects a set of report parameters. The constructor flags decide which
 * input panels are visible, and the caller reads the chosen values back through the public
 * properties once ShowDialog returns OK. Load fills defaults through setDefaultValue and limits
 * nudSal by the row count of a query built from the stored query pieces. Shown focuses the first
 * visible panel. Each code box's Leave handler passes its entry to Control_Validating, and
 * BtnOK_Click closes with OK only after every visible code box has text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using clsDataBase;
using UserControls;
namespace Elsanex
{
    public partial class frmGetChart : Amin8Form
    {
        /// <summary>
        /// Every flag defaults to false, so a caller turns on only the panels it needs. The fild,
        /// table, where and OrderBy pieces are stored here and only used later by Load.
        /// </summary>
        public frmGetChart(EnSetrr pESetrr, user pCurrentUsers, string title
            , bool showSal = false
            , string fild = "", string table = "", string where = "1=1", string OrderBy = "", string GroupBySal = ""
            , string titleSalMali = "", bool showSalMali = false, bool showMah = false
            , bool showTarikh = false, string fildTarikh = "", string tableTarikh = "", string whereTarikh = "1=1"
            , string GroupByTarikh = "", string titleTarikh = ""
            , bool showActiveDeactive = false
            , bool showRyialTedad = false
            , bool showHesab = false, string titleHesab = "", bool showGroupORCala = false, bool GetCala = true, bool GetGroupCala = true, string titleKala = "", bool showKala2 = false
            , bool showAnbar = false
            , bool showSynehKar = false
            , bool showHesabLevel = false)
        {
            // Must run before anything else here, because every control referenced below is
            // created inside InitializeComponent.
            InitializeComponent();


            // This is the Selects instance that Load uses for the pSal row-count query.
            this.objSelects = new clsDataBase.Selects(Select_Where.Select_Where_Active());
            this.objCurrentUsers = pCurrentUsers;
            this.ESetrr = pESetrr;

            this.titleSalMali = titleSalMali;
            this.fildSal = fild;
            this.tableSal = table;
            this.whereSal = where;
            this.OrderBySal = OrderBy;


            this.fildTarikh = fildTarikh;
            this.tableTarikh = tableTarikh;
            this.whereTarikh = whereTarikh;
            this.titleTarikh = titleTarikh;
            this.GetCala = GetCala;
            this.GetGroupCala = GetGroupCala;
            // The same flag shows pLevel here and is kept in showLevelAfloat. setDefaultValue and
            // txtCodeHesab_Leave read it later.
            this.showLevelAfloat = showHesabLevel;
            this.Text = title;
            // The visibility set in this block is what the properties, Load, Shown and BtnOK_Click
            // test later to decide where each value comes from.
            pSal.Visible = showSal;
           
            if (pSal.Visible)
            {
                // nudSal starts at Kernel.intCurrentSal, and label1 is moved to sit 5 pixels past
                // the spinner's right edge.
                nudSal.Value = Kernel.intCurrentSal;
                label1.Left = nudSal.Right + 5;
            }
            pSalMali.Visible = showSalMali;
            pMah.Visible = showMah;
            // comMah can be used only when pMah is shown. Otherwise the current month number is
            // written into its text, which nameMonth then returns.
            comMah.Enabled = showMah;

            if (!showMah)
            {
                comMah.SelectedText = Kernel.intCurrentMonth.ToString();
            }
            pTarikh.Visible = showTarikh;
            pActiveDeactive.Visible = showActiveDeactive;
            pRyialTedad.Visible = showRyialTedad;
            pHesab.Visible = showHesab;

            pGroupORCala.Visible = showGroupORCala;

            // These three checks run in order, and later ones overwrite earlier ones.
            // GetCala=false with GetGroupCala=true gives Group, and true/false gives Charge. Both
            // false gives Charge, because the second check overwrites the first. Both true gives
            // ChargeAndGroup.
            if (!GetCala) txtCodeCala.ControlType = EnControlType.Group;
            if (!GetGroupCala) txtCodeCala.ControlType = EnControlType.Charge;

            if (GetCala && GetGroupCala) txtCodeCala.ControlType = EnControlType.ChargeAndGroup;

            pCode_kkk.Visible = showKala2;
            pAnbar.Visible = showAnbar;

            pSynehKar.Visible = showSynehKar;
            pLevel.Visible = showHesabLevel;

            // Each title replaces the designer text only when a non-empty string was passed, so
            // passing "" keeps the default label.
            if (titleTarikh != string.Empty) amin8Label2.Text = titleTarikh;

            if (titleHesab != string.Empty) amin8Label1.Text = titleHesab;
            if (titleKala != string.Empty) amin8Label4.Text = titleKala;
        }
        /// <summary>
        /// Created in the constructor. Load runs it for the pSal query.
        /// </summary>
        Selects objSelects;
        string _SalMali = string.Empty;
        /// <summary>
        /// When pSal is hidden, the year is derived from the month combo. For example, with
        /// intCurrentSal 10 and intCurrentMonth 3, a SelectedIndex of 5 returns 9, while an index
        /// of 3 or less returns 10.
        /// </summary>
        public int Sal
        {
            get
            {
                if (pSal.Visible)
                {

                    return (int)nudSal.Value;
                }
                if (comMah.SelectedIndex > Kernel.intCurrentMonth)
                    return Kernel.intCurrentSal - 1;
                return Kernel.intCurrentSal;
            }
        }
        /// <summary>
        /// These four fields are passed unchanged to objSelects.Get_Where in Load to decide the
        /// nudSal range.
        /// </summary>
        string fildSal;
        string tableSal;
        string whereSal;
        string OrderBySal;

        string fildTarikh;
        string tableTarikh;
        string whereTarikh;

        string titleTarikh;

        string titleSalMali;
        int height;

        string _NameSalMali = string.Empty;

        /// <summary>
        /// Copied from showHesabLevel. When true, setDefaultValue loads the level table into
        /// ucLevel, and txtCodeHesab_Leave passes "Level3" instead of "Level5".
        /// </summary>
        bool showLevelAfloat = false;
        /// <summary>
        /// Kept from the constructor. Their effect on txtCodeCala.ControlType is applied only
        /// there.
        /// </summary>
        bool GetCala = true;
        bool GetGroupCala = true;
        /// <summary>
        /// Filled from Kernel in Load only when pSalMali is visible, and otherwise left as an empty
        /// string. Nothing in this form copies later edits of txtSalMali into SalMali or
        /// NameSalMali.
        /// </summary>
        public string SalMali
        {
            get { return _SalMali; }
            set { _SalMali = value; }
        }
        public string NameSalMali
        {
            get { return _NameSalMali; }
            set { _NameSalMali = value; }
        }
        /// <summary>
        /// When pMah is visible, the month comes from the Tag of the selected combo row, converted
        /// to int. Otherwise it is the current month.
        /// </summary>
        public int Month
        {
            get
            {
                if (pMah.Visible)
                    return Convert.ToInt32(comMah.SelectedDataRowValue.Tag);
                return Kernel.intCurrentMonth;
            }
        }
        /// <summary>
        /// Always reads comMah.Text, even when pMah is hidden. In that case it returns whatever the
        /// constructor wrote into the combo.
        /// </summary>
        public string nameMonth
        {
            get
            {

                return comMah.Text;
            }
        }
        public string AzTarikh
        {
            get
            {
                return txtAzTarikh.Text;
            }
        }
        public string TaTarikh
        {
            get
            {
                return txtTaTarikh.Text;
            }
        }
        /// <summary>
        /// Only Deactive or Active can come out of this property. Together with ChekFaall, both
        /// boxes checked gives Deactive here and Active there, and neither checked gives Active
        /// here and Both there.
        /// </summary>
        public EnActive ChekGhyrhFaall
        {
            get
            {
                if (cbDeactive.Checked) return EnActive.Deactive;
                return EnActive.Active;
            }
        }
        /// <summary>
        /// Returns Active when cbActive is checked and Both otherwise. Deactive never comes from
        /// this property.
        /// </summary>
        public EnActive ChekFaall
        {
            get
            {
                if (cbActive.Checked) return EnActive.Active;
                return EnActive.Both;
            }
        }

        /// <summary>
        /// Load checks rbRyial whenever pRyialTedad is shown, so Ryial is true until the user picks
        /// rbTedad.
        /// </summary>
        public bool Ryial
        {
            get
            {
                return rbRyial.Checked;

            }
        
        }
        public bool Tedad
        {
            get
            {
                return rbTedad.Checked;

            }
        }

        /// <summary>
        /// Convert.ToInt64 throws FormatException on empty or non-numeric text. Read this and the
        /// other code properties only after OK, since BtnOK_Click refuses empty code boxes on
        /// visible panels.
        /// </summary>
        public long CodeHesab
        {
            get
            {
                return Convert.ToInt64(txtCodeHesab.Text);
            }
        }
        /// <summary>
        /// Returns the text of the label beside txtCodeHesab, which Control_Validating is given as
        /// its label argument.
        /// </summary>
        public string nameHesab
        {
            get
            {
                return labOnvan.Text;
            }
        }

        /// <summary>
        /// Same rule as CodeHesab, but Convert.ToInt32 throws OverflowException for codes above
        /// int.MaxValue.
        /// </summary>
        public int CodeCala
        {
            get
            {
                return Convert.ToInt32(txtCodeCala.Text);
            }
        }
        public string NameKala
        {
            get
            {
                return labNameKala.Text;
            }
        }

        public long CodeKala2
        {
            get
            {
                return Convert.ToInt64(txtCode_kkk.Text);
            }
        }
        public string nameKala2
        {
            get
            {
                return labNameKala2.Text;
            }
        }  

        public int CodeAnbar
        {
            get
            {
                return Convert.ToInt32(txtCodeAnbar.Text);
            }
        }
        public string nameAnbar
        {
            get
            {
                return labNameAnbar.Text;
            }
        }


        public int codeSynehKar
        {
            get
            {
                return Convert.ToInt32(txtSynehKar.Text);
            }
        }
        public string nameSynehKar
        {
            get
            {
                return labNameSynehKar.Text;
            }
        }

        /// <summary>
        /// These level properties pass straight through to ucLevel and return whatever it currently
        /// holds.
        /// </summary>
        public string TitleLevelAfloat
        {
            get { return ucLevel.TitleLevels; }
        }
        public string codeLevelAfloat
        {
            get { return ucLevel.ValueLevels; }
        }
        /// <summary>
        /// Must be set after construction and before the dialog loads, because setDefaultValue
        /// copies it into ucLevel.TableLevels during Load. A later assignment only changes this
        /// field.
        /// </summary>
        public string TableLevelAfloat
        {
            get { return _TableLevelAfloat; }
            set
            {
                this._TableLevelAfloat = value;
            }
        }


        /// <summary>
        /// These return ucLevel's own list instances rather than copies made here.
        /// </summary>
        public List<long> ListIDLevel1 { get { return ucLevel.ListIDLevel1; } }
        public List<long> ListIDLevel2 { get { return ucLevel.ListIDLevel2; } }
        public List<long> ListIDLevel3 { get { return ucLevel.ListIDLevel3; } }


        string _TableLevelAfloat;
        /// <summary>
        /// Order matters: the pSalMali defaults come first, then setDefaultValue, then the nudSal
        /// range, and finally the radio and checkbox defaults.
        /// </summary>
        private void frmGetChart_Load(object sender, EventArgs e)
        {
            Utilities.StyleControl.StyleForm(this, false);
            if (pSalMali.Visible)
            {
                txtSalMali.Text = Kernel.CurrentSalMaliCode.ToString();
                txtSalMali2.Text = Kernel.SalMaliName;



                SalMali = Kernel.CurrentSalMaliCode.ToString();
                NameSalMali = Kernel.SalMaliName;

            }
            // Defaults for every other panel are filled here, whichever panels are shown.
            setDefaultValue();
            if (pSal.Visible)
            {
                // The row count sets the nudSal range. One row fixes the minimum, maximum and
                // value at the current year and disables the spinner. Three rows allow the current
                // year through the current year plus 1. Zero rows leave the designer range
                // untouched.
                DataTable dt2 = objSelects.Get_Where(fildSal, tableSal, whereSal, OrderBySal);
                if (dt2.Rows.Count == 1)
                {
                    nudSal.Minimum = Kernel.intCurrentSal;
                    nudSal.Maximum = Kernel.intCurrentSal;
                    nudSal.Value = Kernel.intCurrentSal;
                    nudSal.Enabled = false;

                }
                else if (dt2.Rows.Count > 1)
                {
                    nudSal.Minimum = Kernel.intCurrentSal;
                    nudSal.Maximum = Kernel.intCurrentSal + 1;
                    nudSal.Value = Kernel.intCurrentSal;
                    nudSal.Enabled = true;

                }

            }
            if (pRyialTedad.Visible)
            {
                rbRyial.Checked = true;
            }

            if (pActiveDeactive.Visible)
            {
                cbActive.Checked = true;

            }
        }
        private void DoPre()
        {
        }

        private void DoNext()
        {
        }

        private void DoEscape()
        {
        }
        /// <summary>
        /// Registers the input boxes with KeysEnter in the panels' top-to-bottom order, then passes
        /// each panel and pBtn to SetStyleControlForForm.
        /// </summary>
        private void DefineKey()
        {
            KeysEnter.Add(txtSalMali);
            KeysEnter.Add(nudSal);
            KeysEnter.Add(comMah);

            KeysEnter.Add(txtAzTarikh);
            KeysEnter.Add(txtTaTarikh);

            KeysEnter.Add(txtCodeHesab);

            KeysEnter.Add(txtCodeCala);
            KeysEnter.Add(txtCodeCala);
            KeysEnter.Add(txtCode_kkk);
            KeysEnter.Add(txtCodeAnbar);
            KeysEnter.Add(txtSynehKar);
            
            SetStyleControlForForm(pSal);
            SetStyleControlForForm(pSalMali);
            SetStyleControlForForm(pMah);


            SetStyleControlForForm(pTarikh);
            SetStyleControlForForm(pActiveDeactive);
            SetStyleControlForForm(pRyialTedad);
            SetStyleControlForForm(pHesab);

            SetStyleControlForForm(pGroupORCala);
            SetStyleControlForForm(pCode_kkk);
            SetStyleControlForForm(pAnbar);
            SetStyleControlForForm(pSynehKar);
            SetStyleControlForForm(pLevel);
           
            SetStyleControlForForm(pBtn);
        }

        /// <summary>
        /// DialogResult is set to Cancel before Close so ShowDialog returns Cancel.
        /// OutputPermission gets "" here and "Add" from BtnOK_Click.
        /// </summary>
        private void DoExit()
        {


            DialogResult = System.Windows.Forms.DialogResult.Cancel;

            OutputPermission("");
            Close();
        }

        private void nudSal_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// All six Leave handlers follow one pattern. Non-empty text shows the panel again and
        /// calls Control_Validating with a title string, a mode number and the panel text. Empty
        /// text calls it with a blank title and mode 0.
        /// </summary>
        private void txtSalMali_Leave(object sender, EventArgs e)
        {
            if ((sender as Control).Text != string.Empty)
            {
                titleSalMali = "32,^سال مالی%";
                pSalMali.Visible = true;
                Control_Validating((sender as Control), (sender as Control), labNameKala.Text
                                , titleSalMali, string.Empty, 2, pSalMali.Text);
            }
            else
            {
                Control_Validating((sender as Control), (sender as Control), labNameKala.Text
                             , "", string.Empty,0, pSalMali.Text);

            }
           
          
        }

        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            if ((sender as Control).Text != string.Empty)
            {
                string titleHesab = "4,^حسابداری%";
                pHesab.Visible = true;
                // With showLevelAfloat true, "Level3" is passed, and otherwise "Level5". This
                // handler uses mode 1, while the other code boxes use 2.
                Control_Validating(txtCodeHesab, txtCodeHesab, labOnvan, titleHesab, showLevelAfloat==true? "Level3":"Level5", 1, pHesab.Text);

            }
            else
            {
                Control_Validating(txtCodeHesab, txtCodeHesab, labNameKala, "", "",0, pHesab.Text);

            }
        }

        /// <summary>
        /// The goods box passes "Cala" as the key string together with labNameKala.
        /// </summary>
        private void txtCodeCala_Leave(object sender, EventArgs e)
        {
            if ((sender as Control).Text != string.Empty)
            {
                string titleCala = "6,^انبار%";
                pGroupORCala.Visible = true;
                Control_Validating(txtCodeCala, txtCodeCala, labNameKala, titleCala, "Cala", 2, pGroupORCala.Text);
            }
            else
            {
                Control_Validating(txtCodeCala, txtCodeCala, labNameKala, "", "",0, pGroupORCala.Text);

            }

          
        }

        /// <summary>
        /// Uses the same "Cala" key as txtCodeCala, but writes into labNameKala2.
        /// </summary>
        private void txtCode_kkk_Leave(object sender, EventArgs e)
        {

            if ((sender as Control).Text != string.Empty)
            {
                string titleKala_k = "201,^انبار%";
                pCode_kkk.Visible = true;
                Control_Validating(txtCode_kkk, txtCode_kkk, labNameKala2, titleKala_k, "Cala", 2, pCode_kkk.Text);
            }
            else
            {
                Control_Validating(txtCode_kkk, txtCode_kkk, labNameKala2, "", "",0, pCode_kkk.Text);
            }
        }

        /// <summary>
        /// Passes an empty key string, unlike the goods handlers.
        /// </summary>
        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
            if ((sender as Control).Text != string.Empty)
            {
                string titleAnbar = "6,^کارشناس%";
                pAnbar.Visible = true;
                Control_Validating(txtCodeAnbar, txtCodeAnbar, labNameAnbar, titleAnbar, string.Empty, 2, pAnbar.Text);
            }
            else
            {
                Control_Validating(txtCodeAnbar, txtCodeAnbar, labNameAnbar, "", string.Empty, 0, pAnbar.Text);
            }
           
          

        }

        /// <summary>
        /// Passes "HameSanad" as the key string.
        /// </summary>
        private void txtSynehKar_Leave(object sender, EventArgs e)
        {
            if ((sender as Control).Text != string.Empty)
            {
                string titleSynehKar = "8,^سابقه کار%";
                pSynehKar.Visible = true;
                Control_Validating(txtSynehKar, txtSynehKar, labNameSynehKar, titleSynehKar, "HameSanad", 2, pSynehKar.Text);
            }
            else
            {
                Control_Validating(txtSynehKar, txtSynehKar, labNameSynehKar, "", string.Empty, 0, pSynehKar.Text);

            }
            

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        /// <summary>
        /// Checks required fields in this order; the first empty one gets focus and the dialog
        /// stays open. Date range and levels are not checked.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Only the first empty box gets focus. For example, if pHesab and pAnbar are both
            // visible and empty, txtCodeHesab is focused and the store box is not reached.
            if (pSalMali.Visible)
            {
                if (txtSalMali.Text == string.Empty)
                {
                    txtSalMali.Focus();
                    return;
                }
            }
            if (pHesab.Visible)
            {
                if (txtCodeHesab.Text == string.Empty)
                {
                    txtCodeHesab.Focus();
                    return;
                }
            }
            if (pCode_kkk.Visible)
            {
                if (txtCode_kkk.Text == string.Empty)
                {
                    txtCode_kkk.Focus();
                    return;
                }
            }
            if (pGroupORCala.Visible)
            {
                if (txtCodeCala.Text == string.Empty)
                {
                    txtCodeCala.Focus();
                    return;
                }
            }
            if (pAnbar.Visible)
            {
                if (txtCodeAnbar.Text == string.Empty)
                {
                    txtCodeAnbar.Focus();
                    return;
                }
            }
            if (pSynehKar.Visible)
            {
                if (txtSynehKar.Text == string.Empty)
                {
                    txtSynehKar.Focus();
                    return;
                }
            }
            // OK is set before Close so ShowDialog returns OK, and the caller may then read the
            // code properties.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            OutputPermission("Add");
            Close();

        }

        /// <summary>
        /// Focus is set here, after the form is on screen, because Focus has no effect on a control
        /// that is not yet visible. Panels are tried in a fixed priority. For example, with pSal
        /// and pHesab both visible, nudSal gets focus. BtnOK is made visible only in the first six
        /// branches, and the later branches leave it at its designer state.
        /// </summary>
        private void frmGetChart_Shown(object sender, EventArgs e)
        {

            if (pSal.Visible)
            {

                BtnOK.Visible = true;

                nudSal.Focus();

            }
            else if (pSalMali.Visible)
            {

                BtnOK.Visible = true;

                txtSalMali.Focus();

            }
            else if (pRyialTedad.Visible)
            {
                BtnOK.Visible = true;
                rbRyial.Focus();

            }
            else if (pMah.Visible)
            {
                BtnOK.Visible = true;

                comMah.Focus();

            }
            else if(pActiveDeactive.Visible)
            {
                BtnOK.Visible = true;
                cbActive.Focus();

            }
            else if(pTarikh.Visible)
            {
                BtnOK.Visible = true;
                txtAzTarikh.Focus();

            }
           else if(pHesab.Visible)
            {
                txtCodeHesab.Focus();

            }
           else if(pGroupORCala.Visible)
            {
                txtCodeCala.Focus();

            }
           else if(pCode_kkk.Visible)
            {
                txtCode_kkk.Focus();

            }
           else if(pAnbar.Visible)
            {
                txtCodeAnbar.Focus();

            }
           else if(pSynehKar.Visible)
            {
                txtSynehKar.Focus();

            }
           else if(pLevel.Visible)
            {
                ucLevel.txtLevel1.Focus();

            }
        }

        /// <summary>
        /// For each visible code panel whose name label is still empty, this writes a zero-padded
        /// Kernel default into the code box and calls Control_Validating with a null sender and
        /// null titles. For example, "{0:00000}" turns 42 into "00042", and the 14-digit format
        /// turns 123 into "00000000000123".
        /// </summary>
        private void setDefaultValue()
        {
            // When the flag is off, ucLevel is hidden. pLevel keeps the visibility the constructor
            // gave it.
            if (showLevelAfloat)
            {
                ucLevel.TableLevels = _TableLevelAfloat;
                ucLevel.txtLevel1.Focus();
                pLevel.Visible = true;
            }
            else
            {
                ucLevel.Visible = false;

            }
            // The empty-label check keeps a name that is already filled from being replaced with
            // the default code.
            if (pHesab.Visible)
            {
                if (string.IsNullOrEmpty(labOnvan.Text))
                {

                    txtCodeHesab.Text = string.Format("{0:00000000000000}", Convert.ToInt64(Kernel.intCurrentBankCode));



                    Control_Validating(null, txtCodeHesab, labOnvan, null,null, 1, string.Empty);
                    titleHesab = "4,^حسابداری%";

                }
            }

            if (pGroupORCala.Visible)
            {
                if (string.IsNullOrEmpty(labNameKala.Text))
                {
                    txtCodeCala.Text = string.Format("{0:00000}", Kernel.intCurrentGroupCode_kkk);


                    Control_Validating(null, txtCodeCala, labNameKala, null,null, 2, string.Empty);

                    titleCala = "6,^انبار%";
                }
            }

            if (pCode_kkk.Visible || pAnbar.Visible)
            {

                titleCala = "6,^انبار%";
                titleKala_k = "201,^کالا%";



            }
            // Uses a 13-digit pad, so 7 becomes "0000000000007".
            if (pCode_kkk.Visible)
            {
                if (string.IsNullOrEmpty(labNameKala2.Text))
                {
                    txtCode_kkk.Text = string.Format("{0:0000000000000}", Kernel.intCurrentCala_kkk);
                    Control_Validating(null, txtCode_kkk, labNameKala2, null, null, 2, string.Empty);


                }
            }

            if (pAnbar.Visible)
            {
                if (string.IsNullOrEmpty(labNameAnbar.Text))
                {
                    txtCodeAnbar.Text = Kernel.str8(Kernel.CurrentBracnch.ToString());

                    Control_Validating(null, txtCodeAnbar, labNameAnbar, null, null, 2, string.Empty);
                    titleAnbar = "6,^شعبه%";
                }


            }

            // The block after this one writes the current code again whenever pSynehKar is
            // visible, even when labNameSynehKar already had text.
            if (pSynehKar.Visible)
            {



                if (string.IsNullOrEmpty(labNameSynehKar.Text))
                {
                    txtSynehKar.Text = string.Format("{0:00000000}", Kernel.intCurrentCodeSynehKar);

                    Control_Validating(null, txtSynehKar, labNameSynehKar, null, null, 2, string.Empty);
                    titleSynehKar = "8,^سابقه کار%";
                }


            }
            if (pSynehKar.Visible)
            {
                txtSynehKar.Text = string.Format("{0:00000000}", Kernel.intCurrentCodeSynehKar);

            }
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base form release everything else.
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
        /// Builds every control. The Top-docked panels are added to panel2 in reverse, because
        /// WinForms docks the last-added control first, so they stack with pSal at the top and
        /// pLevel at the bottom. Hidden panels take no space. pBtn is docked Bottom and is added
        /// after panel2, which fills the remainder.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pBtn = new System.Windows.Forms.Panel();
            this.btnExit = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.BtnOK = new UserControls.UCButton();
            this.pSal = new System.Windows.Forms.Panel();
            this.nudSal = new UserControls.MyNumericUpDown();
            this.label1 = new UserControls.UCLabel();
            this.label3 = new UserControls.UCLabel();
            this.pSalMali = new System.Windows.Forms.Panel();
            this.txtSalMali = new Amin8TextBox();
            this.txtSalMali2 = new Amin8TextBox();
            this.amin8Label5 = new UserControls.UCLabel();
            this.pMah = new System.Windows.Forms.Panel();
            this.label4 = new UserControls.UCLabel();
            this.comMah = new UserControls.MyComboBox();
            this.label2 = new UserControls.UCLabel();
            this.pTarikh = new System.Windows.Forms.Panel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.amin8Label3 = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.pActiveDeactive = new System.Windows.Forms.Panel();
            this.cbActive = new UserControls.MyCheckBox();
            this.cbDeactive = new UserControls.MyCheckBox();
            this.pRyialTedad = new System.Windows.Forms.Panel();
            this.rbRyial = new UserControls.MyRadioButton();
            this.rbTedad = new UserControls.MyRadioButton();
            this.pHesab = new System.Windows.Forms.Panel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.labOnvan = new UserControls.UCLabel();
            this.pGroupORCala = new System.Windows.Forms.Panel();
            this.amin8Label4 = new UserControls.UCLabel();
            this.txtCodeCala = new Amin8TextBox();
            this.labNameKala = new UserControls.UCLabel();
            this.pCode_kkk = new System.Windows.Forms.Panel();
            this.amin8Label7 = new UserControls.UCLabel();
            this.txtCode_kkk = new Amin8TextBox();
            this.labNameKala2 = new UserControls.UCLabel();
            this.pAnbar = new System.Windows.Forms.Panel();
            this.amin8Label6 = new UserControls.UCLabel();
            this.txtCodeAnbar = new Amin8TextBox();
            this.labNameAnbar = new UserControls.UCLabel();
            this.pSynehKar = new System.Windows.Forms.Panel();
            this.amin8Label9 = new UserControls.UCLabel();
            this.txtSynehKar = new Amin8TextBox();
            this.labNameSynehKar = new UserControls.UCLabel();
            this.pLevel = new System.Windows.Forms.Panel();
            this.ucLevel = new Amin8LevelAfloat();
            this.SuspendLayout();

            // pSal
            this.label1.Location = new System.Drawing.Point(320, 6);
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.nudSal.Location = new System.Drawing.Point(240, 4);
            this.nudSal.Size = new System.Drawing.Size(75, 24);
            this.nudSal.Leave += new System.EventHandler(this.nudSal_Leave);
            this.label3.Location = new System.Drawing.Point(10, 6);
            this.label3.Size = new System.Drawing.Size(220, 20);
            this.pSal.Controls.Add(this.label1);
            this.pSal.Controls.Add(this.nudSal);
            this.pSal.Controls.Add(this.label3);
            this.pSal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSal.Height = 32;
            this.pSal.Name = "pSal";

            // pSalMali
            this.amin8Label5.Location = new System.Drawing.Point(320, 6);
            this.amin8Label5.Size = new System.Drawing.Size(90, 20);
            this.amin8Label5.Text = "سال مالی";
            this.txtSalMali.Location = new System.Drawing.Point(200, 4);
            this.txtSalMali.Size = new System.Drawing.Size(115, 24);
            this.txtSalMali.Leave += new System.EventHandler(this.txtSalMali_Leave);
            this.txtSalMali2.Location = new System.Drawing.Point(10, 4);
            this.txtSalMali2.Size = new System.Drawing.Size(185, 24);
            this.txtSalMali2.ReadOnly = true;
            this.pSalMali.Controls.Add(this.amin8Label5);
            this.pSalMali.Controls.Add(this.txtSalMali);
            this.pSalMali.Controls.Add(this.txtSalMali2);
            this.pSalMali.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSalMali.Height = 32;
            this.pSalMali.Name = "pSalMali";

            // pMah
            this.label4.Location = new System.Drawing.Point(320, 6);
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Text = "ماه";
            this.comMah.Location = new System.Drawing.Point(200, 4);
            this.comMah.Size = new System.Drawing.Size(115, 24);
            this.label2.Location = new System.Drawing.Point(10, 6);
            this.label2.Size = new System.Drawing.Size(185, 20);
            this.pMah.Controls.Add(this.label4);
            this.pMah.Controls.Add(this.comMah);
            this.pMah.Controls.Add(this.label2);
            this.pMah.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMah.Height = 32;
            this.pMah.Name = "pMah";

            // pTarikh
            this.amin8Label2.Location = new System.Drawing.Point(320, 6);
            this.amin8Label2.Size = new System.Drawing.Size(90, 20);
            this.txtAzTarikh.Location = new System.Drawing.Point(210, 4);
            this.txtAzTarikh.Size = new System.Drawing.Size(100, 24);
            this.amin8Label3.Location = new System.Drawing.Point(180, 6);
            this.amin8Label3.Size = new System.Drawing.Size(25, 20);
            this.txtTaTarikh.Location = new System.Drawing.Point(70, 4);
            this.txtTaTarikh.Size = new System.Drawing.Size(100, 24);
            this.pTarikh.Controls.Add(this.amin8Label2);
            this.pTarikh.Controls.Add(this.txtAzTarikh);
            this.pTarikh.Controls.Add(this.amin8Label3);
            this.pTarikh.Controls.Add(this.txtTaTarikh);
            this.pTarikh.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTarikh.Height = 32;
            this.pTarikh.Name = "pTarikh";

            // pActiveDeactive
            this.cbActive.Location = new System.Drawing.Point(220, 6);
            this.cbActive.Size = new System.Drawing.Size(110, 20);
            this.cbDeactive.Location = new System.Drawing.Point(100, 6);
            this.cbDeactive.Size = new System.Drawing.Size(110, 20);
            this.pActiveDeactive.Controls.Add(this.cbActive);
            this.pActiveDeactive.Controls.Add(this.cbDeactive);
            this.pActiveDeactive.Dock = System.Windows.Forms.DockStyle.Top;
            this.pActiveDeactive.Height = 32;
            this.pActiveDeactive.Name = "pActiveDeactive";

            // pRyialTedad
            this.rbRyial.Location = new System.Drawing.Point(220, 6);
            this.rbRyial.Size = new System.Drawing.Size(110, 20);
            this.rbRyial.Text = "ریالی";
            this.rbTedad.Location = new System.Drawing.Point(100, 6);
            this.rbTedad.Size = new System.Drawing.Size(110, 20);
            this.rbTedad.Text = "تعدادی";
            this.pRyialTedad.Controls.Add(this.rbRyial);
            this.pRyialTedad.Controls.Add(this.rbTedad);
            this.pRyialTedad.Dock = System.Windows.Forms.DockStyle.Top;
            this.pRyialTedad.Height = 32;
            this.pRyialTedad.Name = "pRyialTedad";

            // pHesab
            this.amin8Label1.Location = new System.Drawing.Point(320, 6);
            this.amin8Label1.Size = new System.Drawing.Size(90, 20);
            this.txtCodeHesab.Location = new System.Drawing.Point(200, 4);
            this.txtCodeHesab.Size = new System.Drawing.Size(115, 24);
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            this.labOnvan.Location = new System.Drawing.Point(10, 6);
            this.labOnvan.Size = new System.Drawing.Size(185, 20);
            this.pHesab.Controls.Add(this.amin8Label1);
            this.pHesab.Controls.Add(this.txtCodeHesab);
            this.pHesab.Controls.Add(this.labOnvan);
            this.pHesab.Dock = System.Windows.Forms.DockStyle.Top;
            this.pHesab.Height = 32;
            this.pHesab.Name = "pHesab";

            // pGroupORCala
            this.amin8Label4.Location = new System.Drawing.Point(320, 6);
            this.amin8Label4.Size = new System.Drawing.Size(90, 20);
            this.txtCodeCala.Location = new System.Drawing.Point(200, 4);
            this.txtCodeCala.Size = new System.Drawing.Size(115, 24);
            this.txtCodeCala.Leave += new System.EventHandler(this.txtCodeCala_Leave);
            this.labNameKala.Location = new System.Drawing.Point(10, 6);
            this.labNameKala.Size = new System.Drawing.Size(185, 20);
            this.pGroupORCala.Controls.Add(this.amin8Label4);
            this.pGroupORCala.Controls.Add(this.txtCodeCala);
            this.pGroupORCala.Controls.Add(this.labNameKala);
            this.pGroupORCala.Dock = System.Windows.Forms.DockStyle.Top;
            this.pGroupORCala.Height = 32;
            this.pGroupORCala.Name = "pGroupORCala";

            // pCode_kkk
            this.amin8Label7.Location = new System.Drawing.Point(320, 6);
            this.amin8Label7.Size = new System.Drawing.Size(90, 20);
            this.txtCode_kkk.Location = new System.Drawing.Point(200, 4);
            this.txtCode_kkk.Size = new System.Drawing.Size(115, 24);
            this.txtCode_kkk.Leave += new System.EventHandler(this.txtCode_kkk_Leave);
            this.labNameKala2.Location = new System.Drawing.Point(10, 6);
            this.labNameKala2.Size = new System.Drawing.Size(185, 20);
            this.pCode_kkk.Controls.Add(this.amin8Label7);
            this.pCode_kkk.Controls.Add(this.txtCode_kkk);
            this.pCode_kkk.Controls.Add(this.labNameKala2);
            this.pCode_kkk.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCode_kkk.Height = 32;
            this.pCode_kkk.Name = "pCode_kkk";

            // pAnbar
            this.amin8Label6.Location = new System.Drawing.Point(320, 6);
            this.amin8Label6.Size = new System.Drawing.Size(90, 20);
            this.txtCodeAnbar.Location = new System.Drawing.Point(200, 4);
            this.txtCodeAnbar.Size = new System.Drawing.Size(115, 24);
            this.txtCodeAnbar.Leave += new System.EventHandler(this.txtCodeAnbar_Leave);
            this.labNameAnbar.Location = new System.Drawing.Point(10, 6);
            this.labNameAnbar.Size = new System.Drawing.Size(185, 20);
            this.pAnbar.Controls.Add(this.amin8Label6);
            this.pAnbar.Controls.Add(this.txtCodeAnbar);
            this.pAnbar.Controls.Add(this.labNameAnbar);
            this.pAnbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pAnbar.Height = 32;
            this.pAnbar.Name = "pAnbar";

            // pSynehKar
            this.amin8Label9.Location = new System.Drawing.Point(320, 6);
            this.amin8Label9.Size = new System.Drawing.Size(90, 20);
            this.txtSynehKar.Location = new System.Drawing.Point(200, 4);
            this.txtSynehKar.Size = new System.Drawing.Size(115, 24);
            this.txtSynehKar.Leave += new System.EventHandler(this.txtSynehKar_Leave);
            this.labNameSynehKar.Location = new System.Drawing.Point(10, 6);
            this.labNameSynehKar.Size = new System.Drawing.Size(185, 20);
            this.pSynehKar.Controls.Add(this.amin8Label9);
            this.pSynehKar.Controls.Add(this.txtSynehKar);
            this.pSynehKar.Controls.Add(this.labNameSynehKar);
            this.pSynehKar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSynehKar.Height = 32;
            this.pSynehKar.Name = "pSynehKar";

            // pLevel
            this.ucLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pLevel.Controls.Add(this.ucLevel);
            this.pLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pLevel.Height = 96;
            this.pLevel.Name = "pLevel";

            // pBtn
            this.BtnOK.Location = new System.Drawing.Point(300, 6);
            this.BtnOK.Size = new System.Drawing.Size(100, 30);
            this.BtnOK.Text = "تایید";
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            this.btnEdit.Location = new System.Drawing.Point(160, 6);
            this.btnEdit.Size = new System.Drawing.Size(100, 30);
            this.btnEdit.Text = "اصلاح";
            this.btnExit.Location = new System.Drawing.Point(20, 6);
            this.btnExit.Size = new System.Drawing.Size(100, 30);
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.pBtn.Controls.Add(this.BtnOK);
            this.pBtn.Controls.Add(this.btnEdit);
            this.pBtn.Controls.Add(this.btnExit);
            this.pBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBtn.Height = 42;
            this.pBtn.Name = "pBtn";

            // panel2
            this.panel2.Controls.Add(this.pLevel);
            this.panel2.Controls.Add(this.pSynehKar);
            this.panel2.Controls.Add(this.pAnbar);
            this.panel2.Controls.Add(this.pCode_kkk);
            this.panel2.Controls.Add(this.pGroupORCala);
            this.panel2.Controls.Add(this.pHesab);
            this.panel2.Controls.Add(this.pRyialTedad);
            this.panel2.Controls.Add(this.pActiveDeactive);
            this.panel2.Controls.Add(this.pTarikh);
            this.panel2.Controls.Add(this.pMah);
            this.panel2.Controls.Add(this.pSalMali);
            this.panel2.Controls.Add(this.pSal);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";

            // amin8GroupPanel1
            this.amin8GroupPanel1.Controls.Add(this.panel2);
            this.amin8GroupPanel1.Controls.Add(this.pBtn);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";

            // frmGetChart
            this.ClientSize = new System.Drawing.Size(420, 480);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Name = "frmGetChart";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmGetChart_Load);
            this.Shown += new System.EventHandler(this.frmGetChart_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owned by the form and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton BtnOK;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pSal;
        /// <summary>
        /// These internal fields can be reached by other classes in the same assembly, unlike the
        /// private ones.
        /// </summary>
        internal Amin8TextBox txtSalMali;
        private UserControls.MyNumericUpDown nudSal;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel label3;
        private System.Windows.Forms.Panel pSalMali;
        internal Amin8TextBox txtSalMali2;
        private UserControls.UCLabel amin8Label5;
        private Amin8LevelAfloat ucLevel;
        private System.Windows.Forms.Panel pSynehKar;
        internal UserControls.UCLabel labNameSynehKar;
        internal Amin8TextBox txtSynehKar;
        private UserControls.UCLabel amin8Label9;
        private System.Windows.Forms.Panel pAnbar;
        private Amin8TextBox txtCodeAnbar;
        private Amin8TextBox txtAzTarikh;
        private Amin8TextBox txtTaTarikh;
        private Amin8TextBox txtCodeHesab;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCLabel labNameAnbar;
        private System.Windows.Forms.Panel pCode_kkk;
        private Amin8TextBox txtCode_kkk;
        internal UserControls.UCLabel labNameKala2;
        private UserControls.UCLabel amin8Label7;
        private System.Windows.Forms.Panel pGroupORCala;
        private Amin8TextBox txtCodeCala;
        internal UserControls.UCLabel labNameKala;
        private UserControls.UCLabel amin8Label4;
        private System.Windows.Forms.Panel pHesab;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel labOnvan;
        private System.Windows.Forms.Panel pRyialTedad;
        private UserControls.MyRadioButton rbRyial;
        private UserControls.MyRadioButton rbTedad;
        private System.Windows.Forms.Panel pActiveDeactive;
        private UserControls.MyCheckBox cbDeactive;
        private UserControls.MyCheckBox cbActive;
        private System.Windows.Forms.Panel pTarikh;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel amin8Label3;
        private System.Windows.Forms.Panel pMah;
        private UserControls.UCLabel label4;
        private UserControls.MyComboBox comMah;
        private UserControls.UCLabel label2;
        private System.Windows.Forms.Panel pLevel;
        private System.Windows.Forms.Panel pBtn;

    }
}
