/*
 * Shows the stored feed coefficients for each fish and food in a grid, and writes a typed FCR back
 * to the database. The constructor stores the mode and user. The Load handler uses the mode to
 * pick the title and to decide whether SetGrid and fetch run. SetGrid loads the list from
 * objDBSelectsShilat. fetch copies the row whose ID matches the preset ID into the boxes and into
 * the IDFish and IDFood keys. The handler wired to btnDelete reads those keys, compares the typed
 * FCR with a minimum from FoodCoefficient, updates ICFood and Foods, and closes the form.
 * filterMethod builds row predicates from grid column names.
 */
using System;
using System.Linq;
using Utilities;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data;
using DataBaseControlers.Class.F_Shilat;
using DataBaseControlers;

namespace Elsanex.Menu__Shilat
{
    /// <summary>
    /// Form for feed conversion ratios per fish and food. The grid lists the stored coefficients.
    /// btnDelete_Click writes the typed FCR into the ICFood and Foods records, and BtnEdit_Click
    /// removes a coefficient.
    /// </summary>
    public partial class frmFoodCoefficient : Amin8Form
    {
        #region Properties





        /// <summary>
        /// Created in InitializeComponent with the components container, so it is disposed together
        /// with that container.
        /// </summary>
        private System.Windows.Forms.BindingSource bS;
        public UserControls.UCLabel lab_Search;
        /// <summary>
        /// Stays null until SetGrid runs. fetch dereferences it, so any mode that calls fetch must
        /// call SetGrid first, as the Load handler does.
        /// </summary>
        DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient> AlistViewFoodCoefficient;

        #region
        /// <summary>
        /// Both query objects are created in the Load handler. The lookups that run when focus
        /// leaves a code box therefore rely on Load having run first.
        /// </summary>
        private clsDataBase.Selects objSelects;
        private clsDBHelpForUseFoods objDBHelpForUseFoods;
        private clsDBHelpForUseFoodsAnbar objDBHelpForUseFoodsAnbar;
        private DataBaseControlers.Class.F_Shilat.clsDBSelectsShilat objDBSelectsShilat;
        #endregion
        #region ClsColumnProperties
        /// <summary>
        /// Each of these is assigned once per SetGrid call, one per grid column, and is then
        /// collected into the ColPro array passed to the grid.
        /// </summary>
        ClsColumnProperties ColPro__SizeFood;
        ClsColumnProperties ColPro__FeedingCount;
        ClsColumnProperties ColPro__WaterHeat;
        ClsColumnProperties ColPro__FCR1;
        ClsColumnProperties ColPro__NameFood;
        ClsColumnProperties ColPro__NameKala2;

        ClsColumnProperties ColPro__NameFish;
        ClsColumnProperties ColPro__ID;
        ClsColumnProperties ColPro__IDFish;
        ClsColumnProperties ColPro__IDFood;
        ClsColumnProperties ColPro__CodeFood;
        ClsColumnProperties ColPro__CodeFish;
        ClsColumnProperties ColPro__CodeKala2;
        #endregion
        /// <summary>
        /// fetch sets ID, IDFish and IDFood from the chosen grid row. They are the keys for every
        /// UPDATE and DELETE in this form and stay 0 until fetch finds a row.
        /// </summary>
        private int id;
        private int idFish;
        private int idFood;
        /// <summary>
        /// fetch matches rows against this value and only sets it from a match it has already
        /// found. For edit, delete or view modes, the caller must set ID through this public
        /// property before the form loads, or no row is found.
        /// </summary>
        public int ID { get { return id; } set { id = value; } }
        public int IDFish { get { return idFish; } set { idFish = value; } }
        public int IDFood { get { return idFood; } set { idFood = value; } }
        /// <summary>
        /// fetch fills CodeKala2, codeFish, NameFish, codeFood and NameFood from the matched row.
        /// In New mode they keep their defaults of 0 or null.
        /// </summary>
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
        #region Ctor

        /// <summary>
        /// InitializeComponent runs before the mode and user are stored, so every control exists
        /// before the Load handler reads pESetrr.
        /// </summary>
        public frmFoodCoefficient(user pCurrentUser, EnSetrr pESetrr)
        {
            InitializeComponent();
            this.pESetrr = pESetrr;
            this.currentUser = pCurrentUser;
        }
        #endregion Ctor

        #region Events

