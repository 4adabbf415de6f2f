/*
 * Keeps a list of drawer records and lets the user add, edit or delete them, with a grid above two
 * rows of buttons. Fetch loads the list through the view type and binds it to the grid. The four
 * bottom buttons set VEditMode, reset the boxes with SetDefault and show or hide the edit panel.
 * The number and code boxes look records up through SetKala and SetBalance. DoExit copies the
 * boxes into the form's properties, and the save, edit and delete buttons write those properties
 * through the database objects and then reset and refetch. Fetch must have run before the number
 * box is used, because its handlers search ListViewBalanceKala, and DoExit must run before any
 * write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ServiceControlers;
using Utilities;

namespace Elsanex.Menu__Modiriyati.Balance
{
    /// <summary>
    /// Uses objDBFactory, pConnect, VEditMode, DefineKeyAdd, SetWhereList and ELSANEX_SLL from
    /// Amin8Form; none of them are declared in this class.
    /// </summary>
    public class FrmAddEditDeleteBalance : Amin8Form
    {
        #region FormIN

        /// <summary>
        /// Built once in the constructor and kept for the form's life. Fetch uses it as the query
        /// object, and the add path writes it as a row. SetKala and SetBalance declare locals of
        /// the same name, so their lookups never touch this field.
        /// </summary>
        private DataBaseControlers.Class.F_Balance.clsDBBalanceKala objDBBalanceKala;
        private DataBaseControlers.Class.F_Balance.clsDBBalanceSetting objDBBalanceSetting;
        /// <summary>
        /// The drawer record the edit and delete buttons act on. btnEdit and btnDelete set it to
        /// the grid's current row, and the add path replaces it with the record it has just added.
        /// </summary>
        private DataBaseControlers.clsViewBalanceKala VBalanceKala;
        /// <summary>
        /// The list from the last successful Fetch. The number box handlers check it for a taken
        /// number, and GetCurrentRow searches it. It stays null until a Fetch returns a list.
        /// </summary>
        List<DataBaseControlers.clsViewBalanceKala> ListViewBalanceKala;
        List<int> ListBalanceKalaID;
        #endregion

        #region Private Var...

        /// <summary>
        /// Rebuilt on each Fetch from ListViewBalanceKala. The bottom buttons read its Count and
        /// return at once when the list is empty.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewBalanceKala> ABindingList;
        ClsColumnProperties ColID;
        #endregion


        /// <summary>
        /// The drawer number being worked on; 0 means none. SetKala and SetBalance query only when
        /// it is above 0.
        /// </summary>
        public int OldID { get; set; }
        /// <summary>
        /// The id of the drawer's view record. The add path sets it from TransactionID, and the
        /// lookups set it from the row they find. BtnDelBalanceKala refuses to delete while it is
        /// 0. SetDefault does not clear it.
        /// </summary>
        public long ViewID { get; set; }
        public string NameBalance { get; set; }
        public string BalanceIP { get; set; }
        public int NumberBooth { get; set; }
        /// <summary>
        /// Filled by DoExit from the int value of the price-type combo, which is the row ID that
        /// FillTypePrice stored.
        /// </summary>
        public decimal TypePrice { get; set; }
        public int TypeKala { get; set; }
        /// <summary>
        /// Written to the database as TypeProduct, and read back from TypeProduct by the lookups.
        /// </summary>
        public int CodeKala { get; set; }
        public string NameKala { get; set; }
        public int MemoryNumber { get; set; }


        /// <summary>
        /// Creates the two database objects through the factory and an empty view record. In Insert
        /// mode it also zeroes every property and resets the boxes. It then registers the keys and
        /// fills both combos. Load calls SetDefault again, so the reset happens twice in Insert
        /// mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrmAddEditDeleteBalance(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            InitializeComponent();

            // The factory is keyed by class name, so the key string and the cast type must name
            // the same class, or the cast throws.
            objDBBalanceKala = (DataBaseControlers.Class.F_Balance.clsDBBalanceKala)objDBFactory.CreateObject("clsDBBalanceKala", pConnect);

            objDBBalanceSetting = (DataBaseControlers.Class.F_Balance.clsDBBalanceSetting)objDBFactory.CreateObject("clsDBBalanceSetting", pConnect);
            VBalanceKala = new DataBaseControlers.clsViewBalanceKala();

            // Other modes leave the properties at their type defaults (0 or null) until SetDefault
            // runs on Load.
            if (pESetrr == EnSetrr.Insert)
            {
                OldID = 0;
                ViewID = 0;
                CodeKala = 0;
                NameKala = "";
                TypeKala = 0;
                MemoryNumber = 0;
                TypePrice = 0;
                BalanceIP = "";
                NameBalance = "";
                NumberBooth = 0;

                SetDefault();
            }

            DefineKey();

            // Fills the combos before any DoEnter or DoExit, since both of those read
            // cmBoxTypePrice's items.
            FillTypePrice();
            FillTypeKala();
        }


        /// <summary>
        /// Does nothing in the designer. At run time it pins the layout, resets the boxes, and then
        /// fetches, so ListViewBalanceKala exists before the user can type a number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FrmAddEditDeleteBalance_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                SetSize();
                SetDefault();
                Fetch();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TxtOldID_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter, and only in Add mode. A number no drawer holds takes the add
            // path. A taken one shows the message box instead.
            if (VEditMode == EnEM.Add && e.KeyCode == Keys.Enter)
            {
                // Compares text with each OldID turned into a string. With 7 taken, the text "7"
                // matches it but "07" does not.
                if (!ListViewBalanceKala.Any(d => d.OldID.ToString() == TxtOldID.Text))
                {
                    // Text that is not a number throws FormatException here, before any property
                    // changes.
                    OldID = Convert.ToInt32(TxtOldID.Text);
                    // Filters the lookup by the current TypeKala and CodeKala as well as OldID.
                    // When a row is found, it fills the code box, the type combo and the labels.
                    this.SetKala(ChekMode.ByOldID);
                    NameBalance ="های نت "+ TxtOldID.Text;
                    // The IP box takes the typed number as its last part.
                    TxtIP.Text = string.Format(@"172.16.1.{0}", TxtOldID.Text);
                    NumberBooth = Convert.ToInt32(TxtOldID.Text);
                    // Copies the boxes back into the properties. BalanceIP takes the IP just
                    // built, NameBalance becomes the name box's text, and NumberBooth is re-read
                    // from its box when that parses.
                    this.DoExit();
                }

                else
                {
                    MessageBox.Show("این شماره کشو در سیستم وجود دارد");                
                }
               
            }


        }

        /// <summary>
        /// Runs the same steps as Enter when focus leaves the number box. The list is not refetched
        /// in between, so pressing Enter and then leaving runs the lookup and the message twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TxtOldID_Leave(object sender, EventArgs e)
        {
            if (VEditMode == EnEM.Add)
            {
                if (!ListViewBalanceKala.Any(d => d.OldID.ToString() == TxtOldID.Text))
                {
                    OldID = Convert.ToInt32(TxtOldID.Text);
                    this.SetKala(ChekMode.ByOldID);
                    NameBalance = "های نت " + TxtOldID.Text;
                    TxtIP.Text = string.Format(@"172.16.1.{0}", TxtOldID.Text);
                    NumberBooth = Convert.ToInt32(TxtOldID.Text);
                    this.DoExit();
                }

                else
                {
                    MessageBox.Show("این شماره کشو در سیستم وجود دارد");    
                }
                
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TxtCodeCala_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only in Add mode, and only when the code box is empty or holds 0.
            if (VEditMode == EnEM.Add && e.KeyCode == Keys.Enter)
            {
                if (string.IsNullOrEmpty(TxtCodeCala.Text)|| TxtCodeCala.Text=="0")
                {
                    this.SetBalance(ChekMode.ByCodeKala);
                   
                    
                }
                      
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TxtCodeCala_Leave(object sender, EventArgs e)
        {
            // Runs the same check when focus leaves the code box.
            if (VEditMode == EnEM.Add)
            {
                if (string.IsNullOrEmpty(TxtCodeCala.Text) || TxtCodeCala.Text == "0")
                {
                    this.SetBalance(ChekMode.ByCodeKala);


                }

            }
            


        }

        /// <summary>
        /// Adds a drawer in three writes: the product row through the field object, a second row
        /// through a new object, and then the view record. It reports the booth number, opens the
        /// user form for the new record, and then resets and refetches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BtnSaveBalanceKala_Click(object sender, EventArgs e)
        {
            if (VEditMode == EnEM.Add)
            {
                // Runs first so that NameBalance, BalanceIP, NumberBooth and TypePrice hold what
                // the boxes show.
                DoExit();
                try
                {
                    // Chitem steps from 0 to 1 and then by 2 on each later save on the same field
                    // object: 0, 1, 3, 5.
                    if (objDBBalanceKala.Chitem == 0)
                    { objDBBalanceKala.Chitem += 1; }
                    else
                    { objDBBalanceKala.Chitem += 2; }
                    objDBBalanceKala.id = 0;
                    // Only a zero OldID on the object takes the form's number. A value left by an
                    // earlier save on this same field object is kept.
                    if (objDBBalanceKala.OldID == 0)
                    {
                        objDBBalanceKala.OldID = this.OldID;
                    }
                    objDBBalanceKala.distance = 0;
                    objDBBalanceKala.TypeKala = this.TypeKala;
                    objDBBalanceKala.TypeProduct = this.CodeKala;
                    objDBBalanceKala.AddToDataBase();


                    // Created fresh from the factory for each save, so none of its values carry
                    // over. Its Chitem is the drawer number.
                    DataBaseControlers.Class.F_Balance.clsBalanceKala objBalanceKala = (DataBaseControlers.Class.F_Balance.clsBalanceKala)objDBFactory.CreateObject("clsBalanceKala", pConnect);
                    objBalanceKala.Chitem = this.OldID;

                    objBalanceKala.id = 0;
                    objBalanceKala.OldID = this.OldID;
                    objBalanceKala.TypeKala = this.TypeKala;
                    objBalanceKala.NameBalance = this.NameBalance;
                    objBalanceKala.CodeKala = this.CodeKala;
                    objBalanceKala.AddToDataBase();
                }
                catch { }

                this.Cursor = Cursors.WaitCursor;

                // A new object for each add, so the delete and edit buttons afterwards act on this
                // record.
                VBalanceKala = new DataBaseControlers.clsViewBalanceKala();
                VBalanceKala.OldID = this.OldID;
                VBalanceKala.NameBalance = this.NameBalance;
                VBalanceKala.BalanceIP = this.BalanceIP;
                VBalanceKala.NumberBooth = this.NumberBooth;
                VBalanceKala.TypePirce = this.TypePrice;
                VBalanceKala.AddToDataBase();

                // The id the database layer returns for the add becomes ViewID, which
                // BtnDelBalanceKala checks.
                ViewID = VBalanceKala.objclsDataBase.TransactionID;
                UserControls.UserMessages.SETInformationMessage("اطلاعات با موفقیت ثبت شد" + "\n" + "شماره کشوی ایجاد شده: " + NumberBooth, "ثبت توزیع/تولید", this);
                
                // Opens the user form, or brings it to the front, and passes it the new view
                // record's ID through the setter lambda.
                ControlerHelper.OpenOrFocuseFrom<AnalysisForms.BalanceAnalysis.BalancePre.FrmBalanceUser>(v => v.LoadBalanceUserTransActionID = VBalanceKala.ID);

                // SetDefault sets the mode back to Add and hides both panels. Fetch then reloads
                // the grid, and the second Fetch after OldID is cleared loads it again.
                SetDefault();
                Fetch();

                this.Cursor = Cursors.Default;

                OldID = 0;
                Fetch();


            }


        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BtnEditBalanceKala_Click(object sender, EventArgs e)
        {
            // Writes the text boxes' values, through DoExit. Only the view record is updated. The
            // product code and type rows are not rewritten.
            if (VEditMode == EnEM.Edit)
            {
                // Copies the boxes into the properties before they are written to the record taken
                // from the grid in btnEdit.
                DoExit();
                this.Cursor = Cursors.WaitCursor;


                VBalanceKala.NameBalance = this.NameBalance;
                VBalanceKala.BalanceIP = this.BalanceIP;
                VBalanceKala.NumberBooth = this.NumberBooth;
                VBalanceKala.TypePirce = this.TypePrice;
                // Updates the existing record in place; its OldID is not taken from the locked
                // number box.
                VBalanceKala.SaveToDataBase();

                UserControls.UserMessages.SETWarningMessage("اطلاعات با موفقیت ویرایش شد", "ویرایش کشو", this);
                SetDefault();
                Fetch();

                this.Cursor = Cursors.Default;

                OldID = 0;
                Fetch();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BtnDelBalanceKala_Click(object sender, EventArgs e)
        {
            // Deletes the record in VBalanceKala after a Yes answer. A zero ViewID stops it with a
            // message and restores the cursor before returning.
            if (MessageBox.Show("آیا مایل به حذف عنوان کشو هستید؟", "حذف عنوان کشو", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;

                if (ViewID == 0)
                {
                    UserControls.UserMessages.SETInformationMessage("کشو فعلی هنوز ثبت نشده است", "کشو", this);

                    this.Cursor = Cursors.Default;
                    return;
                }

                // Removes whichever record VBalanceKala holds: the grid row chosen in btnEdit or
                // the record added last.
                VBalanceKala.RemoveFromDataBase();


                UserControls.UserMessages.SETWarningMessage("اطلاعات با موفقیت حذف شد" + "\n" + "\n", "حذف عنوان کشو", this);
                SetDefault();


                this.Cursor = Cursors.Default;

                OldID = 0;
                Fetch();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BtnCancelBalanceKala_Click(object sender, EventArgs e)
        {
           
                // Cancel in the edit panel asks nothing; it clears the number, resets the boxes
                // and reloads.
                this.Cursor = Cursors.WaitCursor;

                OldID = 0;
                SetDefault();
                Fetch();

                this.Cursor = Cursors.Default;

            
        }

        //*********************handle btn*********************


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Sets Add mode and then resets. SetDefault hides the edit panel, so the panel is
            // shown only after that call.
            this.VEditMode = EnEM.Add;
            SetDefault(); Fetch();
            this.pnlEdit.Visible = newUCGroupPanel1.Visible = true;

            this.TxtOldID.Focus();
            OldID = 0;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Returns when the grid has no rows; otherwise it asks for confirmation, with the
            // drawer label's text in the question.
            if (ABindingList.Count == 0) return;
            if (MessageBox.Show("آيا مايل به حذف" + "  " + LabNameBalance.Text + "  " + "هستيد؟", "حذف گروه مشتري", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;

                // Deletes the grid's current row directly, without the ViewID check the edit-panel
                // delete makes.
                VBalanceKala = (DataBaseControlers.clsViewBalanceKala)bindingSource1.Current;
                VBalanceKala.RemoveFromDataBase();


                UserControls.UserMessages.SETWarningMessage("اطلاعات با موفقیت حذف شد" + "\n" + "\n", "حذف عنوان کشو", this);
                SetDefault();
                Fetch();

                this.Cursor = Cursors.Default;

                OldID = 0;
                Fetch();

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The order matters: SetDefault sets the mode to Add, so Edit is set after it. The
            // current row's OldID then drives the lookups, and DoEnter locks the number box.
            if (ABindingList.Count == 0) return;
            SetDefault();
            this.VEditMode = EnEM.Edit;
            // The drawer and its number come from the grid's current row.
            VBalanceKala = (DataBaseControlers.clsViewBalanceKala)bindingSource1.Current;
            OldID = VBalanceKala.OldID;
            // Both lookups filter by OldID together with the TypeKala and CodeKala values that
            // SetDefault left at 0. SetKala fills the code and type, and SetBalance fills the
            // name, IP and booth.
            SetKala(ChekMode.ByOldID); SetBalance(ChekMode.ById);
            this.DoEnter();
            this.pnlEdit.Visible = newUCGroupPanel1.Visible = true;

            // Registers the same eight keys again, as the constructor did.
            DefineKey();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Asks first, and then reloads before resetting. The other handlers reset before
            // reloading, but every path ends with the same cleared boxes and fresh list.
            if (ABindingList.Count == 0) return;
            if (MessageBox.Show(" آيا مايل به انجام عمليات انصراف هستيد؟ ", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                OldID = 0;

                Fetch();
                SetDefault();

                this.Cursor = Cursors.Default;


            }
        }
        #region Others

        /// <summary>
        /// Pins pnlAll at its current size by making its maximum and minimum the same, then docks
        /// it to fill the form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetSize()
        {
            this.pnlAll.MaximumSize = new System.Drawing.Size(this.pnlAll.Width, this.pnlAll.Height);
            this.pnlAll.MinimumSize = this.pnlAll.MaximumSize;
            this.pnlAll.Dock = DockStyle.Fill;

            // Integer division first: a width of 1000 gives 100 * 9 = 900, and 1005 also gives
            // 900.
            this.Width = this.Width / 10 * 9;
            ELSANEX_SLL(this);
            UserControls.UserMessages.TableLayoutControlPanelSizeion(this.amin8TableLayoutPanel1,
               this.grpAll);
        }


        /// <summary>
        /// Clears the boxes and the drawer properties, sets Add mode and hides both edit panels.
        /// ViewID, TypePrice and MemoryNumber are left as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetDefault()
        {


            VEditMode = EnEM.Add;
            OldID = 0;
            TxtOldID.Text = "0";
            TxtMemoryNumber.Text = "0";
            TxtIP.Text = "172.16.1.0";
            TxtCodeCala.Text = "0";
            TxtOldID.Text = "0";
            this.NameBalance = String.Empty;
            this.BalanceIP = String.Empty;
            this.NumberBooth = 0;
            NameKala = String.Empty;
            TypeKala = 0;
            CodeKala = 0;

            // Restores the grid group's dock, position and size, so the grid fills the space the
            // hidden edit panel leaves.
            this.grpAll.Dock = DockStyle.Fill;
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.EnableSplitterPosition = true;
            this.grpAll.Location = new System.Drawing.Point(3, 3);
            this.grpAll.Name = "grpAll";
            this.pnlEdit.Visible = false;
            newUCGroupPanel1.Visible = false;
            this.grpAll.Size = new System.Drawing.Size(1185, 541);

        }
        /// <summary>
        /// Ignores its three arguments and always returns the filter OldID &gt; 0. Fetch hands it
        /// to the binding list as its filter builder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Linq.Expressions.Expression<Func<DataBaseControlers.clsViewBalanceKala, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            System.Linq.Expressions.Expression<Func<DataBaseControlers.clsViewBalanceKala, bool>> filter;
            filter = z => z.OldID > 0;

            return filter;
        }

        /// <summary>
        /// Clears only conditionalWhere on the field object before loading. When the load returns
        /// null, the previous list and grid binding stay in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Fetch()
        {

            objDBBalanceKala.conditionalWhere = "";
            this.ListViewBalanceKala = VBalanceKala.FillListByOldID(objDBBalanceKala);

            if (this.ListViewBalanceKala != null)
            {
                // A new binding list each time, so the grid never keeps rows from an earlier load.
                this.ABindingList = new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewBalanceKala>(this.ListViewBalanceKala);
                this.ABindingList.filterMethod = new Func<string, string, FilterOperand, System.Linq.Expressions.Expression<Func<DataBaseControlers.clsViewBalanceKala, bool>>>(this.filterMethod);
                bindingSource1.Position = 0; // the grid moves to the old position in the new list (Mono): the first row is in every list that has rows
                bindingSource1.DataSource = this.ABindingList;
                this.SetGrid();
            }

        }

        /// <summary>
        /// Orders the five drawer columns 1 to 5 and makes OldID visible. The names here must match
        /// the view type's property names, or the column lookup fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
            this.newAmin8DataGridView1.RootTable.Columns["OldID"].Position = 1;


            this.newAmin8DataGridView1.RootTable.Columns["NameBalance"].Position = 2;
            this.newAmin8DataGridView1.RootTable.Columns["TypePrice"].Position = 3;
            this.newAmin8DataGridView1.RootTable.Columns["BalanceIP"].Position = 4;
            this.newAmin8DataGridView1.RootTable.Columns["NumberBooth"].Position = 5;


            this.newAmin8DataGridView1.RootTable.Columns["OldID"].Visible = true;
            // the drawer's columns under the captions of its boxes
            this.newAmin8DataGridView1.RootTable.Columns["OldID"].Caption = ucLabel9.Text;
            this.newAmin8DataGridView1.RootTable.Columns["NameBalance"].Caption = ucLabel1.Text;
            this.newAmin8DataGridView1.RootTable.Columns["TypePrice"].Caption = amin8Label6.Text;
            this.newAmin8DataGridView1.RootTable.Columns["BalanceIP"].Caption = ucLabel2.Text;
            this.newAmin8DataGridView1.RootTable.Columns["NumberBooth"].Caption = ucLabel3.Text;

        }


        /// <summary>
        /// Searches the list from the last Fetch, not a lookup's result. First throws
        /// InvalidOperationException when no row has that ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DataBaseControlers.clsViewBalanceKala GetCurrentRow(long CurrentID)
        {
            DataBaseControlers.clsViewBalanceKala ClickRow;

            ClickRow = this.ListViewBalanceKala.First(z =>
                           z.ID == CurrentID);

            return ClickRow;
        }

        /// <summary>
        /// Reads every price-type row and shows price and name in the combo, with the row ID as its
        /// value. A row with price 1200 and name A shows as "1200   A", with a value equal to its
        /// ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillTypePrice()
        {
            DataBaseControlers.Class.F_Balance.clsBalanceTypePrice objBalanceTypePrice = (DataBaseControlers.Class.F_Balance.clsBalanceTypePrice)objDBFactory.CreateObject("clsBalanceTypePrice", pConnect);

            this.Cursor = Cursors.WaitCursor;

            objBalanceTypePrice.select(new string[] { "Name" }, "");

            int i = 0;

            List<ListCombo> lst = new List<ListCombo>();

            while (!objBalanceTypePrice.Eof())
            {
                int id = Convert.ToInt32(objBalanceTypePrice.Value("ID"));
                string name = objBalanceTypePrice.Value("Price").ToString();
                name += "   " + objBalanceTypePrice.Value("Name").ToString();

                lst.Add(new ListCombo(name, id));
                objBalanceTypePrice.MoveNext(); i++;
            }

            // DataSource is set before DisplayMember and ValueMember, which name the ListCombo
            // properties to show and to return as SelectedValue.
            cmBoxTypePrice.DataSource = lst;
            cmBoxTypePrice.DisplayMember = "Name";
            cmBoxTypePrice.ValueMember = "ID";


            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Fills the product-type combo in the same way, showing only the name and keeping the ID
        /// as its value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillTypeKala()
        {
            DataBaseControlers.Class.F_Balance.clsTypeKala objBalanceKala = (DataBaseControlers.Class.F_Balance.clsTypeKala)objDBFactory.CreateObject("clsTypeKala", pConnect);

            this.Cursor = Cursors.WaitCursor;

            objBalanceKala.select(new string[] { "Name" }, "");

            int i = 0;

            var lst = new List<ListCombo>();

            while (!objBalanceKala.Eof())
            {
                int id = Convert.ToInt32(objBalanceKala.Value("ID"));
                string name = objBalanceKala.Value("Name").ToString();


                lst.Add(new ListCombo(name, id));
                objBalanceKala.MoveNext(); i++;
            }

            CmBoxTypeKala.DataSource = lst;
            CmBoxTypeKala.DisplayMember = "Name";
            CmBoxTypeKala.ValueMember = "ID";


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Registers keys 1 to 8 with the captions of the four edit-panel buttons and then the four
        /// bottom buttons, in their layout order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            DefineKeyAdd(ControlType.ucButton, "1", "ذخیره");
            DefineKeyAdd(ControlType.ucButton, "2", "اصلاح");
            DefineKeyAdd(ControlType.ucButton, "3", "حذف");
            DefineKeyAdd(ControlType.ucButton, "4", "انصراف");
            DefineKeyAdd(ControlType.ucButton, "5", "افزودن");
            DefineKeyAdd(ControlType.ucButton, "6", "حذف");
            DefineKeyAdd(ControlType.ucButton, "7", "ویرایش");
            DefineKeyAdd(ControlType.ucButton, "8", "انصراف");
        }

        /// <summary>
        /// Returns true on every path. With OldID above 0 it queries by OldID, TypeKala and
        /// CodeKala. With a code above 0 it queries by code and type. It copies the first row found
        /// into LabID, the type combo, the code box and the name label, and into OldID, ViewID,
        /// TypeKala and CodeKala.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SetKala(ChekMode EChekMode, bool showMessage = false)
        {



            DataBaseControlers.Class.F_Balance.clsDBBalanceKala objDBBalanceKala;
            // The locals shadow the form's fields of the same names, so the lookup leaves the
            // grid's list and the shared query object unchanged.
            DataBaseControlers.clsViewBalanceKala VBalanceKala = new DataBaseControlers.clsViewBalanceKala();
            List<DataBaseControlers.clsViewBalanceKala> ListViewBalanceKala;


            switch (EChekMode)
            {
                case ChekMode.ByOldID:


                    if (OldID > 0)
                    {


                        objDBBalanceKala = (DataBaseControlers.Class.F_Balance.clsDBBalanceKala)objDBFactory.CreateObject("clsDBBalanceKala", pConnect);

                        objDBBalanceKala.conditionalWhere = "";
                        objDBBalanceKala.whereList.Clear();

                        SetWhereList(objDBBalanceKala.whereList,
                                          new LogicalParameters("OldID", OldID, LogicalOperators.equalS,
                                               Operand.Null),
                                          new LogicalParameters("TypeKala", TypeKala, LogicalOperators.equalS,
                                               Operand.Null),
                                    new LogicalParameters("TypeProduct", CodeKala, LogicalOperators.equalS,
                                               Operand.Null)
                                         );

                        ListViewBalanceKala = VBalanceKala.FillListByOldID(objDBBalanceKala);

                        // When nothing matches, control falls through to break and then to return
                        // true, with every box unchanged.
                        if (ListViewBalanceKala.Count > 0)
                        {
                            objDBBalanceKala = ListViewBalanceKala.First().objclsDBBalanceKala;

                            ViewID = objDBBalanceKala.ViewID;
                            OldID = objDBBalanceKala.OldID;
                            LabID.Text = objDBBalanceKala.OldID.ToString();

                            // Throws when the found row's ViewID has no match in the list from the
                            // last Fetch.
                            DataBaseControlers.clsViewBalanceKala ClickRow = GetCurrentRow(objDBBalanceKala.ViewID);

                            CmBoxTypeKala.SelectedValue = objDBBalanceKala.TypeKala;
                            TypeKala = objDBBalanceKala.TypeKala;

                            TxtCodeCala.Text = objDBBalanceKala.TypeProduct.ToString();
                            CodeKala = objDBBalanceKala.TypeProduct;

                            LabNameCala.Text = objDBBalanceKala.NameBalance;



                            return true;
                        }

                    }
                    else
                    {
                        // A number of 0 or less only clears the drawer label.
                        LabID.Text = string.Empty;
                        return true;
                    }
                    break;
                case ChekMode.ByCodeKala:

                    if (CodeKala > 0)
                    {
                        objDBBalanceKala = (DataBaseControlers.Class.F_Balance.clsDBBalanceKala)objDBFactory.CreateObject("clsDBBalanceKala", pConnect);
                        objDBBalanceKala.conditionalWhere = "";
                        objDBBalanceKala.whereList.Clear();

                        SetWhereList(objDBBalanceKala.whereList,
                                          new LogicalParameters("TypeProduct", CodeKala, LogicalOperators.equalS,
                                               Operand.Null),
                                            new LogicalParameters("TypeKala", TypeKala, LogicalOperators.equalS,
                                               Operand.Null)
                                           );

                        ListViewBalanceKala = VBalanceKala.FillListByOldID(objDBBalanceKala);

                        if (ListViewBalanceKala.Count > 0)
                        {

                            objDBBalanceKala = ListViewBalanceKala.First().objclsDBBalanceKala;



                            ViewID = objDBBalanceKala.ViewID;
                            OldID = objDBBalanceKala.OldID;
                            LabID.Text = objDBBalanceKala.OldID.ToString();

                            DataBaseControlers.clsViewBalanceKala ClickRow = GetCurrentRow(objDBBalanceKala.ViewID);

                            CmBoxTypeKala.SelectedValue = objDBBalanceKala.TypeKala;
                            TypeKala = objDBBalanceKala.TypeKala;

                            TxtCodeCala.Text = objDBBalanceKala.TypeProduct.ToString();
                            CodeKala = objDBBalanceKala.TypeProduct;

                            LabNameCala.Text = objDBBalanceKala.NameBalance;



                            return true;
                        }
                        else
                        {

                            // An unmatched code shows a message and still returns true, with the
                            // boxes unchanged.
                            MessageBox.Show("این کالا پیدا نشد");
                            return true;
                        }

                    }
                    else
                    {
                        // A code of 0 or less clears the code box and the product name label.
                        TxtCodeCala.Text = string.Empty;
                        LabNameCala.Text = String.Empty;

                        LabNameCala.Tag = null;
                        return true;
                    }



            }
            return true;
        }

        /// <summary>
        /// Returns true on every path. ById queries the product rows and ByOldID queries the
        /// setting rows, both filtered by OldID, TypeKala and CodeKala. The name comes from the row
        /// found, while the IP and booth come from the matching row of the grid's list through
        /// GetCurrentRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SetBalance(ChekMode EChekMode, bool showMessage = false)
        {


            DataBaseControlers.Class.F_Balance.clsDBBalanceKala objDBBalanceKala;
            DataBaseControlers.clsViewBalanceKala VBalanceKala = new DataBaseControlers.clsViewBalanceKala();
            List<DataBaseControlers.clsViewBalanceKala> ListViewBalanceKala;

            DataBaseControlers.Class.F_Balance.clsDBBalanceSetting objDBBalanceSetting;
            DataBaseControlers.clsViewBalanceSetting VBalanceSetting = new DataBaseControlers.clsViewBalanceSetting();
            List<DataBaseControlers.clsViewBalanceSetting> ListViewBalanceSetting;
            switch (EChekMode)
            {
                case ChekMode.ById:


                    if (OldID > 0)
                    {

                        objDBBalanceKala = (DataBaseControlers.Class.F_Balance.clsDBBalanceKala)objDBFactory.CreateObject("clsDBBalanceKala", pConnect);
                        objDBBalanceKala.conditionalWhere = "";
                        objDBBalanceKala.whereList.Clear();

                        SetWhereList(objDBBalanceKala.whereList,
                                          new LogicalParameters("OldID", OldID, LogicalOperators.equalS,
                                               Operand.Null),
                                            new LogicalParameters("TypeKala", TypeKala, LogicalOperators.equalS,
                                              Operand.Null),
                                    new LogicalParameters("TypeProduct", CodeKala, LogicalOperators.equalS,
                                               Operand.Null)

                                           );

                        // The first row taken is the one with the lowest TypeKala and then
                        // TypeProduct, compared as strings, so "10" sorts before "9".
                        objDBBalanceKala.orderBy = new Orders[2] { new Orders(OrderType.String, "TypeKala", OrderDirection.ASC),
                                                                  new Orders(OrderType.String, "TypeProduct", OrderDirection.ASC)};

                        ListViewBalanceKala = VBalanceKala.FillListByOldID(objDBBalanceKala);

                        if (ListViewBalanceKala.Count > 0)
                        {
                            objDBBalanceKala = ListViewBalanceKala.First().objclsDBBalanceKala;
                            // Find returns null when no row in the found list has ID equal to the
                            // first row's ViewID, and reading NameBalance then throws.
                            NameBalance = ListViewBalanceKala.Find(x => x.ID == objDBBalanceKala.ViewID).NameBalance;

                            ViewID = objDBBalanceKala.ViewID;
                            OldID = objDBBalanceKala.OldID;
                            TxtOldID.Text = objDBBalanceKala.OldID.ToString();

                            DataBaseControlers.clsViewBalanceKala ClickRow = GetCurrentRow(objDBBalanceKala.ViewID);





                            txtNameBalance.Text = objDBBalanceKala.NameBalance;
                            NameBalance = objDBBalanceKala.NameBalance;


                            // The IP and booth come from the grid's list, so a record added since
                            // the last Fetch cannot be found here.
                            TxtIP.Text = ClickRow.BalanceIP;
                            BalanceIP = ClickRow.BalanceIP;

                            TxtNumberBooth.Text = ClickRow.NumberBooth.ToString();
                            NumberBooth =  ClickRow.NumberBooth ;

                            return true;
                        }

                    }
                    else
                    {
                        // A number of 0 or less clears the IP and name boxes and the two Tags.
                        TxtIP.Text = string.Empty;
                        txtNameBalance.Text = String.Empty;

                        TxtNumberBooth.Tag = null;
                        TxtIP.Tag = null;
                        return true;
                    }
                    break;
                case ChekMode.ByOldID:


                    if (OldID > 0)
                    {



                        // The same lookup as ById, but through the setting objects. The matching
                        // row is still read from the drawer list kept by Fetch.
                        objDBBalanceSetting = (DataBaseControlers.Class.F_Balance.clsDBBalanceSetting)objDBFactory.CreateObject("clsDBBalanceSetting", pConnect);
                        objDBBalanceSetting.conditionalWhere = "";
                        objDBBalanceSetting.whereList.Clear();

                        SetWhereList(objDBBalanceSetting.whereList,
                                          new LogicalParameters("OldID", OldID, LogicalOperators.equalS,
                                               Operand.Null),
                                            new LogicalParameters("TypeKala", TypeKala, LogicalOperators.equalS,
                                              Operand.Null),
                                    new LogicalParameters("TypeProduct", CodeKala, LogicalOperators.equalS,
                                               Operand.Null)

                                           );

                        objDBBalanceSetting.orderBy = new Orders[2] { new Orders(OrderType.String, "TypeKala", OrderDirection.ASC),
                                                                  new Orders(OrderType.String, "TypeProduct", OrderDirection.ASC)};

                        ListViewBalanceSetting = VBalanceSetting.FillListByOldID(objDBBalanceSetting);

                        if (ListViewBalanceSetting.Count > 0)
                        {
                            objDBBalanceSetting = ListViewBalanceSetting.First().objclsDBBalanceSetting;
                            NameBalance = ListViewBalanceSetting.Find(x => x.ID == objDBBalanceSetting.ViewID).NameBalance;

                            ViewID = objDBBalanceSetting.ViewID;
                            OldID = objDBBalanceSetting.OldID;
                            TxtOldID.Text = objDBBalanceSetting.OldID.ToString();

                            DataBaseControlers.clsViewBalanceKala ClickRow = GetCurrentRow(objDBBalanceSetting.ViewID);





                            txtNameBalance.Text = objDBBalanceSetting.NameBalance;
                            NameBalance = objDBBalanceSetting.NameBalance;


                            TxtIP.Text = ClickRow.BalanceIP;
                            BalanceIP = ClickRow.BalanceIP;

                            TxtNumberBooth.Text = ClickRow.NumberBooth.ToString();
                            NumberBooth = ClickRow.NumberBooth;
                         

                            return true;
                        }

                    }
                    else
                    {
                        TxtIP.Text = string.Empty;
                        txtNameBalance.Text = String.Empty;

                        TxtNumberBooth.Tag = null;
                        TxtIP.Tag = null;
                        return true;
                    }
                    break;


            }
            return true;
        }

        /// <summary>
        /// Prepares the edit panel for an existing drawer. The number box is disabled so the number
        /// cannot change, and the name, IP and booth boxes become editable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEnter()
        {
            TxtOldID.Enabled = false;
            txtNameBalance.Enabled = true;


            TxtIP.ReadOnly = false;
            TxtNumberBooth.ReadOnly = false;


            TxtOldID.Text = OldID.ToString();
            txtNameBalance.Focus();


            TxtIP.TextAlign = HorizontalAlignment.Center;
            TxtNumberBooth.TextAlign = HorizontalAlignment.Center;
            // Selects the first price type, or clears the selection when the list is empty, so
            // DoExit reads a value from the combo.
            cmBoxTypePrice.SelectedIndex = cmBoxTypePrice.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// A booth number that does not parse leaves NumberBooth unchanged. If the price-type cast
        /// fails, the first entry is selected and the cast retried; with an empty list the price
        /// type stays as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            NameBalance = txtNameBalance.Text;
            BalanceIP = TxtIP.Text;
            try
            { NumberBooth = Convert.ToInt32(TxtNumberBooth.Text); }
            catch { }
            try
            { TypePrice = (int)cmBoxTypePrice.SelectedValue; }
            catch { if (cmBoxTypePrice.Items.Count > 0) { cmBoxTypePrice.SelectedIndex = 0; TypePrice = (int)cmBoxTypePrice.SelectedValue; } }

        }
        #endregion

        #region Methods

        /// <summary>
        /// Disposes the designer's container, which owns bindingSource1, and then the base form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// The container passed to bindingSource1, so disposing it disposes that binding source.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnRegister;
        private UserControls.NewUCGroupPanel grpAll;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.Panel pnlAll;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel ucLabel1;
        public Amin8TextBox TxtNumberBooth;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel amin8Label6;
        public Amin8TextBox TxtIP;
        public Amin8TextBox txtNameBalance;
        private UserControls.MyComboBox cmBoxTypePrice;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private System.Windows.Forms.Panel panel4;
        private UserControls.UCLabel ucLabel5;
        public Amin8TextBox TxtMemoryNumber;
        private UserControls.UCLabel ucLabel7;
        public Amin8TextBox TxtCodeCala;
        public Amin8TextBox TxtOldID;
        private UserControls.UCLabel LabNameBalance;
        private UserControls.UCLabel ucLabel9;
        private System.Windows.Forms.Panel panel3;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCButton BtnEditBalanceKala;
        private UserControls.UCButton BtnCancelBalanceKala;
        private UserControls.UCButton BtnDelBalanceKala;
        private UserControls.UCButton BtnSaveBalanceKala;
        private UserControls.UCLabel LabID;
        private UserControls.UCLabel LabNameCala;
        private NewAmin8DataGridView newAmin8DataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private UserControls.MyComboBox CmBoxTypeKala;
        private UserControls.UCLabel ucLabel4;

        /// <summary>
        /// Builds three rows: the edit panel at 190 pixels, the grid filling the middle, and the
        /// bottom buttons at 40 pixels. It wires the number and code boxes' KeyDown and Leave
        /// events, each button's Click and the form's Load. The binding source is initialised
        /// between BeginInit and EndInit, and layout is suspended until the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnEdit = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnRegister = new UserControls.UCButton();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.TxtNumberBooth = new Amin8TextBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.amin8Label6 = new UserControls.UCLabel();
            this.TxtIP = new Amin8TextBox();
            this.txtNameBalance = new Amin8TextBox();
            this.cmBoxTypePrice = new UserControls.MyComboBox();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucLabel5 = new UserControls.UCLabel();
            this.TxtMemoryNumber = new Amin8TextBox();
            this.ucLabel7 = new UserControls.UCLabel();
            this.TxtCodeCala = new Amin8TextBox();
            this.TxtOldID = new Amin8TextBox();
            this.LabNameBalance = new UserControls.UCLabel();
            this.ucLabel9 = new UserControls.UCLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.BtnEditBalanceKala = new UserControls.UCButton();
            this.BtnCancelBalanceKala = new UserControls.UCButton();
            this.BtnDelBalanceKala = new UserControls.UCButton();
            this.BtnSaveBalanceKala = new UserControls.UCButton();
            this.LabID = new UserControls.UCLabel();
            this.LabNameCala = new UserControls.UCLabel();
            this.newAmin8DataGridView1 = new NewAmin8DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.CmBoxTypeKala = new UserControls.MyComboBox();
            this.ucLabel4 = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();

            // pnlAll
            this.pnlAll.Controls.Add(this.ucTableLayoutPanel1);
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAll.Name = "pnlAll";

            // ucTableLayoutPanel1
            this.ucTableLayoutPanel1.ColumnCount = 1;
            this.ucTableLayoutPanel1.RowCount = 3;
            this.ucTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.ucTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ucTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.ucTableLayoutPanel1.Controls.Add(this.pnlEdit, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.grpAll, 0, 1);
            this.ucTableLayoutPanel1.Controls.Add(this.amin8TableLayoutPanel1, 0, 2);
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";

            // pnlEdit
            this.pnlEdit.Controls.Add(this.newUCGroupPanel1);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEdit.Name = "pnlEdit";

            // newUCGroupPanel1
            this.newUCGroupPanel1.Controls.Add(this.panel4);
            this.newUCGroupPanel1.Controls.Add(this.panel3);
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";

            // panel4
            this.panel4.Controls.Add(this.ucLabel9);
            this.panel4.Controls.Add(this.TxtOldID);
            this.panel4.Controls.Add(this.LabID);
            this.panel4.Controls.Add(this.ucLabel1);
            this.panel4.Controls.Add(this.txtNameBalance);
            this.panel4.Controls.Add(this.LabNameBalance);
            this.panel4.Controls.Add(this.ucLabel2);
            this.panel4.Controls.Add(this.TxtIP);
            this.panel4.Controls.Add(this.ucLabel3);
            this.panel4.Controls.Add(this.TxtNumberBooth);
            this.panel4.Controls.Add(this.amin8Label6);
            this.panel4.Controls.Add(this.cmBoxTypePrice);
            this.panel4.Controls.Add(this.ucLabel4);
            this.panel4.Controls.Add(this.CmBoxTypeKala);
            this.panel4.Controls.Add(this.ucLabel7);
            this.panel4.Controls.Add(this.TxtCodeCala);
            this.panel4.Controls.Add(this.LabNameCala);
            this.panel4.Controls.Add(this.ucLabel5);
            this.panel4.Controls.Add(this.TxtMemoryNumber);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";

            // TxtOldID
            this.TxtOldID.Name = "TxtOldID";
            this.TxtOldID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtOldID_KeyDown);
            this.TxtOldID.Leave += new System.EventHandler(this.TxtOldID_Leave);

            // txtNameBalance
            this.txtNameBalance.Name = "txtNameBalance";

            // TxtIP
            this.TxtIP.Name = "TxtIP";

            // TxtNumberBooth
            this.TxtNumberBooth.Name = "TxtNumberBooth";

            // TxtCodeCala
            this.TxtCodeCala.Name = "TxtCodeCala";
            this.TxtCodeCala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodeCala_KeyDown);
            this.TxtCodeCala.Leave += new System.EventHandler(this.TxtCodeCala_Leave);

            // TxtMemoryNumber
            this.TxtMemoryNumber.Name = "TxtMemoryNumber";

            // cmBoxTypePrice
            this.cmBoxTypePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxTypePrice.Name = "cmBoxTypePrice";

            // CmBoxTypeKala
            this.CmBoxTypeKala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBoxTypeKala.Name = "CmBoxTypeKala";

            // labels
            this.ucLabel9.Name = "ucLabel9";
            this.ucLabel9.Text = "شماره کشو";
            this.LabID.Name = "LabID";
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "نام ترازو";
            this.LabNameBalance.Name = "LabNameBalance";
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = "IP";
            this.ucLabel3.Name = "ucLabel3";
            this.ucLabel3.Text = "شماره غرفه";
            this.amin8Label6.Name = "amin8Label6";
            this.amin8Label6.Text = "نوع قیمت";
            this.ucLabel4.Name = "ucLabel4";
            this.ucLabel4.Text = "نوع کالا";
            this.ucLabel7.Name = "ucLabel7";
            this.ucLabel7.Text = "کد کالا";
            this.LabNameCala.Name = "LabNameCala";
            this.ucLabel5.Name = "ucLabel5";
            this.ucLabel5.Text = "شماره حافظه";

            // panel3
            this.panel3.Controls.Add(this.ucTableLayoutPanel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Height = 36;
            this.panel3.Name = "panel3";

            // ucTableLayoutPanel2
            this.ucTableLayoutPanel2.ColumnCount = 4;
            this.ucTableLayoutPanel2.RowCount = 1;
            this.ucTableLayoutPanel2.Controls.Add(this.BtnSaveBalanceKala, 0, 0);
            this.ucTableLayoutPanel2.Controls.Add(this.BtnEditBalanceKala, 1, 0);
            this.ucTableLayoutPanel2.Controls.Add(this.BtnDelBalanceKala, 2, 0);
            this.ucTableLayoutPanel2.Controls.Add(this.BtnCancelBalanceKala, 3, 0);
            this.ucTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";

            // BtnSaveBalanceKala
            this.BtnSaveBalanceKala.Name = "BtnSaveBalanceKala";
            this.BtnSaveBalanceKala.Text = "ذخیره";
            this.BtnSaveBalanceKala.Click += new System.EventHandler(this.BtnSaveBalanceKala_Click);

            // BtnEditBalanceKala
            this.BtnEditBalanceKala.Name = "BtnEditBalanceKala";
            this.BtnEditBalanceKala.Text = "اصلاح";
            this.BtnEditBalanceKala.Click += new System.EventHandler(this.BtnEditBalanceKala_Click);

            // BtnDelBalanceKala
            this.BtnDelBalanceKala.Name = "BtnDelBalanceKala";
            this.BtnDelBalanceKala.Text = "حذف";
            this.BtnDelBalanceKala.Click += new System.EventHandler(this.BtnDelBalanceKala_Click);

            // BtnCancelBalanceKala
            this.BtnCancelBalanceKala.Name = "BtnCancelBalanceKala";
            this.BtnCancelBalanceKala.Text = "انصراف";
            this.BtnCancelBalanceKala.Click += new System.EventHandler(this.BtnCancelBalanceKala_Click);

            // grpAll
            this.grpAll.Controls.Add(this.newAmin8DataGridView1);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";

            // newAmin8DataGridView1
            this.newAmin8DataGridView1.DataSource = this.bindingSource1;
            this.newAmin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8DataGridView1.Name = "newAmin8DataGridView1";

            // amin8TableLayoutPanel1
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnDelete, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";

            // btnRegister
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "افزودن";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);

            // btnDelete
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);

            // btnEdit
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);

            // btnCancel
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // FrmAddEditDeleteBalance
            this.Controls.Add(this.pnlAll);
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.pnlAll.Size = new System.Drawing.Size(880, 600); // within the 90% of the width that SetSize leaves the window, which pins the panel at this size
            this.Name = "FrmAddEditDeleteBalance";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.FrmAddEditDeleteBalance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
