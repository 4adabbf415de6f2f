// Copies of frmFoodCoefficient members that frmFoodCoefficient.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Shilat
{
    partial class frmFoodCoefficient
    {
        /// <summary>
        /// Dispose frees this container only when it is not null, so the form runs correctly even
        /// when no control registered itself with it.
        /// </summary>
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
        /// <summary>
        /// Public, like txtWaterHeat, TxtFCR1 and lab_Search, so code outside the form can reach
        /// these controls directly; every other control here is private.
        /// </summary>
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
        /// <summary>
        /// SetGrid dereferences this list with no null check, so it must be assigned before SetGrid
        /// runs.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient> AlistViewFoodCoefficient;
        private clsDataBase.Selects objSelects;
        DataBaseControlers.Class.F_Shilat.clsDBHelpForUseFoods objDBHelpForUseFoods;
        DataBaseControlers.Class.F_Shilat.clsDBHelpForUseFoodsAnbar objDBHelpForUseFoodsAnbar;
        private DataBaseControlers.Class.F_Shilat.clsDBSelectsShilat objDBSelectsShilat;
        /// <summary>
        /// SetGrid builds a new instance for each of these thirteen on every call. Their
        /// ContentColumn strings use the same spelling as the property names in filterMethod,
        /// including the lowercase codeFood and codeFish.
        /// </summary>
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
        /// <summary>
        /// fetch copies these row values into the input boxes. It takes codeFish, codeFood and
        /// CodeKala2 as integers and SizeFood, WaterHeat and FeedingCount as floats. ID, IDFish,
        /// IDFood, the three names and FCR1 are kept here, but fetch does not copy them.
        /// </summary>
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
        /// <summary>
        /// The user and the setting are stored before InitializeComponent creates the controls, so
        /// both are already set by the time any control exists.
        /// </summary>
        public frmFoodCoefficient(DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr)
        {
            this.CurrentUser = pCurrentUser;
            this.ESetrr = pESetrr;
            InitializeComponent();
        }
        /// <summary>
        /// Follows the standard disposal pattern. Owned components are released only when disposing
        /// is true, which means the call came from Dispose() and not from a finalizer. The base
        /// form always gets the call.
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
        /// SetGrid reads AlistViewFoodCoefficient, so that list has to exist before SetGrid runs.
        /// All inputs and Edit start disabled. The grid is selected last and ends up holding the
        /// focus.
        /// </summary>
        private void frmFoodCoefficient_Load(object sender, EventArgs e)
        {
            // Passes the form's Name property, which is its design name and not its window title.
            Amin8FumctionUsingData.ExitAcountingMode(this.Name);
            // SetEmpty, DefineKey and EvaluateForm all run before SetGrid subscribes to
            // CellValueChanged, so cell changes they cause do not reach
            // dataGridView1_CellValueChanged on first load.
            SetEmpty();
            DefineKey();
            EvaluateForm();
            SetGrid();
            // TxtFCR1 is not in this list, so its Enabled state stays as the designer set it.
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
        /// <summary>
        /// Runs the same GetCodeKala2 lookup as the CodeKala2 box. Enter does an explicit lookup
        /// and then moves on; Leave does an automatic one.
        /// </summary>
        private void txtCodeKala_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled so the box does not act on it further. An explicit lookup
            // runs, then focus moves on. Moving focus raises the box's Leave event, so where
            // txtCodeKala_Leave is wired to the same box, an automatic lookup follows the explicit
            // one.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                GetCodeKala2(ChekMode.Explict, false);
                this.SelectNextControl();
            }
        }
        private void txtCodeKala_Leave(object sender, EventArgs e)
        {
            // Runs whenever focus leaves, including right after Enter moved it, so the automatic
            // lookup sees whatever code is in the box at that moment.
            GetCodeKala2(ChekMode.Automatic, false);
        }
        private void txtCodeKala2_KeyDown(object sender, KeyEventArgs e)
        {
            // Same steps as txtCodeKala_KeyDown: an explicit GetCodeKala2, then a move to the next
            // tab stop.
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
        private void TxtFood_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter looks up the food code explicitly and moves on. The Leave that follows runs
            // GetCodeFood again in automatic mode.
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
        /// <summary>
        /// Deletes with no field validation. It needs PersonalFishingPrices and
        /// BanPersonalFishingPrices.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Status becomes Delete before the permission checks, so a refused request returns
            // with Status still at Delete.
            this.Status = FormStatus.Delete;

            // Both flags must be true, and PersonalFishingPrices is checked first. Either refusal
            // shows the same message and skips SaveData.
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
            // Only when SaveData returns true are the input boxes and Edit disabled again, which
            // matches the state Load leaves them in.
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
        /// <summary>
        /// Writes the selected row's values into the boxes, then does explicit lookups for food,
        /// fish and raw material. TxtFCR1 is not filled here.
        /// </summary>
        private void fetch()
        {
            // The form's own properties are the source, so they must already hold the wanted row.
            // Each value is written through IntV or FltV rather than Text.
            this.txtCodeFish.IntV = this.codeFish;
            this.TxtCodeFood.IntV = this.codeFood;
            this.txtCodeKala2.IntV = this.CodeKala2;
            this.txtSizeFood.FltV = this.SizeFood;
            this.txtWaterHeat.FltV = this.WaterHeat;
            this.txtFeedingCount.FltV = this.FeedingCount;

            // The three lookups run only after all six boxes are written. They go in the order
            // food, fish, raw material, each in explicit mode.
            this.GetCodeFood(ChekMode.Explict, false);
            this.GetCodeFish(ChekMode.Explict, false);
            this.GetCodeKala2(ChekMode.Explict, false);

        }
        /// <summary>
        /// Equal and ExtEqual build the same predicates. GreaterThan, Between and the text operands
        /// fall to the default and match every row. CodeKala2, NameKala2 and FCR1 are not
        /// filterable.
        /// </summary>
        public Expression<Func<DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient, bool>>

    filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Dispatch is on the operand first and then on the property name. Names match
            // case-sensitively, so passing "CodeFish" instead of "codeFish" falls to the inner
            // default and keeps every row.
            switch (filterOperand)
            {
                case FilterOperand.Equal:
                    switch (propertyName)
                    {
                        case "ID":
                            // filterString is converted inside the lambda, so the conversion runs
                            // each time the predicate is evaluated, not when it is built. A text
                            // like "12a" throws FormatException at that point, while a null
                            // filterString converts to 0 and matches ID 0.
                            return p => p.ID == Convert.ToInt32(filterString);
                        case "codeFish":
                            return p => p.codeFish == Convert.ToInt32(filterString);
                        case "NameFish":
                            // String == is ordinal and case-sensitive, so "Abc" does not match a
                            // stored "abc".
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
                            // Numeric comparisons are strict. With filterString "10", codes 1 to 9
                            // pass and 10 does not.
                            return p => p.ID < Convert.ToInt32(filterString);
                        case "codeFish":
                            return p => p.codeFish < Convert.ToInt32(filterString);
                        case "NameFish":
                            // string.Compare is culture-sensitive and orders null before any
                            // string, so rows with a null NameFish always pass LessThan.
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
                            // Same as LessThan but with <=, so filterString "10" also keeps code
                            // 10.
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
                            // NotEqual on names is ordinal like Equal, so a row whose name differs
                            // only in letter case passes.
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
                            // Every row re-splits filterString, and the items are not trimmed. For
                            // "3, 4" the items are "3" and " 4", so a row with codeFish 4 does not
                            // match.
                            return p => filterString.Split(',').Contains(p.codeFish.ToString());
                        case "NameFish":
                            // Each name is compared whole and case-sensitively against each
                            // comma-separated item, so a name that itself contains a comma can
                            // never match.
                            return p => filterString.Split(',').Contains(p.NameFish);
                        case "codeFood":
                            return p => filterString.Split(',').Contains(p.codeFood.ToString());
                        case "NameFood":
                            return p => filterString.Split(',').Contains(p.NameFood);
                        case "SizeFood":
                            // SizeFood.ToString uses default formatting in the current culture, so
                            // a list item must be written exactly as that text. Under a
                            // dot-decimal culture, 2.5 matches only the item "2.5", not "2.50".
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
        /// <summary>
        /// Subscribes CellValueChanged on every call. Sorting stays off. Admins get all thirteen
        /// columns in the FoodCoefficient layout. Everyone else sees only the four numeric columns
        /// in the FoodCoefficient_Oprators layout, with editing disabled.
        /// </summary>
        private void SetGrid()
        {
            // Because += runs on each call, calling SetGrid twice makes each cell change reach
            // dataGridView1_CellValueChanged twice.
            dataGridView1.CellValueChanged += dataGridView1_CellValueChanged;
            dataGridView1.Dock = DockStyle.Fill;

            // These grid-wide settings are applied before InitData defines any columns.
            dataGridView1.AutomaticSort = false;
            dataGridView1.ApplyFilterSortedColor = true;
            // Editing is allowed here for everyone. In the non-admin branch below, DisableEdit
            // runs after InitData and turns it off again.
            dataGridView1.AllowEdit = DevComponents.DotNetBar.UIA.AllowEdit.Yes;
            dataGridView1.IntegralHeight = false;

            #region Business

            // Numeric columns are centred and 120 wide, name columns are left-aligned and 220
            // wide, ID columns are 50 wide and code columns 80. Every column uses a height of 40.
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

            // Only the Admin flag decides the layout here. The two delete permissions play no part
            // in which columns are shown.
            if (User.Permissoin.Admin)
            {
                // Columns are passed in this order: names, IDs, codes, then the four numeric
                // values.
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
        private void SelectPreviousControl()
        {
            // Mirrors SelectNextControl below with forward set to false. It walks backwards
            // through tab stops, includes nested controls, and wraps at the start.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

        }
        /// <summary>
        /// Moves forward through tab stops only, including nested controls, and wraps at the end.
        /// </summary>
        private void SelectNextControl()
        {
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }
        private void DoExit()
        {
            // Close raises the closing events. For a form shown modelessly it also disposes the
            // form and so reaches Dispose above, while a form shown with ShowDialog is only
            // hidden.
            this.Close();
        }
    }
}
