using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Elsanex.Menu__Warehouse;
using Elsanex.Report;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataBaseControlers;
using DataBaseControlers.Class.F_Shilat;
using Utilities;
using System.Linq.Expressions;
using DataBaseControlers.Class;
namespace Elsanex.Menu__Shilat
{
    public partial class frmFoodCoefficient : Amin8Form
    {

        private System.ComponentModel.IContainer components;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnSave;
        private UserControls.UCLabel labNameFish;
        private Amin8TextBox txtCodeFish;
        private UserControls.UCLabel laCodeGorouhKala;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private UserControls.UCLabel laFeedingCount;
        public Amin8TextBox txtFeedingCount;
        private Amin8TextBox txtSizeFood;
        private UserControls.UCLabel laDeadCount;
        public Amin8TextBox txtWaterHeat;
        private UserControls.UCLabel laWaterTemp;
        private UserControls.UCLabel laCodeKala2;
        private Amin8TextBox txtCodeKala2;
        private UserControls.UCLabel labNameKala2;
        private UserControls.UCLabel ucLabel1;
        private Amin8TextBox TxtCodeFood;
        private UserControls.UCLabel LabNameFood;
        private UserControls.UCButton BtnEdit;
        private UserControls.UCLabel ucLabel2;
        public Amin8TextBox TxtFCR1;
        private System.Windows.Forms.BindingSource bS;
        public UserControls.UCLabel lab_Search;
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient> AlistViewFoodCoefficient;
        private clsDataBase.Selects objSelects;
        DataBaseControlers.Class.F_Shilat.clsDBHelpForUseFoods objDBHelpForUseFoods;
        DataBaseControlers.Class.F_Shilat.clsDBHelpForUseFoodsAnbar objDBHelpForUseFoodsAnbar;
        private DataBaseControlers.Class.F_Shilat.clsDBSelectsShilat objDBSelectsShilat;

        Utilities.ClsColumnProperties ColPro__SizeFood;
        Utilities.ClsColumnProperties ColPro__FeedingCount;
        Utilities.ClsColumnProperties ColPro__WaterHeat;
        Utilities.ClsColumnProperties ColPro__FCR1;
        Utilities.ClsColumnProperties ColPro__NameFood;
        Utilities.ClsColumnProperties ColPro__NameKala2;
        Utilities.ClsColumnProperties ColPro__NameFish;
        Utilities.ClsColumnProperties ColPro__ID;
        Utilities.ClsColumnProperties ColPro__IDFish;
        Utilities.ClsColumnProperties ColPro__IDFood;
        Utilities.ClsColumnProperties ColPro__CodeFood;
        Utilities.ClsColumnProperties ColPro__CodeFish;
        Utilities.ClsColumnProperties ColPro__CodeKala2;
        int ScrollValue;
        int ScrollValue_Col;
        private int _ScrollValue_Col;

        #region Propertyes

        public int ID { get; set; }



        public int IDFish { get; set; }



        public int IDFood { get; set; }


        public int CodeKala2 { get; set; }

        public string NameKala2 { get; set; }

        public int codeFish { get; set; }

        public string NameFish { get; set; }

        public int codeFood { get; set; }

        public string NameFood { get; set; }

        public float SizeFood { get; set; }

        public float WaterHeat { get; set; }

        public float FeedingCount { get; set; }

        public float FCR1 { get; set; }

        #endregion