        #region Event Load
        private void frmFoodCoefficient_Load(object sender, EventArgs e)
        {
            // A failure while setting the digit count is ignored, and the boxes keep their
            // defaults.
            try
            {
                // One chained assignment gives all three code boxes the same digit count,
                // Amin8DataBase.Decimals.
                txtCodeFish.Digit = txtCodeKala2.Digit = TxtCodeFood.Digit = Amin8DataBase.Decimals;

            }
            catch { }
            // Both query objects are created again on every load, before the switch below uses
            // objDBSelectsShilat through SetGrid.
            objSelects = new clsDataBase.Selects();
            objDBSelectsShilat = new clsDBSelectsShilat();
            // Only DeleteParticular and EditParticular get their own titles. Edit, Delete,
            // ViewOnly, NewParticular and Details all fall through to the new-item title. For
            // example, opening in Edit mode shows the same caption as New.
            Text = pESetrr == EnSetrr.DeleteParticular ? Resource1.DeleteParticularFoodCoefficient :
                   pESetrr == EnSetrr.EditParticular ? Resource1.EditParticularFoodCoefficient : Resource1.NewParticularFoodCoefficient;

            // New builds the grid and hides edit and delete. The edit, delete and view modes build
            // the grid before fetch, because fetch searches the list that SetGrid loads. Details
            // and other modes do neither, which leaves that list null.
            switch (pESetrr)
            {
                case EnSetrr.New:
                    SetGrid();
                    // Runs after SetGrid, so the grid and its list already exist when key handling
                    // is set up.
                    DefineKey();
                    // The CanFocus check keeps Focus from being called on a box that cannot take
                    // focus while the form is still loading.
                    if (txtCodeFish.CanFocus)
                        txtCodeFish.Focus();
                    BtnEdit.Visible = false;
                    // Once btnDelete is hidden, a click cannot reach btnDelete_Click in New mode,
                    // even though that handler has a New branch.
                    btnDelete.Visible = false;
                    break;
                // In these modes both buttons stay visible. fetch then fills the boxes and sets
                // IDFish and IDFood, which btnDelete_Click needs.
                case EnSetrr.Edit:
                case EnSetrr.EditParticular:
                case EnSetrr.Delete:
                case EnSetrr.DeleteParticular:
                case EnSetrr.ViewOnly:
                    SetGrid();
                    fetch();
                    break;
                // Details runs neither SetGrid nor fetch. The grid stays unbound and the keys stay
                // 0.
                case EnSetrr.Details:
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// The fish, second goods and food boxes all forward KeyDown to the same defineFunctionKey
        /// handler.
        /// </summary>
        private void txtCodeKala_KeyDown(object sender, KeyEventArgs e)
        {
            defineFunctionKey(e);
        }
        private void txtCodeKala_Leave(object sender, EventArgs e)
        {
            // OnlyData lookup for the typed fish code, run as focus leaves the box.
            GetCodeFish(Utilities.ChekMode.OnlyData, true);
        }
        /// <summary>
        /// Same key routing as the fish box. Only the focus-leave lookup differs between the boxes.
        /// </summary>
        private void txtCodeKala2_KeyDown(object sender, KeyEventArgs e)
        {
            defineFunctionKey(e);
        }
        private void txtCodeKala2_Leave(object sender, EventArgs e)
        {
            // Resolves the typed second goods code as focus leaves the box. An empty box shows a
            // message here.
            GetCodeKala2(Utilities.ChekMode.OnlyData, true);
        }
        private void TxtFood_KeyDown(object sender, KeyEventArgs e)
        {
            defineFunctionKey(e);
        }
        /// <summary>
        /// Calls GetCodeFood, whose body holds no statements, so leaving the food box changes no
        /// label and no Tag.
        /// </summary>
        private void TxtFood_Leave(object sender, EventArgs e)
        {
            GetCodeFood(Utilities.ChekMode.OnlyData, true);
        }
        /// <summary>
        /// Raises DoEvent by mode, then writes the FCR, whether or not DoEvent succeeded. ViewOnly,
        /// Delete and DeleteParticular change nothing here.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Returning here also skips DoExit, so in these three modes the form stays open after
            // the click.
            if (pESetrr == EnSetrr.ViewOnly || pESetrr == EnSetrr.Delete || pESetrr == EnSetrr.DeleteParticular)
                return;
            if (pESetrr == EnSetrr.Edit)
            {
                // The event text is a fixed label followed by the trimmed FCR text. A false result
                // only shows a message, and the update below still runs.
                if (!DoEvent(currentUser, EnSetrr.Edit, "وزن محصول  " + this.TxtFCR1.Text.Trim(), "http://"))
                {
                    showMessage(Language.Tranlate(Resource1.ErorrDontRiseEvent));
                }
            }
            else
                if (pESetrr == EnSetrr.New)
                {
                    // The New branch is written the same way as Edit. Only the mode passed to
                    // DoEvent differs.
                    if (!DoEvent(currentUser, EnSetrr.New, "وزن محصول   " + this.TxtFCR1.Text.Trim(), "http://"))
                    {
                        showMessage(Language.Tranlate(Resource1.ErorrDontRiseEvent));
                    }
                }
            else
                    if (pESetrr == EnSetrr.EditParticular)
                    {
                        // EditParticular reports its event as Edit. Modes with no branch here,
                        // such as Details, raise no event at all but still reach the update.
                        if (!DoEvent(currentUser, EnSetrr.Edit, "وزن محصول  " + this.TxtFCR1.Text.Trim(), "http://"))
                        {
                            showMessage(Language.Tranlate(Resource1.ErorrDontRiseEvent));
                        }
                    }
                    else
                        if (pESetrr == EnSetrr.NewParticular)
                        {
                            // NewParticular reports its event as New, matching the New branch
                            // above.
                            if (!DoEvent(currentUser, EnSetrr.New, "وزن محصول   " + this.TxtFCR1.Text.Trim(), "http://"))
                            {
                                showMessage(Language.Tranlate(Resource1.ErorrDontRiseEvent));
                            }
                        }

                // Invariant culture keeps the decimal point a dot in the SQL text, as in 1.25,
                // whatever separator the current culture uses.
                string fcr = this.TxtFCR1.Text.ToDouble().ToString(System.Globalization.CultureInfo.InvariantCulture);
                // The inner query sums the warehouse Value for this fish as integers, giving 0
                // when there are none. The outer query takes the lowest FCR for the fish among
                // rows whose WaterHeat differs from that sum.
                string query = string.Format(" select min(FCR) as FCR From FoodCoefficient where FishID={0} and WaterHeat <> {1}", this.IDFish, dataHelper.RunSqlScalar(" SELECT Coalesce( sum (cast(w.Value as int)),0) FROM ICFoodWeight i inner join warehouse w on i.WarehouseID=w.ID where i.FishID=" + this.IDFish).ToString());
                // The query uses IDFish as set by fetch. If fetch never matched a row, as in New
                // mode, IDFish and IDFood are still 0, so both the lookup and the updates below
                // use 0 as their key.
                object o = dataHelper.RunSqlScalar(query);
                // A null scalar skips the comparison, and both records get the typed FCR
                // unconditionally.
                if (o != null)
                {
                    // The FCR is written only when it is below that minimum. Example: the sum is
                    // 18 and the fish has rows (18, 1.2), (20, 1.5) and (22, 1.4). The minimum is
                    // 1.4, so 1.3 is written and 1.6 is not.
                    if (TxtFCR1.Text.ToDouble() < o.ToString().ToDouble())
                    {
                        // ICFood and Foods get the same value: FCR1 on the fish and food pair, and
                        // FCR on the food itself.
                        dataHelper.RunSqlCommand("UPDATE    ICFood SET FCR1 =" + fcr + " WHERE     (RefICFishID = " + this.IDFish + ") AND (ICFoodID = " + this.IDFood + ")");
                        // Foods is keyed only by IDFood. The value written here therefore applies
                        // to that food for every fish, while the ICFood row above is limited to
                        // one fish and food pair.
                        dataHelper.RunSqlCommand("UPDATE    Foods SET FCR =" + fcr + " WHERE     (ID = " + this.IDFood + ")");
                    }
                }
                else
                    { dataHelper.RunSqlCommand("UPDATE    ICFood SET FCR1 =" + fcr + " WHERE     (RefICFishID = " + this.IDFish + ") AND (ICFoodID = " + this.IDFood + ")"); dataHelper.RunSqlCommand("UPDATE    Foods SET FCR =" + fcr + " WHERE     (ID = " + this.IDFood + ")"); }
            // The form closes after this path in every mode that reaches it, including when no
            // update ran.
            DoExit();
        }
        #endregion Event Load
        #endregion

        #region Methods
        /// <summary>
        /// An empty box skips the lookup. Otherwise the digits left by GetValidNumber go to
        /// Int32.Parse, which throws if that text is empty, is not a whole number, or is outside
        /// the int range. The found row is kept only in a local, so no label or Tag changes here.
        /// </summary>
        private void GetCodeFish(Utilities.ChekMode mode, bool showMessage = false)
        {
            clsViewFoodCoefficient clsViewFoodCoefficient = new clsViewFoodCoefficient();

            if (txtCodeFish.Text != "")
            {
                int codKala1 = Int32.Parse(txtCodeFish.Text.GetValidNumber());
                clsViewFoodCoefficient = objDBSelectsShilat.GetFishType(codKala1);
            }
        }
        private void GetCodeFood(Utilities.ChekMode mode, bool showMessage = false)
        {
        }
        /// <summary>
        /// With an empty box, the user is told to pick an item first. codKala2 stays 0 and GetStuff
        /// still runs with 0. A null result leaves the previous label and Tag in place.
        /// </summary>
        private void GetCodeKala2(Utilities.ChekMode mode, bool showMessage = false)
        {
            // Stays 0 when the box is empty, and that 0 is still passed to GetStuff below.
            int codKala2 = 0;
            if (txtCodeKala2.Text != "")
                codKala2 = Int32.Parse(txtCodeKala2.Text.GetValidNumber());
            else
            {
                // The bool parameter is also named showMessage and hides the method inside this
                // method. The this. prefix is what calls the message method.
                this.showMessage(Resource1.YouMustSelectItemAtFirst);
                // Focus goes to the fish box, not back to the second goods box the user just left.
                txtCodeFish.Focus();
            }
            // GetStuff returns a clsViewFoodCoefficient, and that object is reused as the record
            // for the second goods item.
            clsViewFoodCoefficient clsViewFoodCoefficient = objSelects.GetStuff(codKala2);

            if (clsViewFoodCoefficient != null)
            {
                // The name passes through the Persian normalizer before display. fetch sets the
                // same label from the raw name.
                labNameKala2.Text = Language.GetPersianStringWithOutArabicChar(clsViewFoodCoefficient.NameKala2);

                // The Tag keeps the whole row, so other code can read the resolved item without
                // another lookup.
                txtCodeKala2.Tag = clsViewFoodCoefficient;
            }

        }
        /// <summary>
        /// Finds the row for this.ID in the list that SetGrid loaded. With no match, the form keeps
        /// its fields. On a match it also sets IDFish, IDFood and ID for the update and delete
        /// commands.
        /// </summary>
        private void fetch()
        {
            // FirstOrDefault returns the first row whose ID matches. If IDs repeat, later rows
            // with the same ID are never loaded into the form.
            clsViewFoodCoefficient clsViewFoodCoefficient = AlistViewFoodCoefficient.FirstOrDefault(p => p.ID == this.ID);

            if (clsViewFoodCoefficient == null) return;
            TxtCodeFood.Text = clsViewFoodCoefficient.CodeFood.ToString();
            LabNameFood.Text = Language.GetPersianStringWithOutArabicChar(clsViewFoodCoefficient.NameFood);

            TxtFCR1.Text = clsViewFoodCoefficient.FCR.ToString();
            IDFish = clsViewFoodCoefficient.IDFish;
            ID = clsViewFoodCoefficient.ID;
            IDFood = clsViewFoodCoefficient.IDFood;
            NameFood = clsViewFoodCoefficient.NameFood;
            CodeKala2 = clsViewFoodCoefficient.CodeKala2;
            // Unlike LabNameFood above, the second goods and fish labels get the names without
            // GetPersianStringWithOutArabicChar.
            labNameKala2.Text = clsViewFoodCoefficient.NameKala2;
            codeFood = clsViewFoodCoefficient.CodeFood;
            codeFish = clsViewFoodCoefficient.CodeFish;
            // Setting Text in code raises no Leave event, so the lookups bound to these boxes do
            // not run while fetch fills them.
            txtCodeKala2.Text = clsViewFoodCoefficient.CodeKala2.ToString();
            txtCodeFish.Text = clsViewFoodCoefficient.CodeFish.ToString();
            NameFish = clsViewFoodCoefficient.NameFish;
            labNameFish.Text = clsViewFoodCoefficient.NameFish;

            // Only the particular modes move focus to the fish box after the fields are filled.
            // The other modes leave focus where the form's defaults put it.
            if (this.pESetrr == Utilities.EnSetrr.EditParticular || this.pESetrr == EnSetrr.DeleteParticular)
                if (txtCodeFish.CanFocus)
                    txtCodeFish.Focus();
        }
        /// <summary>
        /// Same rules as the attribute form's filter. An empty filter string or an unmapped
        /// property keeps every row, and an unknown operand keeps none. Values compare as their
        /// ToString() text, so Contains "2" matches 2, 12 and 21.
        /// </summary>
        public Expression<Func<clsViewFoodCoefficient, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            #region FilterClosed

            // Grid column names are first turned into row property names. A name with no case
            // here, such as a raw property name, passes through unchanged.
            string PropertyName = propertyName;
            switch (propertyName)
            {
                case "CodeFoodColumnTitle":
                case "CodeFoodColumn":
                    PropertyName = "CodeFood";
                    break;
                case "NameFoodColumn":
                case "NameFoodColumnTitle":
                    PropertyName = "NameFood";
                    break;
                case "SizeFoodColumnTitle":
                case "SizeFoodColumn":
                    PropertyName = "SizeFood";
                    break;
                case "FeedingCountColumnTitle":
                case "FeedingCountColumn":
                    PropertyName = "FeedingCount";
                    break;
                case "CodeKala2Column":
                case "CodeKala2ColumnTitle":
                    // CodeWeight, NameGoodsS2 and Deleted do not appear in the second switch.
                    // Filtering the second goods code, second goods name or status column
                    // therefore keeps every row. For example, NameKala2Column becomes NameGoodsS2,
                    // which falls to default.
                    PropertyName = "CodeWeight";
                    break;
                case "NameKala2Column":
                case "NameKala2ColumnTitle":
                    PropertyName = "NameGoodsS2";
                    break;
                case "CodeFishColumn":
                case "CodeFishColumnTitle":
                    PropertyName = "CodeFish";
                    break;
                case "NameFishColumnTitle":
                case "NameFishColumn":
                    PropertyName = "NameFish";
                    break;
                case "WaterHeatColumnTitle":
                case "WaterHeatColumn":
                    PropertyName = "WaterHeat";
                    break;
                case "UserColumnTitle":
                case "UserColumn":
                    PropertyName = "DateCreated";
                    break;
                case "StatusColumnTitle":
                case "StatusColumn":
                    PropertyName = "Deleted";
                    break;


            }

            // The empty check comes after the mapping, so an empty filter keeps every row for any
            // column.
            if (string.IsNullOrEmpty(filterString))
                return v => true;
            switch (PropertyName)
            {
                case "CodeFood":
                case "NameFood":
                case "SizeFood":
                case "FeedingCount":
                // NameKala2 is reached only when the caller passes the raw property name, because
                // the column names for it map to NameGoodsS2.
                case "NameKala2":
                case "CodeFish":
                case "NameFish":
                case "WaterHeat":
                case "DateCreated":
                    // The property is looked up by reflection each time the predicate runs.
                    // GetProperty returns null when the row type has no property of that name, and
                    // a null property value makes ToString throw. Contains and == compare
                    // case-sensitively.
                    return filterOperand == FilterOperand.Contains ? (v => v.GetType().GetProperty(PropertyName).GetValue(v, null).ToString().Contains(filterString)) :
                        (filterOperand == FilterOperand.Equal ? (v => v.GetType().GetProperty(PropertyName).GetValue(v, null).ToString() == filterString) :
                           (filterOperand == FilterOperand.StartsWith ? (v => v.GetType().GetProperty(PropertyName).GetValue(v, null).ToString().StartsWith(filterString)) :
                       (filterOperand == FilterOperand.EndWith ? (v => v.GetType().GetProperty(PropertyName).GetValue(v, null).ToString().EndsWith(filterString)) :
                           v => false)));
                default:
                    return v => true;
            }
            #endregion FilterClosed
        }
        /// <summary>
        /// Builds 13 column descriptions from parallel arrays, loads the coefficient list, and
        /// binds both to dataGridView1.
        /// </summary>
        private void SetGrid()
        {
            #region Set Grid
            // Captions, column names and the ColPro objects below are matched by index across 13
            // columns. Adding or moving one column means changing every list.
            string[] myCaptions = { Resource1.CodeFood,
                                          Resource1.ID_Food,
                                          Resource1.CodeFish,
                                          Resource1.ID_Fish,
                                          Resource1.NameFood,
                                          Resource1.SizeFood,
                                          Resource1.FeedingCount,
                                          Resource1.CodeKala2,
                                          Resource1.ID_Kala2,
                                          Resource1.NameKala2,
                                          Resource1.WaterHeat,
                                          Resource1.NameFish,
                                          Resource1.FCR,
                                      };
            // These strings are the row property names each column binds to, so each one has to
            // match a property of clsViewFoodCoefficient.
            string[] myColumns = {"CodeFood","FoodID", "CodeFish","FishID", "NameFood", "SizeFood","FeedingCount",
                                        "CodeKala2","GoodsS2ID","NameKala2","WaterHeat","NameFish","FCR"};

            #region SetColumnPro
            // Every per-column array has myColumns.Length entries, which is 13, and is indexed by
            // the same i as myColumns.
            DataGridViewContentAlignment[] Gal = new DataGridViewContentAlignment[myColumns.Length];
            DataGridViewContentAlignment[] ObjGalch = new DataGridViewContentAlignment[myColumns.Length];
            DataGridViewAutoSizeColumnMode[] ObjAutoSize = new DataGridViewAutoSizeColumnMode[myColumns.Length];
            Type[] Types = new Type[myColumns.Length];
            bool[] InVis = new bool[myColumns.Length];
            string[] HeadText = new string[myColumns.Length];
            int[] FillWeight = new int[myColumns.Length];
            int[] Widths = new int[myColumns.Length];
            bool[] PReadOnlys = new bool[myColumns.Length];
            string[] Formats = new string[myColumns.Length];
            bool[] Click = new bool[myColumns.Length];
            // The loop runs over Widths.Length, which equals myColumns.Length because every array
            // was sized from it.
            for (int i = 0; i < Widths.Length; i++)
            {
                Click[i] = false;
                // Gal and ObjGalch are filled here, but each column object below sets its
                // alignment as a literal instead of reading these arrays.
                Gal[i] = DataGridViewContentAlignment.MiddleRight;
                ObjGalch[i] = DataGridViewContentAlignment.MiddleCenter;
                // All columns use Fill with a FillWeight of 100, so they share the free width
                // equally. The widths computed below act as starting sizes.
                ObjAutoSize[i] = DataGridViewAutoSizeColumnMode.Fill;
                // Only SizeFood, at index 5, is typed Double. Every other column is a string.
                Types[i] = System.Type.GetType(i == 5 ? "System.Double" : "System.String");
                // CodeFood, FoodID, CodeKala2 and GoodsS2ID are hidden.
                InVis[i] = (i == 0 ||
                    i == 1 ||
                    i == 7 ||
                    i == 8) ? true : false;
                // Captions come from myCaptions by the same index, so a caption moved in that
                // array labels a different column.
                HeadText[i] = myCaptions[i];
                FillWeight[i] = 100;
                // Width follows the name length: "FeedingCount" has 12 letters, so it gets 180.
                Widths[i] = myColumns[i].Length * 15;
                // Every column is read-only, so the grid only displays rows. Values change through
                // the text boxes and SQL.
                PReadOnlys[i] = true;
                // The digit-separator format applies to FeedingCount, CodeKala2 and WaterHeat
                // only.
                Formats[i] = i == 6 || i == 7 || i == 10 ? myColumns[i].AddDigitSeparatorString(",") : null;
            }

            // Filled after all 13 objects exist, in the same order as myColumns.
            ClsColumnProperties[] ColPro;

            // Each column object reads the arrays at k and then advances k, so the order here must
            // stay that of myColumns. ColPro__ID takes index 8, which is GoodsS2ID.
            int k = 0;
            // The first five objects set Format to null directly. For indexes 0 to 4 this matches
            // Formats, which holds null there.
            ColPro__CodeFood = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = null
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            ColPro__IDFood = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = null
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            ColPro__CodeFish = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = null
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            ColPro__IDFish = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = null
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;

            ColPro__NameFood = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = null
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;

            // SizeFood is the only column typed System.Double. Its Formats entry is null, so it
            // gets no digit separator.
            ColPro__SizeFood = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = Formats[k]
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            // FeedingCount, WaterHeat and FCR are centered. The other columns are right-aligned.
            ColPro__FeedingCount = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter,
                    Format = Formats[k]
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            // The column is marked invisible through InVis[7] here, and SetGrid hides it again
            // after Init.
            ColPro__CodeKala2 = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = Formats[k]
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            // ColPro__ID reads index 8, so it binds GoodsS2ID and not the coefficient ID.
            ColPro__ID = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = Formats[k]
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            ColPro__NameKala2 = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = Formats[k]
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            ColPro__WaterHeat = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter,
                    Format = Formats[k]
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            ColPro__NameFish = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleRight,
                    Format = Formats[k]
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            }; k++;
            // The last object does not advance k. k ends at 12, the final index of myColumns.
            ColPro__FCR1 = new ClsColumnProperties()
            {
                Header = HeadText[k],
                InVisible = InVis[k],
                PropertyType = Types[k],
                ReadOnly = PReadOnlys[k],
                PropertyName = myColumns[k],
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter,
                    Format = Formats[k]
                },
                HeaderStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                AutoSizeMode = ObjAutoSize[k],
                FillWeight = FillWeight[k],
                Width = Widths[k],
                Click = Click[k],
                nVisible = false
            };

