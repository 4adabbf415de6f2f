/*
 * A modal dialog that collects filters — date range, factor number range, account, goods group,
 * store and a level selection — and fetches matching stock rows (codekala, namekala, edafe, kam,
 * mojodi and the two prices) into dtSelected. The caller must set ListCodeGorouhKala before the
 * form loads. Its first element picks one of three modes, and its second must be in that mode's
 * allowed list. Most getters return their value only for a given mode or list size, and give 0 or
 * an empty string otherwise. The constructor styles labels from the types table and the grid
 * settings, and decides whether the level panel shows. The Shown handler and pnlDate's
 * VisibleChanged handler move the fields into place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    public class frmGet_SarJamTedadiKala : Amin8Form
    {
        /// <summary>
        /// Must be set by the caller before Load, which reads element 0. Element 0 is the mode (1,
        /// 2 or 3), element 1 is checked against that mode's list, and element 2 is passed as the
        /// last procedure argument.
        /// </summary>
        public List<decimal> ListCodeGorouhKala;
        clsDataBase.Selects objSelects;
        /// <summary>
        /// Filled by btnRegister_Click and read by the caller through DtSelected. It keeps its
        /// earlier value when no mode branch matches.
        /// </summary>
        private DataTable dtSelected;

        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel gp;
        private UserControls.UCLabel labNameHesab;
        private Amin8TextBox txtCodeHesab;
        private UserControls.UCLabel laCodeHesab;
        private UserControls.UCLabel labNameGorouhKala;
        private UserControls.UCLabel laCodeGorouhKala;
        private Amin8TextBox txtCodeGorouhKala;
        private Amin8TextBox txtAzFactor;
        private UserControls.UCLabel laAzFactor;
        private Amin8TextBox txtTaFactor;
        private UserControls.UCLabel laTaTarikh;
        private Amin8TextBox txtAzTarikh;
        private UserControls.UCLabel laAzTarikh;
        private Amin8TextBox txtTaTarikh;
        private UserControls.UCLabel laTaFactor;
        private UserControls.UCLabel labNameAnbar;
        private UserControls.UCLabel laCodeAnbar;
        private Amin8TextBox txtCodeAnbar;
        private UserControls.UCLabel labCodeKala2;
        private UserControls.UCLabel labNameKala2;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Panel pnlNo;
        private System.Windows.Forms.Panel pnlLevel;
        private Amin8LevelAfloat ucLevel;
        private System.Windows.Forms.Panel pnlAnbar;
        private System.Windows.Forms.Panel pnlCala2;
        private System.Windows.Forms.Panel pnlCala;
        private System.Windows.Forms.Panel pnlHesab;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnRegister;

        /// <summary>
        /// Gives the account code only in mode 1 (first element 1) and 0 in every other mode. The
        /// list needs at least one element.
        /// </summary>
        public decimal CodeHesab
        {
            get
            {
                if (ListCodeGorouhKala[0] == 1)
                    return txtCodeHesab.DecimalValue;
                else
                    return 0;
            }
        }

        public string NameHesab
        {
            get
            {
                if (ListCodeGorouhKala[0] == 1)
                    return labNameHesab.Text;
                else
                    return "";
            }
        }
        
        /// <summary>
        /// Gives the code only when the list has exactly one element, truncated to int, and 0
        /// otherwise. Example: {12} gives 12, while {1, 3, 0} gives 0.
        /// </summary>
        public int CodeGorouhKala
        {
            get
            {
                if (ListCodeGorouhKala.Count == 1)
                    return (int)ListCodeGorouhKala[0];
                else
                    return 0;
            }
        }

        public string NameGorouhKala
        {
            get
            {
                if (ListCodeGorouhKala.Count == 1)
                    return labNameGorouhKala.Text;
                else
                    return "";
            }
        }

        /// <summary>
        /// Reads txtCodeGorouhKala, the box under the goods group label, truncated to int.
        /// </summary>
        public int CodeKala2
        {
            get
            {
                return (int)txtCodeGorouhKala.DecimalValue;
            }
        }

        public string NameKala2
        {
            get
            {
                return labNameKala2.Text;
            }
        }

        /// <summary>
        /// Gives the store code only when the list has exactly one element, and 0 otherwise.
        /// </summary>
        public int CodeAnbar
        {
            get
            {
                if (ListCodeGorouhKala.Count == 1)
                    return (int)txtCodeAnbar.DecimalValue;
                else
                    return 0;
            }
        }

        public string NameAnbar
        {
            get
            {
                if (ListCodeGorouhKala.Count == 1)
                    return labNameAnbar.Text;
                else
                    return "";
            }
        }

        /// <summary>
        /// Gives the date box's Shamsi text. btnRegister_Click checks it with PersianDate.IsValid.
        /// </summary>
        public string AzTarikh
        {
            get
            {
                return txtAzTarikh.ShamsiDate;
            }
        }

        public string TaTarikh
        {
            get
            {
                return txtTaTarikh.ShamsiDate;
            }
        }

        /// <summary>
        /// The cast truncates the decimal. Example: 12.7 becomes 12. The same holds for TaFactor.
        /// </summary>
        public int AzFactor
        {
            get
            {
                return (int)txtAzFactor.DecimalValue;
            }
        }

        public int TaFactor
        {
            get
            {
                return (int)txtTaFactor.DecimalValue;
            }
        }

        
        /// <summary>
        /// This getter and the next four pass the level control's current values straight through
        /// to the caller.
        /// </summary>
        public string TitleExpLevelAfloat
        {
            get
            {
                return ucLevel.Title;
            }
        }


        public string ExpLevelAfloat
        {
            get
            {
                return ucLevel.Exp;
            }
        }

        public bool ShowLevel1
        {
            get
            {
                return ucLevel.ShowLevel1;
            }
        }
        
        public bool ShowLevel2
        {
            get
            {
                return ucLevel.ShowLevel2;
            }
        }
        
        public bool ShowLevel3
        {
            get
            {
                return ucLevel.ShowLevel3;
            }
        }

        public DataTable DtSelected
        {
            get
            {
                return dtSelected;
            }
            set
            {
                dtSelected = value;
            }
        }

        /// <summary>
        /// Hold the level row found in the constructor. If they stay 0 and empty, pnlLevel is
        /// hidden.
        /// </summary>
        public int codeTitle;
        public string nameTitle;



        /// <summary>
        /// Hides the account and store rows, then reads the types table and grid settings to set up
        /// the level control, the goods label and the group name style.
        /// </summary>
        public frmGet_SarJamTedadiKala(DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr)
            : base(pCurrentUser, "سرجمع تعدادی کالا", new List<int>() { 4 }, pESetrr)
        {
            InitializeComponent();
            SetLocSize();

            laCodeHesab.Visible = txtCodeHesab.Visible = labNameHesab.Visible = false;
            laCodeAnbar.Visible = txtCodeAnbar.Visible = labNameAnbar.Visible = false;

            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString))
            {
                // The name of the types row with code 152 is what a level row's type must equal
                // below.
                type tbType = db.types.SingleOrDefault(p => p.code == 152);

                codeTitle = 0;
                nameTitle = "";
                // The first row whose tablename is "kala" and whose type equals that name wins,
                // and break stops the search there.
                foreach (DataRow dr in dbControler.dtLevelsAfloat.Rows)
                {
                    if (dr["tablename"].ToString() == "kala")
                        if (dr["type"].ToString() == tbType.name)
                        {
                            codeTitle = (int)dr["code"];
                            nameTitle = dr["name" + tableName].ToString();
                            break;
                        }
                }

                // No matching row leaves both values at their start, so the level panel is hidden.
                // Otherwise the level control gets the title and the defaults from the types row
                // named "Level1".
                if (codeTitle == 0 && nameTitle == "")
                    pnlLevel.Visible = false;
                else
                {
                    tbType = db.types.SingleOrDefault(p => p.name == "Level1");
                    
                    ucLevel.ControlerLevelsAfloat(codeTitle, nameTitle);
                    ucLevel.SetDefault(false, tbType.code, true, tbType.Level1, tbType.Level2, tbType.Level3, "", false, true, true);
                }

                // The "کالا-کالا" row gives the goods label its text (name2) and its background
                // image.
                tbType = db.types.SingleOrDefault(p => p.name == "کالا-کالا");
                labCodeKala2.Text = tbType.name2;
                Bitmap btm = new Utilities.BMP(tbType.image.ToArray()).IBitmap;
                if (btm == null)
                    labCodeKala2.BackColor = this.BackColor;
                else
                {
                    labCodeKala2.BackColor = Color.FromArgb(220, 215, 195);
                    labCodeKala2.BackgroundImage = btm;

                    // The image keeps its aspect ratio at 0.8 of the width saved for this label
                    // under ModCode. Example: a 200×100 image gives r = 2, and a saved width of 30
                    // gives h = 24 and w = 48.
                    double r = btm.Width / (double)btm.Height;
                    int h = (int)(0.8 * (db.Settings_Grids.Single(p => p.Grid_Code == ModCode && p.Column_Name == labCodeKala2.Name).Column_Visible_Width));
                    int w = (int)(r * h);
                    labCodeKala2.ChangeWHImage(new Size(w, h), labCodeKala2.Size);
                }


                tbType = db.types.SingleOrDefault(p => p.name == "گروه-کالا");
                // The group name label takes its font and its ARGB color from the laNameGorouhKala
                // grid setting.
                Grids.Setting = db.Settings_Grids.SingleOrDefault(p => p.Grid_Code == ModCode && p.Column_Name == "laNameGorouhKala");
                labNameGorouhKala.Font = Grids.Setting.Column_Font;
                labNameGorouhKala.ForeColor = Color.FromArgb(Grids.Setting.Column_Color);

                type types = db.types.SingleOrDefault(p => p.code == 131);
                labNameAnbar.Text = types.name;
                btm = new Utilities.BMP(types.image.ToArray()).IBitmap;
                // With no image, the store label's background matches the form.
                if (btm == null)
                    labNameAnbar.BackColor = this.BackColor;

                // Every name label and code box starts empty.
                labNameHesab.Text = "";
                labNameGorouhKala.Text = "";
                labNameKala2.Text = "";
                labNameAnbar.Text = "";
                txtCodeHesab.Text = "";
                txtCodeGorouhKala.Text = "";
                txtCodeAnbar.Text = "";
            }
        }

        private void DoExit()
        {
            this.Close();
        }

        private void EvaluateForm()
        {
        }

        private void SetDefault()
        {
        }

        private void SetLocSize()
        {
        }

        /// <summary>
        /// Outside mode 1, the account and store rows are hidden again.
        /// </summary>
        private void frmGet_SarJamTedadiKala_Load(object sender, EventArgs e)
        {
            if (ListCodeGorouhKala[0] == 1)
            {
            }
            else
            {
                laCodeHesab.Visible = txtCodeHesab.Visible = labNameHesab.Visible = false;
                laCodeAnbar.Visible = txtCodeAnbar.Visible = labNameAnbar.Visible = false;
            }
            // KeyPreview lets the form see F10 and Escape before the focused control does.
            this.KeyPreview = true;
        }

        /// <summary>
        /// Moves the level control to pnlHesab's place if that panel is hidden. Otherwise, if
        /// pnlCala shows, it goes 10 pixels below pnlCala (145 + 45 + 10 = 200 with the designer
        /// bounds). Otherwise it goes to pnlLevel's place.
        /// </summary>
        private void frmGet_SarJamTedadiKala_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (!pnlHesab.Visible)
            {
                ucLevel.Left = pnlHesab.Left;
                ucLevel.Top = pnlHesab.Top;
            }
            else if (pnlCala.Visible)
            {
                ucLevel.Left = pnlCala.Left;
                ucLevel.Top = pnlCala.Top + pnlCala.Height + 10;
            }
            else
            {
                ucLevel.Left = pnlLevel.Left;
                ucLevel.Top = pnlLevel.Top;
            }
        }

        private void frmGet_SarJamTedadiKala_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F10:
                    // F10 runs the same path as the confirm button, including the date check.
                    btnRegister_Click(sender, EventArgs.Empty);
                    break;
                case Keys.Escape:
                    // Closing a form shown by ShowDialog without setting DialogResult leaves the
                    // caller with Cancel.
                    DoExit();
                    break;
                default:
                    break;
            }
        }

        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
        }

        private void txtCodeGorouhKala_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks dbControler.GetName for the name of the typed code in the anbar table with the
        /// filter " and type=3", passing the current label text along.
        /// </summary>
        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
            labNameAnbar.Text = dbControler.GetName(labNameAnbar.Text, (int)txtCodeAnbar.DecimalValue, "anbar", " and type=3", "ToAnbarName");
        }

        /// <summary>
        /// Checks the dates, then calls one stored procedure chosen by the mode in element 0 and by
        /// whether element 1 is in that mode's list. The inner test on the list's count picks
        /// between MojodiAreUed and MojodiAreUedChand.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            EvaluateForm();
            // A date typed that is no date is refused; an empty one takes every date.
            if (AzTarikh.Length > 0 && !PersianDate.IsValid(AzTarikh) || TaTarikh.Length > 0 && !PersianDate.IsValid(TaTarikh))
            {
                // Example: an empty AzTarikh with an invalid TaTarikh makes the second clause
                // true, so this message shows and the dialog stays open.
                ShowMsg("تاریخ معتبر نیست");
                return;
            }
            LinqDataBaseDataContext db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            // lst1, lst2 and lst3 hold the second elements allowed in modes 1, 2 and 3. Example:
            // {2, 7, x} matches mode 2 because 7 is in lst2.
            List<decimal> lst1 = new List<decimal>() { 1, 2, 5, 6 };
            List<decimal> lst2 = new List<decimal>() { 3, 7 };
            List<decimal> lst3 = new List<decimal>() { 4, 5, 6, 7 };
            if (ListCodeGorouhKala[0] == 1 && (lst1.IndexOf(ListCodeGorouhKala[1]) >= 0))
            {
                if (ListCodeGorouhKala.Count == 1)
                {
                    // The procedure's rows are narrowed to ten fields and copied into a DataTable
                    // whose columns carry the same names.
                    dtSelected = db.MojodiAreUed(AzTarikh, TaTarikh, AzFactor, TaFactor, CodeHesab, CodeGorouhKala, 0, 0, CodeKala2, 0, CodeAnbar, ucLevel.Level1, ucLevel.Level2, ucLevel.Level3, ucLevel.Exp, ucLevel.ShowLevel1, ucLevel.ShowLevel2, ucLevel.ShowLevel3, (int)ListCodeGorouhKala[1], (int)ListCodeGorouhKala[2]).Select(p => new
                    {
                        codekala = p.codekala,
                        namekala = p.namekala,
                        code = p.code,
                        name = p.name,
                        codeanbar = p.codeanbar,
                        edafe = p.edafe,
                        kam = p.kam,
                        mojodi = p.mojodi,
                        priceForosh = p.priceForosh,
                        priceKharid = p.priceKharid
                    }).CopyToDataTable();
                }
                else
                {
                    dtSelected = db.MojodiAreUedChand(AzTarikh, TaTarikh, AzFactor, TaFactor, CodeHesab, CodeGorouhKala, CodeKala2, 0, CodeAnbar, ucLevel.Level1, ucLevel.Level2, ucLevel.Level3, ucLevel.Exp, ucLevel.ShowLevel1, ucLevel.ShowLevel2, ucLevel.ShowLevel3, (int)ListCodeGorouhKala[1], (int)ListCodeGorouhKala[2]).Select(p => new
                    {
                        codekala = p.codekala,
                        namekala = p.namekala,
                        code = p.code,
                        name = p.name,
                        codeanbar = p.codeanbar,
                        edafe = p.edafe,
                        kam = p.kam,
                        mojodi = p.mojodi,
                        priceForosh = p.priceForosh,
                        priceKharid = p.priceKharid
                    }).CopyToDataTable();
                }
            }
            else if (ListCodeGorouhKala[0] == 2 && lst2.IndexOf(ListCodeGorouhKala[1]) >= 0)
            {
                if (ListCodeGorouhKala.Count==1) 
                {
                    dtSelected = db.MojodiAreUed(AzTarikh, TaTarikh, AzFactor, TaFactor, CodeHesab, CodeGorouhKala, 0, 0, CodeKala2, 0, CodeAnbar, ucLevel.Level1, ucLevel.Level2, ucLevel.Level3, ucLevel.Exp, ucLevel.ShowLevel1, ucLevel.ShowLevel2, ucLevel.ShowLevel3, (int)ListCodeGorouhKala[1], (int)ListCodeGorouhKala[2]).Select(p => new
                    {
                        codekala = p.codekala,
                        namekala = p.namekala,
                        code = p.code,
                        name = p.name,
                        codeanbar = p.codeanbar,
                        edafe = p.edafe,
                        kam = p.kam,
                        mojodi = p.mojodi,
                        priceForosh = p.priceForosh,
                        priceKharid = p.priceKharid
                    }).CopyToDataTable();
                }
                else
                {
                    dtSelected = db.MojodiAreUedChand(AzTarikh, TaTarikh, AzFactor, TaFactor, CodeHesab, CodeGorouhKala, CodeKala2, 0, CodeAnbar, ucLevel.Level1, ucLevel.Level2, ucLevel.Level3, ucLevel.Exp, ucLevel.ShowLevel1, ucLevel.ShowLevel2, ucLevel.ShowLevel3, (int)ListCodeGorouhKala[1], (int)ListCodeGorouhKala[2]).Select(p => new
                    {
                        codekala = p.codekala,
                        namekala = p.namekala,
                        code = p.code,
                        name = p.name,
                        codeanbar = p.codeanbar,
                        edafe = p.edafe,
                        kam = p.kam,
                        mojodi = p.mojodi,
                        priceForosh = p.priceForosh,
                        priceKharid = p.priceKharid
                    }).CopyToDataTable();
                }
            }
            else if (ListCodeGorouhKala[0] == 3 && (lst3.IndexOf(ListCodeGorouhKala[1]) >= 0))
            {
                if (ListCodeGorouhKala.Count == 1)
                {
                    // Mode 3 passes CodeGorouhKala in the seventh argument as well, and puts
                    // CodeAnbar before the 0 rather than after it as modes 1 and 2 do.
                    dtSelected = db.MojodiAreUed(AzTarikh, TaTarikh, AzFactor, TaFactor, CodeHesab, CodeGorouhKala, CodeGorouhKala, 0, CodeKala2, CodeAnbar, 0, ucLevel.Level1, ucLevel.Level2, ucLevel.Level3, ucLevel.Exp, ucLevel.ShowLevel1, ucLevel.ShowLevel2, ucLevel.ShowLevel3, (int)ListCodeGorouhKala[1], (int)ListCodeGorouhKala[2]).Select(p => new
                        {
                            codekala = p.codekala,
                            namekala = p.namekala,
                            code = p.code,
                            name = p.name,
                            codeanbar = p.codeanbar,
                            edafe = p.edafe,
                            kam = p.kam,
                            mojodi = p.mojodi,
                            priceForosh = p.priceForosh,
                            priceKharid = p.priceKharid
                        }).CopyToDataTable();
                }
                else
                {
                    // Here too, mode 3 puts CodeAnbar ahead of the 0, swapping the two arguments
                    // used in modes 1 and 2.
                    dtSelected = db.MojodiAreUedChand(AzTarikh, TaTarikh, AzFactor, TaFactor, CodeHesab, CodeGorouhKala, CodeKala2, CodeAnbar, 0, ucLevel.Level1, ucLevel.Level2, ucLevel.Level3, ucLevel.Exp, ucLevel.ShowLevel1, ucLevel.ShowLevel2, ucLevel.ShowLevel3, (int)ListCodeGorouhKala[1], (int)ListCodeGorouhKala[2]).Select(p => new
                    {
                        codekala = p.codekala,
                        namekala = p.namekala,
                        code = p.code,
                        name = p.name,
                        codeanbar = p.codeanbar,
                        edafe = p.edafe,
                        kam = p.kam,
                        mojodi = p.mojodi,
                        priceForosh = p.priceForosh,
                        priceKharid = p.priceKharid
                    }).CopyToDataTable();
                }
            }


            // This runs even when no mode branch matched, so the caller gets OK with dtSelected
            // unchanged.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        /// <summary>
        /// When the date panel hides, the factor fields move up into the date fields' places, the
        /// code rows line up from txtCodeHesab and the buttons rise to Top 100. When it shows, the
        /// fixed positions come back, with the buttons at 240.
        /// </summary>
        private void pnlDate_VisibleChanged(object sender, EventArgs e)
        {
            if (!pnlDate.Visible)
            {
                txtAzFactor.Location=txtAzTarikh.Location;
                txtTaFactor.Location=txtTaTarikh.Location;
                laAzFactor.Location=laAzTarikh.Location;
                laTaFactor.Location=laTaTarikh.Location;

                labNameHesab.Left = labNameGorouhKala.Left = labNameAnbar.Left = txtCodeHesab.Left;
                laCodeHesab.Left = laCodeGorouhKala.Left = laCodeAnbar.Left = txtCodeHesab.Left + txtCodeHesab.Width + 3;
                // Each code box sits 5 pixels left of the code label's right edge, and that label
                // sits 3 pixels past txtCodeHesab.
                txtCodeGorouhKala.Left = txtCodeAnbar.Left = laCodeHesab.Left + laCodeHesab.Width + 5;
                btnRegister.Top = btnCancel.Top = 100;
            }
            else
            {
                txtAzFactor.Location = new System.Drawing.Point(46, 75);
                txtTaFactor.Location = new System.Drawing.Point(46, 117);
                laAzFactor.Location = new System.Drawing.Point(158, 75);
                laTaFactor.Location = new System.Drawing.Point(158, 117);
                
                labNameHesab.Left = labNameGorouhKala.Left = labNameAnbar.Left = 46;
                laCodeHesab.Left = laCodeGorouhKala.Left = laCodeAnbar.Left = 203;
                txtCodeHesab.Left = txtCodeGorouhKala.Left = txtCodeAnbar.Left = 208;
                btnRegister.Top = btnCancel.Top = 240;
            }
        }

        /// <summary>
        /// components is not assigned in this InitializeComponent, so only base.Dispose runs.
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
        /// pnlAll stacks panels at fixed bounds: dates at 0–70, factor numbers at 0–145 over them,
        /// group at 145–190, goods at 190–218 and level at 218–235. The account and store panels
        /// have zero size. Load, Shown, KeyDown and pnlDate's VisibleChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gp = new UserControls.NewUCGroupPanel();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.pnlNo = new System.Windows.Forms.Panel();
            this.pnlHesab = new System.Windows.Forms.Panel();
            this.pnlCala = new System.Windows.Forms.Panel();
            this.pnlCala2 = new System.Windows.Forms.Panel();
            this.pnlAnbar = new System.Windows.Forms.Panel();
            this.pnlLevel = new System.Windows.Forms.Panel();
            this.ucLevel = new Amin8LevelAfloat();
            this.labNameHesab = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.laCodeHesab = new UserControls.UCLabel();
            this.labNameGorouhKala = new UserControls.UCLabel();
            this.laCodeGorouhKala = new UserControls.UCLabel();
            this.txtCodeGorouhKala = new Amin8TextBox();
            this.txtAzFactor = new Amin8TextBox();
            this.laAzFactor = new UserControls.UCLabel();
            this.txtTaFactor = new Amin8TextBox();
            this.laTaFactor = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.labNameAnbar = new UserControls.UCLabel();
            this.laCodeAnbar = new UserControls.UCLabel();
            this.txtCodeAnbar = new Amin8TextBox();
            this.labCodeKala2 = new UserControls.UCLabel();
            this.labNameKala2 = new UserControls.UCLabel();
            this.btnRegister = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.gp.SuspendLayout();
            this.pnlAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gp
            // 
            this.gp.Controls.Add(this.pnlAll);
            this.gp.Controls.Add(this.btnRegister);
            this.gp.Controls.Add(this.btnCancel);
            this.gp.Name = "gp";
            this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.pnlDate);
            this.pnlAll.Controls.Add(this.pnlNo);
            this.pnlAll.Controls.Add(this.pnlHesab);
            this.pnlAll.Controls.Add(this.pnlCala);
            this.pnlAll.Controls.Add(this.pnlCala2);
            this.pnlAll.Controls.Add(this.pnlAnbar);
            this.pnlAll.Controls.Add(this.pnlLevel);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Bounds = new System.Drawing.Rectangle(0, 0, 330, 235);
            // 
            // pnlDate
            // 
            this.pnlDate.Controls.Add(this.laAzTarikh);
            this.pnlDate.Controls.Add(this.txtAzTarikh);
            this.pnlDate.Controls.Add(this.laTaTarikh);
            this.pnlDate.Controls.Add(this.txtTaTarikh);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Bounds = new System.Drawing.Rectangle(0, 0, 330, 70);
            this.pnlDate.VisibleChanged += new System.EventHandler(this.pnlDate_VisibleChanged);
            // 
            // pnlNo
            // 
            this.pnlNo.Controls.Add(this.laAzFactor);
            this.pnlNo.Controls.Add(this.txtAzFactor);
            this.pnlNo.Controls.Add(this.laTaFactor);
            this.pnlNo.Controls.Add(this.txtTaFactor);
            this.pnlNo.Name = "pnlNo";
            this.pnlNo.Bounds = new System.Drawing.Rectangle(0, 0, 330, 145);
            // 
            // pnlHesab
            // 
            this.pnlHesab.Controls.Add(this.laCodeHesab);
            this.pnlHesab.Controls.Add(this.txtCodeHesab);
            this.pnlHesab.Controls.Add(this.labNameHesab);
            this.pnlHesab.Name = "pnlHesab";
            this.pnlHesab.Size = new System.Drawing.Size(0, 0);
            // 
            // pnlCala
            // 
            this.pnlCala.Controls.Add(this.laCodeGorouhKala);
            this.pnlCala.Controls.Add(this.txtCodeGorouhKala);
            this.pnlCala.Controls.Add(this.labNameGorouhKala);
            this.pnlCala.Name = "pnlCala";
            this.pnlCala.Bounds = new System.Drawing.Rectangle(0, 145, 330, 45);
            // 
            // pnlCala2
            // 
            this.pnlCala2.Controls.Add(this.labCodeKala2);
            this.pnlCala2.Controls.Add(this.labNameKala2);
            this.pnlCala2.Name = "pnlCala2";
            this.pnlCala2.Bounds = new System.Drawing.Rectangle(0, 190, 330, 28);
            // 
            // pnlAnbar
            // 
            this.pnlAnbar.Controls.Add(this.laCodeAnbar);
            this.pnlAnbar.Controls.Add(this.txtCodeAnbar);
            this.pnlAnbar.Controls.Add(this.labNameAnbar);
            this.pnlAnbar.Name = "pnlAnbar";
            this.pnlAnbar.Size = new System.Drawing.Size(0, 0);
            // 
            // pnlLevel
            // 
            this.pnlLevel.Controls.Add(this.ucLevel);
            this.pnlLevel.Name = "pnlLevel";
            this.pnlLevel.Bounds = new System.Drawing.Rectangle(0, 218, 330, 17);
            // 
            // ucLevel
            // 
            this.ucLevel.Name = "ucLevel";
            // 
            // controls
            // 
            this.labNameHesab.Name = "labNameHesab";
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            this.laCodeHesab.Name = "laCodeHesab";
            this.laCodeHesab.Text = "کد حساب";
            this.labNameGorouhKala.Name = "labNameGorouhKala";
            this.labNameGorouhKala.Bounds = new System.Drawing.Rectangle(46, 20, 155, 20);
            this.laCodeGorouhKala.Name = "laCodeGorouhKala";
            this.laCodeGorouhKala.Top = 0;
            this.laCodeGorouhKala.Text = "کد گروه کالا";
            this.txtCodeGorouhKala.Name = "txtCodeGorouhKala";
            this.txtCodeGorouhKala.Top = 20;
            this.txtCodeGorouhKala.Leave += new System.EventHandler(this.txtCodeGorouhKala_Leave);
            this.txtAzFactor.Name = "txtAzFactor";
            this.laAzFactor.Name = "laAzFactor";
            this.laAzFactor.Text = "از شماره فاکتور";
            this.txtTaFactor.Name = "txtTaFactor";
            this.laTaFactor.Name = "laTaFactor";
            this.laTaFactor.Text = "تا شماره فاکتور";
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtAzTarikh.Location = new System.Drawing.Point(46, 5);
            this.laAzTarikh.Name = "laAzTarikh";
            this.laAzTarikh.Location = new System.Drawing.Point(158, 5);
            this.laAzTarikh.Text = "از تاریخ";
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.Location = new System.Drawing.Point(46, 40);
            this.laTaTarikh.Name = "laTaTarikh";
            this.laTaTarikh.Location = new System.Drawing.Point(158, 40);
            this.laTaTarikh.Text = "تا تاریخ";
            this.labNameAnbar.Name = "labNameAnbar";
            this.laCodeAnbar.Name = "laCodeAnbar";
            this.laCodeAnbar.Text = "کد انبار";
            this.txtCodeAnbar.Name = "txtCodeAnbar";
            this.txtCodeAnbar.Leave += new System.EventHandler(this.txtCodeAnbar_Leave);
            this.labCodeKala2.Name = "labCodeKala2";
            this.labCodeKala2.Bounds = new System.Drawing.Rectangle(203, 4, 110, 20);
            this.labNameKala2.Name = "labNameKala2";
            this.labNameKala2.Bounds = new System.Drawing.Rectangle(46, 4, 155, 20);
            // 
            // btnRegister
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Bounds = new System.Drawing.Rectangle(226, 240, 90, 28);
            this.btnRegister.Text = "تایید";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Bounds = new System.Drawing.Rectangle(130, 240, 90, 28);
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmGet_SarJamTedadiKala
            // 
            this.ClientSize = new System.Drawing.Size(330, 278);
            this.Controls.Add(this.gp);
            this.Name = "frmGet_SarJamTedadiKala";
            this.Load += new System.EventHandler(this.frmGet_SarJamTedadiKala_Load);
            this.Shown += new System.EventHandler(this.frmGet_SarJamTedadiKala_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGet_SarJamTedadiKala_KeyDown);
            this.pnlAll.ResumeLayout(false);
            this.gp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