        #region Constructor
        public frmFoodCoefficient(DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr)
        {
            this.CurrentUser = pCurrentUser;
            this.ESetrr = pESetrr;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Events
        /// <summary>
        /// SetGrid reads AlistViewFoodCoefficient, so that list has to exist before SetGrid runs.
        /// All inputs and Edit start disabled. The grid is selected last and ends up holding the
        /// focus.
        /// </summary>
        private void frmFoodCoefficient_Load(object sender, EventArgs e)
        {
            Amin8FumctionUsingData.ExitAcountingMode(this.Name);
            SetEmpty();
            DefineKey();
            EvaluateForm();
            SetGrid();
            TxtCodeFood.Enabled = false;
            txtCodeFish.Enabled = false;
            txtCodeKala2.Enabled = false;
            txtSizeFood.Enabled = false;
            txtFeedingCount.Enabled = false;
            txtWaterHeat.Enabled = false;
            BtnEdit.Enabled = false;
            txtSizeFood.Select();
            dataGridView1.Select();


        }

        #region txt CodeKala
        /// <summary>
        /// Runs the same GetCodeKala2 lookup as the CodeKala2 box. Enter does an explicit lookup
        /// and then moves on; Leave does an automatic one.
        /// </summary>
        private void txtCodeKala_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                GetCodeKala2(ChekMode.Explict, false);
                this.SelectNextControl();
            }
        }
        private void txtCodeKala_Leave(object sender, EventArgs e)
        {
            GetCodeKala2(ChekMode.Automatic, false);
        }

        #endregion