            // This array must list the column objects in the same k order as above.
            ColPro = new ClsColumnProperties[] { ColPro__CodeFood, ColPro__IDFood, ColPro__CodeFish, ColPro__IDFish, ColPro__NameFood,
                ColPro__SizeFood, ColPro__FeedingCount, ColPro__CodeKala2, ColPro__ID, ColPro__NameKala2, ColPro__WaterHeat, ColPro__NameFish, ColPro__FCR1 };

            #endregion
            // The grid list is loaded from GetFoodCoefficient at this point. fetch and the filters
            // work on what was loaded here.
            AlistViewFoodCoefficient = new Amin8BindingList<clsViewFoodCoefficient>(objDBSelectsShilat.GetFoodCoefficient());
            // Init gets the list, the 13 column objects, a test that is true for rows whose ID is
            // zero or negative, and ID as the row key selector.
            dataGridView1.Init(AlistViewFoodCoefficient, ColPro, x => x.ID <= 0, y => y.ID);
            // Index 7 is CodeKala2. Besides InVis, it is hidden again here on the bound grid after
            // Init.
            dataGridView1.Columns[7].Visible = false;

            #endregion Set Grid
        }
        /// <summary>
        /// ProcessTabKey(false) moves focus to the previous control in tab order.
        /// </summary>
        private void SelectPreviousControl()
        {
            this.ProcessTabKey(false);
        }

        /// <summary>
        /// ProcessTabKey(true) moves focus to the next control in tab order.
        /// </summary>
        private void SelectNextControl()
        {
            this.ProcessTabKey(true);
        }

        /// <summary>
        /// Closing the form is the last step of btnDelete_Click on every path that does not return
        /// early.
        /// </summary>
        private void DoExit()
        {
            this.Close();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components such as bS, so that Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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

        /// <summary>
        /// The container is disposed only on an explicit dispose, not from a finalizer. The base
        /// form is disposed after it.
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
        /// The grid is added to the panel before the Top-docked table, so the table docks first and
        /// the Fill grid takes the space below it. The table has three columns and fills its cells
        /// in Add order: fish, food and second goods each take one row of label, box and name
        /// label. The remaining controls flow on after them. The fish box's events are bound to the
        /// txtCodeKala handlers, and btnDelete's Click goes to btnDelete_Click. Layout is suspended
        /// while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.laCodeGorouhKala = new UserControls.UCLabel();
            this.txtCodeFish = new Amin8TextBox();
            this.labNameFish = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.TxtCodeFood = new Amin8TextBox();
            this.LabNameFood = new UserControls.UCLabel();
            this.laCodeKala2 = new UserControls.UCLabel();
            this.txtCodeKala2 = new Amin8TextBox();
            this.labNameKala2 = new UserControls.UCLabel();
            this.laDeadCount = new UserControls.UCLabel();
            this.txtSizeFood = new Amin8TextBox();
            this.laFeedingCount = new UserControls.UCLabel();
            this.txtFeedingCount = new Amin8TextBox();
            this.laWaterTemp = new UserControls.UCLabel();
            this.txtWaterHeat = new Amin8TextBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.TxtFCR1 = new Amin8TextBox();
            this.btnSave = new UserControls.UCButton();
            this.BtnEdit = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.bS = new System.Windows.Forms.BindingSource(this.components);
            this.newUCGroupPanel1.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.newUCGroupPanel1.Dock = DockStyle.Fill;
            this.newUCGroupPanel1.Controls.Add(this.dataGridView1);
            this.newUCGroupPanel1.Controls.Add(this.tableLayoutPanel8);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.Dock = DockStyle.Top;
            this.tableLayoutPanel8.ColumnCount = 3;
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.Controls.Add(this.laCodeGorouhKala);
            this.tableLayoutPanel8.Controls.Add(this.txtCodeFish);
            this.tableLayoutPanel8.Controls.Add(this.labNameFish);
            this.tableLayoutPanel8.Controls.Add(this.ucLabel1);
            this.tableLayoutPanel8.Controls.Add(this.TxtCodeFood);
            this.tableLayoutPanel8.Controls.Add(this.LabNameFood);
            this.tableLayoutPanel8.Controls.Add(this.laCodeKala2);
            this.tableLayoutPanel8.Controls.Add(this.txtCodeKala2);
            this.tableLayoutPanel8.Controls.Add(this.labNameKala2);
            this.tableLayoutPanel8.Controls.Add(this.laDeadCount);
            this.tableLayoutPanel8.Controls.Add(this.txtSizeFood);
            this.tableLayoutPanel8.Controls.Add(this.laFeedingCount);
            this.tableLayoutPanel8.Controls.Add(this.txtFeedingCount);
            this.tableLayoutPanel8.Controls.Add(this.laWaterTemp);
            this.tableLayoutPanel8.Controls.Add(this.txtWaterHeat);
            this.tableLayoutPanel8.Controls.Add(this.ucLabel2);
            this.tableLayoutPanel8.Controls.Add(this.TxtFCR1);
            this.tableLayoutPanel8.Controls.Add(this.btnSave);
            this.tableLayoutPanel8.Controls.Add(this.BtnEdit);
            this.tableLayoutPanel8.Controls.Add(this.btnDelete);
            // 
            // laCodeGorouhKala
            // 
            this.laCodeGorouhKala.Name = "laCodeGorouhKala";
            this.laCodeGorouhKala.Text = Resource1.CodeFish;
            // 
            // txtCodeFish
            // 
            this.txtCodeFish.Name = "txtCodeFish";
            this.txtCodeFish.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodeKala_KeyDown);
            this.txtCodeFish.Leave += new System.EventHandler(this.txtCodeKala_Leave);
            // 
            // labNameFish
            // 
            this.labNameFish.Name = "labNameFish";
            // 
            // ucLabel1
            // 
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = Resource1.CodeFood;
            // 
            // TxtCodeFood
            // 
            this.TxtCodeFood.Name = "TxtCodeFood";
            this.TxtCodeFood.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtFood_KeyDown);
            this.TxtCodeFood.Leave += new System.EventHandler(this.TxtFood_Leave);
            // 
            // LabNameFood
            // 
            this.LabNameFood.Name = "LabNameFood";
            // 
            // laCodeKala2
            // 
            this.laCodeKala2.Name = "laCodeKala2";
            this.laCodeKala2.Text = Resource1.CodeKala2;
            // 
            // txtCodeKala2
            // 
            this.txtCodeKala2.Name = "txtCodeKala2";
            this.txtCodeKala2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodeKala2_KeyDown);
            this.txtCodeKala2.Leave += new System.EventHandler(this.txtCodeKala2_Leave);
            // 
            // labNameKala2
            // 
            this.labNameKala2.Name = "labNameKala2";
            // 
            // laDeadCount
            // 
            this.laDeadCount.Name = "laDeadCount";
            this.laDeadCount.Text = Resource1.SizeFood;
            // 
            // txtSizeFood
            // 
            this.txtSizeFood.Name = "txtSizeFood";
            // 
            // laFeedingCount
            // 
            this.laFeedingCount.Name = "laFeedingCount";
            this.laFeedingCount.Text = Resource1.FeedingCount;
            // 
            // txtFeedingCount
            // 
            this.txtFeedingCount.Name = "txtFeedingCount";
            // 
            // laWaterTemp
            // 
            this.laWaterTemp.Name = "laWaterTemp";
            this.laWaterTemp.Text = Resource1.WaterHeat;
            // 
            // txtWaterHeat
            // 
            this.txtWaterHeat.Name = "txtWaterHeat";
            // 
            // ucLabel2
            // 
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = Resource1.FCR;
            // 
            // TxtFCR1
            // 
            this.TxtFCR1.Name = "TxtFCR1";
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Text = "ویرایش";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            // 
            // frmFoodCoefficient
            // 
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.newUCGroupPanel1);
            this.Name = "frmFoodCoefficient";
            this.Load += new System.EventHandler(this.frmFoodCoefficient_Load);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.newUCGroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