        #region txt CodeKala2
        private void txtCodeKala2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                GetCodeKala2(ChekMode.Explict, false);
                this.SelectNextControl();
            }
        }
        private void txtCodeKala2_Leave(object sender, EventArgs e)
        {
            GetCodeKala2(ChekMode.Automatic, false);
        }

        #endregion

        #region txt Food
        private void TxtFood_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                GetCodeFood(ChekMode.Explict, false);
                this.SelectNextControl();
            }
        }
        private void TxtFood_Leave(object sender, EventArgs e)
        {
            GetCodeFood(ChekMode.Automatic, false);
        }

        #endregion

        #region btn Save
        /// <summary>
        /// Status is set to New before the permission checks, so it stays New even when the save is
        /// refused. Both PersonalFishingPrices and BanSemnetarScales are required.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            this.Status = FormStatus.New;

            if (User.Permissoin.PersonalFishingPrices == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                return;
            }
            #region Check for Problem

            if (User.Permissoin.BanSemnetarScales == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                return;
            }

            // The grid must have a current cell that is not being edited and has no errors.
            // CurrentCell is read only after its null test, which the || short-circuit guarantees.
            if (dataGridView1.View.CurrentCell == null || dataGridView1.View.CurrentCell.IsInEdit || dataGridView1.View.CurrentCell.HasErrors)
            {
                msg.Error(rm.GetString("Msg_InvalidDetailing", ci));
                return;
            }

            #region "Check AlistViewFoodCoefficient"
            // These code checks compare text, so "00" counts as a code.
            if (this.txtCodeFish.Text == "" || this.txtCodeFish.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeFoodIsReq_S", ci));
                this.txtCodeFish.Focus();
                return;
            }

            if (this.TxtCodeFood.Text == "" || this.TxtCodeFood.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeFoodIsReq_S", ci));
                this.TxtCodeFood.Focus();
                return;
            }

            if (this.txtCodeKala2.Text == "" || this.txtCodeKala2.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeKala2IsReq_S", ci));
                this.txtCodeKala2.Focus();
                return;
            }

            // Size, water temperature and feeding count must each parse as Single and be above
            // zero. Only SizeFood is copied into its property here; the other two are checked but
            // not stored. FCR1 is not checked.
            if (Amin8FumctionUsingData.IsValidValue(this.txtSizeFood.Text, typeof(System.Single)))
            {
                if (this.txtSizeFood.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_AmountFoodIsReq_S", ci));
                    this.txtSizeFood.Focus();
                    return;
                }

                SizeFood = float.Parse(this.txtSizeFood.Text.Trim());
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_AmountFoodIsReq_S", ci));
                this.txtSizeFood.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtWaterHeat.Text, typeof(System.Single)))
            {
                if (this.txtWaterHeat.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_WaterTempIsReq_S", ci));
                    this.txtWaterHeat.Focus();
                    return;
                }
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_WaterTempIsReq_S", ci));
                this.txtWaterHeat.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtFeedingCount.Text, typeof(System.Single)))
            {
                if (this.txtFeedingCount.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_FeedCountIsReq_S", ci));
                    this.txtFeedingCount.Focus();
                    return;
                }
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_FeedCountIsReq_S", ci));
                this.txtFeedingCount.Focus();
                return;
            }


            #region Search CodeFish
            // Must come after SizeFood is parsed, because both duplicate checks use it. True means
            // a duplicate exists. The fish check takes the fish code from its box and IDFood from
            // the last selected row. The raw-material check takes codeFish from the last selected
            // row and the raw-material code from its box.
            if (this.CheckCodeFish(this.txtCodeFish.IntV.Value, this.IDFood, this.SizeFood))
            {
                msg.Information(rm.GetString("Msg_DupCodeFood_S", ci));
                this.txtCodeFish.Select();
                return;
            }

            if (this.CheckCodeKala2(this.codeFish, this.txtCodeKala2.IntV.Value, this.SizeFood))
            {
                msg.Information(rm.GetString("Msg_DupCodeFood2_S", ci));
                this.txtCodeKala2.Select();
                return;
            }

            #endregion Search CodeFish
            #endregion

            // On success every input is locked again and Edit is disabled until another row is
            // selected.
            if (this.SaveData())
            {
                TxtCodeFood.Enabled = false;
                txtCodeFish.Enabled = false;
                txtCodeKala2.Enabled = false;
                txtSizeFood.Enabled = false;
                txtFeedingCount.Enabled = false;
                txtWaterHeat.Enabled = false;
                BtnEdit.Enabled = false;
            }
            else
            {
                return;
            }
            #endregion
        }

        #endregion

        #region btn Delete
        /// <summary>
        /// Deletes with no field validation. It needs PersonalFishingPrices and
        /// BanPersonalFishingPrices.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.Status = FormStatus.Delete;

            if (User.Permissoin.PersonalFishingPrices == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                return;
            }
            if (User.Permissoin.BanPersonalFishingPrices == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                return;
            }

            #region select result
            if (this.SaveData())
            {
                TxtCodeFood.Enabled = false;
                txtCodeFish.Enabled = false;
                txtCodeKala2.Enabled = false;
                txtSizeFood.Enabled = false;
                txtFeedingCount.Enabled = false;
                txtWaterHeat.Enabled = false;
                BtnEdit.Enabled = false;
            }

            // Runs whether or not the delete succeeded.
            this.VisibleSexSideFeeding = false;
            #endregion
        }
        #endregion

        #region btn Edit
        /// <summary>
        /// Same field and duplicate checks as Save, but only PersonalFishingPrices is required.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            this.Status = FormStatus.Edit;

            if (User.Permissoin.PersonalFishingPrices == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                return;
            }

            #region Check for Problem
            if (dataGridView1.View.CurrentCell == null || dataGridView1.View.CurrentCell.IsInEdit || dataGridView1.View.CurrentCell.HasErrors)
            {
                msg.Error(rm.GetString("Msg_InvalidDetailing", ci));
                return;
            }
            #region "Check AlistViewFoodCoefficient"
            if (this.txtCodeFish.Text == "" || this.txtCodeFish.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeFoodIsReq_S", ci));
                this.txtCodeFish.Focus();
                return;
            }

            if (this.TxtCodeFood.Text == "" || this.TxtCodeFood.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeFoodIsReq_S", ci));
                this.TxtCodeFood.Focus();
                return;
            }

            if (this.txtCodeKala2.Text == "" || this.txtCodeKala2.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeKala2IsReq_S", ci));
                this.txtCodeKala2.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtSizeFood.Text, typeof(System.Single)))
            {
                if (this.txtSizeFood.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_AmountFoodIsReq_S", ci));
                    this.txtSizeFood.Focus();
                    return;
                }

                SizeFood = float.Parse(this.txtSizeFood.Text.Trim());
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_AmountFoodIsReq_S", ci));
                this.txtSizeFood.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtWaterHeat.Text, typeof(System.Single)))
            {
                if (this.txtWaterHeat.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_WaterTempIsReq_S", ci));
                    this.txtWaterHeat.Focus();
                    return;
                }
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_WaterTempIsReq_S", ci));
                this.txtWaterHeat.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtFeedingCount.Text, typeof(System.Single)))
            {
                if (this.txtFeedingCount.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_FeedCountIsReq_S", ci));
                    this.txtFeedingCount.Focus();
                    return;
                }
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_FeedCountIsReq_S", ci));
                this.txtFeedingCount.Focus();
                return;
            }

            #region Search CodeFish
            if (this.CheckCodeFish(this.txtCodeFish.IntV.Value, this.IDFood, this.SizeFood))
            {
                msg.Information(rm.GetString("Msg_DupCodeFood_S", ci));
                this.txtCodeFish.Select();
                return;
            }

            if (this.CheckCodeKala2(this.codeFish, this.txtCodeKala2.IntV.Value, this.SizeFood))
            {
                msg.Information(rm.GetString("Msg_DupCodeFood2_S", ci));
                this.txtCodeKala2.Select();
                return;
            }

            #endregion Search CodeFish

            #endregion

            if (this.SaveData())
            {
                TxtCodeFood.Enabled = false;
                txtCodeFish.Enabled = false;
                txtCodeKala2.Enabled = false;
                txtSizeFood.Enabled = false;
                txtFeedingCount.Enabled = false;
                txtWaterHeat.Enabled = false;
                BtnEdit.Enabled = false;
            }

            this.VisibleSexSideFeeding = false;
            #endregion
        }

        #endregion

        #endregion

        #region Methods

        #region fetch
        /// <summary>
        /// Writes the selected row's values into the boxes, then does explicit lookups for food,
        /// fish and raw material. TxtFCR1 is not filled here.
        /// </summary>
        private void fetch()
        {
            this.txtCodeFish.IntV = this.codeFish;
            this.TxtCodeFood.IntV = this.codeFood;
            this.txtCodeKala2.IntV = this.CodeKala2;
            this.txtSizeFood.FltV = this.SizeFood;
            this.txtWaterHeat.FltV = this.WaterHeat;
            this.txtFeedingCount.FltV = this.FeedingCount;

            this.GetCodeFood(ChekMode.Explict, false);
            this.GetCodeFish(ChekMode.Explict, false);
            this.GetCodeKala2(ChekMode.Explict, false);

        }



        #endregion

        #region filterMethod
        /// <summary>
        /// Equal and ExtEqual build the same predicates. GreaterThan, Between and the text operands
        /// fall to the default and match every row. CodeKala2, NameKala2 and FCR1 are not
        /// filterable.
        /// </summary>
        public Expression<Func<DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient, bool>>

    filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (filterOperand)
            {
                case FilterOperand.Equal:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID == Convert.ToInt32(filterString);
                        case "codeFish":
                            return p => p.codeFish == Convert.ToInt32(filterString);
                        case "NameFish":
                            return p => p.NameFish == (filterString);
                        case "codeFood":
                            return p => p.codeFood == Convert.ToInt32(filterString);
                        case "NameFood":
                            return p => p.NameFood == (filterString);
                        case "SizeFood":
                            return p => p.SizeFood == Convert.ToDouble(filterString);
                        case "WaterHeat":
                            return p => p.WaterHeat == Convert.ToDouble(filterString);
                        case "FeedingCount":
                            return p => p.FeedingCount == Convert.ToDouble(filterString);
                        default:
                            return p => true;
                    }

                case FilterOperand.ExtEqual:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID == Convert.ToInt32(filterString);
                        case "codeFish":
                            return p => p.codeFish == Convert.ToInt32(filterString);
                        case "NameFish":
                            return p => p.NameFish == (filterString);
                        case "codeFood":
                            return p => p.codeFood == Convert.ToInt32(filterString);
                        case "NameFood":
                            return p => p.NameFood == (filterString);
                        case "SizeFood":
                            return p => p.SizeFood == Convert.ToDouble(filterString);
                        case "WaterHeat":
                            return p => p.WaterHeat == Convert.ToDouble(filterString);
                        case "FeedingCount":
                            return p => p.FeedingCount == Convert.ToDouble(filterString);
                        default:
                            return p => true;
                    }

                case FilterOperand.LessThan:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID < Convert.ToInt32(filterString);
                        case "codeFish":
                            return p => p.codeFish < Convert.ToInt32(filterString);
                        case "NameFish":
                            return p => string.Compare(p.NameFish, filterString) < 0;
                        case "codeFood":
                            return p => p.codeFood < Convert.ToInt32(filterString);
                        case "NameFood":
                            return p => string.Compare(p.NameFood, filterString) < 0;
                        case "SizeFood":
                            return p => p.SizeFood < Convert.ToDouble(filterString);
                        case "WaterHeat":
                            return p => p.WaterHeat < Convert.ToDouble(filterString);
                        case "FeedingCount":
                            return p => p.FeedingCount < Convert.ToDouble(filterString);
                        default:
                            return p => true;
                    }
                case FilterOperand.LessThanOrEqual:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID <= Convert.ToInt32(filterString);
                        case "codeFish":
                            return p => p.codeFish <= Convert.ToInt32(filterString);
                        case "NameFish":
                            return p => string.Compare(p.NameFish, filterString) <= 0;
                        case "codeFood":
                            return p => p.codeFood <= Convert.ToInt32(filterString);
                        case "NameFood":
                            return p => string.Compare(p.NameFood, filterString) <= 0;
                        case "SizeFood":
                            return p => p.SizeFood <= Convert.ToDouble(filterString);
                        case "WaterHeat":
                            return p => p.WaterHeat <= Convert.ToDouble(filterString);
                        case "FeedingCount":
                            return p => p.FeedingCount <= Convert.ToDouble(filterString);
                        default:
                            return p => true;
                    }
                case FilterOperand.NotEqual:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID != Convert.ToInt32(filterString);
                        case "codeFish":
                            return p => p.codeFish != Convert.ToInt32(filterString);
                        case "NameFish":
                            return p => p.NameFish != (filterString);
                        case "codeFood":
                            return p => p.codeFood != Convert.ToInt32(filterString);
                        case "NameFood":
                            return p => p.NameFood != (filterString);
                        case "SizeFood":
                            return p => p.SizeFood != Convert.ToDouble(filterString);
                        case "WaterHeat":
                            return p => p.WaterHeat != Convert.ToDouble(filterString);
                        case "FeedingCount":
                            return p => p.FeedingCount != Convert.ToDouble(filterString);
                        default:
                            return p => true;
                    }

                case FilterOperand.In:
                    switch (propertyName)
                    {
                        case "ID":
                            // Splits the list on commas and compares with ToString. Under a
                            // culture that writes decimals with a comma, a value like 1,5 is split
                            // in two and never matches.
                            return p => filterString.Split(',').Contains(p.ID.ToString());
                        case "codeFish":
                            return p => filterString.Split(',').Contains(p.codeFish.ToString());
                        case "NameFish":
                            return p => filterString.Split(',').Contains(p.NameFish);
                        case "codeFood":
                            return p => filterString.Split(',').Contains(p.codeFood.ToString());
                        case "NameFood":
                            return p => filterString.Split(',').Contains(p.NameFood);
                        case "SizeFood":
                            return p => filterString.Split(',').Contains(p.SizeFood.ToString());
                        case "WaterHeat":
                            return p => filterString.Split(',').Contains(p.WaterHeat.ToString());
                        case "FeedingCount":
                            return p => filterString.Split(',').Contains(p.FeedingCount.ToString());
                        default:
                            return p => true;

                    }

                default:
                    return p => true;
            }

        }
        #endregion
        #region Grid
        /// <summary>
        /// Subscribes CellValueChanged on every call. Sorting stays off. Admins get all thirteen
        /// columns in the FoodCoefficient layout. Everyone else sees only the four numeric columns
        /// in the FoodCoefficient_Oprators layout, with editing disabled.
        /// </summary>
        private void SetGrid()
        {
            dataGridView1.CellValueChanged += dataGridView1_CellValueChanged;
            dataGridView1.Dock = DockStyle.Fill;

            dataGridView1.AutomaticSort = false;
            dataGridView1.ApplyFilterSortedColor = true;
            dataGridView1.AllowEdit = DevComponents.DotNetBar.UIA.AllowEdit.Yes;
            dataGridView1.IntegralHeight = false;

            #region Business

            ColPro__SizeFood = new Utilities.ClsColumnProperties();
            ColPro__SizeFood.ContentColumn = "SizeFood";
            ColPro__SizeFood.Align = TextAlignEnum.visualCenter;
            ColPro__SizeFood.Height = 40;
            ColPro__SizeFood.Width = 120;
            ColPro__SizeFood.Caption = "اندازه ضریب غذایی ";

            ColPro__FeedingCount = new Utilities.ClsColumnProperties();
            ColPro__FeedingCount.ContentColumn = "FeedingCount";
            ColPro__FeedingCount.Align = TextAlignEnum.visualCenter;
            ColPro__FeedingCount.Height = 40;
            ColPro__FeedingCount.Width = 120;
            ColPro__FeedingCount.Caption = "تعداد کود دهی ";

            ColPro__WaterHeat = new Utilities.ClsColumnProperties();
            ColPro__WaterHeat.ContentColumn = "WaterHeat";
            ColPro__WaterHeat.Align = TextAlignEnum.visualCenter;
            ColPro__WaterHeat.Height = 40;
            ColPro__WaterHeat.Width = 120;
            ColPro__WaterHeat.Caption = "دمای آب";

            ColPro__FCR1 = new Utilities.ClsColumnProperties();
            ColPro__FCR1.ContentColumn = "FCR1";
            ColPro__FCR1.Align = TextAlignEnum.visualCenter;
            ColPro__FCR1.Height = 40;
            ColPro__FCR1.Width = 120;
            ColPro__FCR1.Caption = "ضریب تبدیل";

            ColPro__NameFood = new Utilities.ClsColumnProperties();
            ColPro__NameFood.ContentColumn = "NameFood";
            ColPro__NameFood.Align = TextAlignEnum.visualLeft;
            ColPro__NameFood.Height = 40;
            ColPro__NameFood.Width = 220;
            ColPro__NameFood.Caption = "نام غذا";

            ColPro__NameKala2 = new Utilities.ClsColumnProperties();
            ColPro__NameKala2.ContentColumn = "NameKala2";
            ColPro__NameKala2.Align = TextAlignEnum.visualLeft;
            ColPro__NameKala2.Height = 40;
            ColPro__NameKala2.Width = 220;
            ColPro__NameKala2.Caption = "نام کالای ماده اولیه";

            ColPro__NameFish = new Utilities.ClsColumnProperties();
            ColPro__NameFish.ContentColumn = "NameFish";
            ColPro__NameFish.Align = TextAlignEnum.visualLeft;
            ColPro__NameFish.Height = 40;
            ColPro__NameFish.Width = 220;
            ColPro__NameFish.Caption = "نام مشتری (کانال)";

            ColPro__ID = new Utilities.ClsColumnProperties();
            ColPro__ID.ContentColumn = "ID";
            ColPro__ID.Align = TextAlignEnum.visualCenter;
            ColPro__ID.Height = 40;
            ColPro__ID.Width = 50;
            ColPro__ID.Caption = "کد سطر";

            ColPro__IDFish = new Utilities.ClsColumnProperties();
            ColPro__IDFish.ContentColumn = "IDFish";
            ColPro__IDFish.Align = TextAlignEnum.visualCenter;
            ColPro__IDFish.Height = 40;
            ColPro__IDFish.Width = 50;
            ColPro__IDFish.Caption = "کد مشتری(کانال)";

            ColPro__IDFood = new Utilities.ClsColumnProperties();
            ColPro__IDFood.ContentColumn = "IDFood";
            ColPro__IDFood.Align = TextAlignEnum.visualCenter;
            ColPro__IDFood.Height = 40;
            ColPro__IDFood.Width = 50;
            ColPro__IDFood.Caption = "کد کالا";

            ColPro__CodeFood = new Utilities.ClsColumnProperties();
            ColPro__CodeFood.ContentColumn = "codeFood";
            ColPro__CodeFood.Align = TextAlignEnum.visualCenter;
            ColPro__CodeFood.Height = 40;
            ColPro__CodeFood.Width = 80;
            ColPro__CodeFood.Caption = "کد غذا";

            ColPro__CodeFish = new Utilities.ClsColumnProperties();
            ColPro__CodeFish.ContentColumn = "codeFish";
            ColPro__CodeFish.Align = TextAlignEnum.visualCenter;
            ColPro__CodeFish.Height = 40;
            ColPro__CodeFish.Width = 80;
            ColPro__CodeFish.Caption = "کد مشتری (کانال)";

            ColPro__CodeKala2 = new Utilities.ClsColumnProperties();
            ColPro__CodeKala2.ContentColumn = "CodeKala2";
            ColPro__CodeKala2.Align = TextAlignEnum.visualCenter;
            ColPro__CodeKala2.Height = 40;
            ColPro__CodeKala2.Width = 80;
            ColPro__CodeKala2.Caption = "کد کالای ماده اولیه";

            #endregion

            if (User.Permissoin.Admin)
            {
                dataGridView1.Settings.InitData(GrdDesigns.FoodCoefficient, ColPro__NameFood, ColPro__NameKala2, ColPro__NameFish, ColPro__ID, ColPro__IDFish, ColPro__IDFood, ColPro__CodeFood, ColPro__CodeFish, ColPro__CodeKala2, ColPro__SizeFood, ColPro__FeedingCount, ColPro__WaterHeat, ColPro__FCR1);
            }
            else
            {
                dataGridView1.Settings.InitData(GrdDesigns.FoodCoefficient_Oprators, ColPro__SizeFood, ColPro__FeedingCount, ColPro__WaterHeat, ColPro__FCR1);
                dataGridView1.DisableEdit();
            }


            dataGridView1.Settings.ShowCaption = true;
            dataGridView1.Settings.CaptionAsDefaultTitle = false;

            //ضخامت هایلایت کردن هر ردیف
            dataGridView1.Settings.FirstLengthHightLine = 2;

            // FirstOrDefault hands over the first item, or null when the list is empty.
            dataGridView1.Settings.InitBindingSource(bS, AlistViewFoodCoefficient.FirstOrDefault());

            dataGridView1.View.ShowRowHeader = true;
        }

        /// <summary>
        /// Reads the row from bS.Current rather than from the grid's selection, and ignores changes
        /// while a cell is in edit or has errors.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (dataGridView1.SelectedItems.Count == 0)
            {
                return;
            }

            if (!dataGridView1.View.CurrentCell.IsInEdit && !dataGridView1.View.CurrentCell.HasErrors)
            {
                DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient viewFoodCoefficient = bS.Current as DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient;

                if (viewFoodCoefficient == null)
                    return;

                ID = viewFoodCoefficient.ID;
                // IDFish and IDFood take the code values, so they always equal codeFish and
                // codeFood.
                IDFish = viewFoodCoefficient.codeFish;
                IDFood = viewFoodCoefficient.codeFood;
                CodeKala2 = viewFoodCoefficient.CodeKala2;

                NameKala2 = viewFoodCoefficient.NameKala2;
                codeFish = viewFoodCoefficient.codeFish;
                NameFish = viewFoodCoefficient.NameFish;
                codeFood = viewFoodCoefficient.codeFood;
                NameFood = viewFoodCoefficient.NameFood;
                SizeFood = viewFoodCoefficient.SizeFood;
                WaterHeat = viewFoodCoefficient.WaterHeat;
                FeedingCount = viewFoodCoefficient.FeedingCount;
                FCR1 = viewFoodCoefficient.FCR1;

                fetch();
            }
        }

        private void SelectPreviousControl()
        {
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

        }
        /// <summary>
        /// Moves forward through tab stops only, including nested controls, and wraps at the end.
        /// </summary>
        private void SelectNextControl()
        {
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }
        #endregion

        private void DoExit()
        {
            this.Close();
        }

        private void DefineKey()
        {

            // Load disables TxtCodeFood and moves the focus to the grid afterwards.
            this.ActiveControl = TxtCodeFood;
        }



        #endregion
    }
}
