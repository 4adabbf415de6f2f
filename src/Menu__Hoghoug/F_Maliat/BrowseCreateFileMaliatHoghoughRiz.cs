/*
 * Lists the lines of the monthly salary-tax file for the current user's date range and writes them
 * to a file of the chosen kind. The checked radio button decides two things: the EnDskmType that
 * fetch passes to TFileMaliatHoghoughRiz.CreateFileMaliatHoghoug, and the extension that
 * GetFileName adds. fetch keeps the returned table in dtMaliatHoghough and copies its rows into
 * ListViewListAsnad for the grid; DoCreateFile later hands that same table to CreateFiles
 * unchanged. On Load, fetch runs before SetGrid adds the columns, and Evaluate then selects the
 * first row. Every radio change fetches again and reselects.
 */
using System;
using System.Linq;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Linq.Expressions;
using System.Data;

namespace Elsanex.Menu__Hoghoug.F_Maliat
{
    public partial class BrowseCreateFileMaliatHoghoughRiz : Fennotro8Form
    {
        /// <summary>
        /// Owns bindingSource1 and bubbleBarTab1, which are created with it, so Dispose releases
        /// them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private UserControls.UCGroupPanel ucGroupPanel1;
        private UserControls.UCLabel labMonth;
        private NewFennotro8DataGridView newFennotro8DataGridView1;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.MyRadioButton RBtnTPersonnel;
        private UserControls.MyRadioButton RBtnTsalaryRial;
        private UserControls.MyRadioButton RBtnTsalaryCurrency;
        private UserControls.MyRadioButton RBtnTsalaryRialCurrency;
        private System.Windows.Forms.BindingSource bindingSource1;
        private UserControls.UCLabel lblSearch;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private DevComponents.DotNetBar.BubbleButton mbtnCreateFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        /// <summary>
        /// The grid's rows, one per line of dtMaliatHoghough. fetch replaces it with a new list on
        /// every call, and Evaluate reads its count and first item.
        /// </summary>
        DataBaseControlers.Fennotro8BindingList<ClsViewRelationParameterMaliatHoghoughRiz> ListViewListAsnad;
        /// <summary>
        /// The table from the last fetch, kept apart from the grid's list. DoCreateFile writes this
        /// table, so a filter applied in the grid does not narrow what goes into the file. A null
        /// or empty result is stored as an empty DataTable.
        /// </summary>
        System.Data.DataTable dtMaliatHoghough;

        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where InitializeComponent never assigned the
            // container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in code. All four radio buttons share RBtnT_CheckedChanged, and none
        /// is checked here. Until the user picks one, GetEnDskmType returns NullMustDeside and
        /// GetFileName falls back to the .FSH extension.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.ucGroupPanel1 = new UserControls.UCGroupPanel();
            this.labMonth = new UserControls.UCLabel();
            this.newFennotro8DataGridView1 = new NewFennotro8DataGridView();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.RBtnTPersonnel = new UserControls.MyRadioButton();
            this.RBtnTsalaryRial = new UserControls.MyRadioButton();
            this.RBtnTsalaryCurrency = new UserControls.MyRadioButton();
            this.RBtnTsalaryRialCurrency = new UserControls.MyRadioButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnCreateFile = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.newUCGroupPanel1.SuspendLayout();
            this.ucGroupPanel1.SuspendLayout();
            this.ucTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.RBtnTPersonnel.CheckedChanged += this.RBtnT_CheckedChanged;
            this.RBtnTsalaryRial.CheckedChanged += this.RBtnT_CheckedChanged;
            this.RBtnTsalaryCurrency.CheckedChanged += this.RBtnT_CheckedChanged;
            this.RBtnTsalaryRialCurrency.CheckedChanged += this.RBtnT_CheckedChanged;

            // the kinds of the file, as the lines' table names them
            this.RBtnTPersonnel.Text = "پرسنل";
            this.RBtnTsalaryRial.Text = "حقوق ریالی";
            this.RBtnTsalaryCurrency.Text = "حقوق ارزی";
            this.RBtnTsalaryRialCurrency.Text = "حقوق ریالی و ارزی";
            this.RBtnTPersonnel.AutoSize = true;
            this.RBtnTsalaryRial.AutoSize = true;
            this.RBtnTsalaryCurrency.AutoSize = true;
            this.RBtnTsalaryRialCurrency.AutoSize = true;
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTableLayoutPanel1.ColumnCount = 4; // the four kinds side by side, one row
            this.ucTableLayoutPanel1.Controls.Add(this.RBtnTPersonnel);
            this.ucTableLayoutPanel1.Controls.Add(this.RBtnTsalaryRial);
            this.ucTableLayoutPanel1.Controls.Add(this.RBtnTsalaryCurrency);
            this.ucTableLayoutPanel1.Controls.Add(this.RBtnTsalaryRialCurrency);

            this.labMonth.Dock = System.Windows.Forms.DockStyle.Top;

            this.ucGroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucGroupPanel1.Controls.Add(this.ucTableLayoutPanel1);
            this.ucGroupPanel1.Controls.Add(this.labMonth);

            this.newFennotro8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;

            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Controls.Add(this.newFennotro8DataGridView1);
            this.newUCGroupPanel1.Controls.Add(this.lblSearch);
            this.newUCGroupPanel1.Controls.Add(this.ucGroupPanel1);

            this.mbtnCreateFile.Text = "ایجاد فایل";
            this.mbtnDeleteAll.Text = "بازخوانی"; // it reloads the list (its click handler)
            this.bubbleBarTab1.Buttons.Add(this.mbtnCreateFile);
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick;

            this.Controls.Add(this.newUCGroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Load += this.BrowseCreateFileMaliatHoghoughRiz_Load;

            this.ucTableLayoutPanel1.ResumeLayout(false);
            this.ucGroupPanel1.ResumeLayout(false);
            this.newUCGroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        ///سازنده مربوط به لیست مالیات حقوق ریالی
        /// </summary>
        /// <param name="pCurrentUser"></param>
        /// <param name="pESetrr"></param>
        public BrowseCreateFileMaliatHoghoughRiz(user pCurrentUser, EnSetrr pESetrr)
        {
            // These are set before InitializeComponent. Load later reads CurrentUser.Month, fetch
            // reads its StartDate and EndDate, and the error handlers log ESetrr.
            this.CurrentUser = pCurrentUser;
            this.ESetrr = pESetrr;

            InitializeComponent();

            // Set after InitializeComponent, since the grid does not exist before it.
            this.newFennotro8DataGridView1.FixedCol = 2;
        }

        private void BrowseCreateFileMaliatHoghoughRiz_Load(object sender, EventArgs e)
        {
            this.labMonth.Text = "مالیات حقوق ماه  " + this.CurrentUser.Month;

            // fetch turns off AutoGenerateColumns before binding, so the grid has no columns until
            // SetGrid adds them on the next line.
            this.fetch(true);

            // SetGrid adds columns only when the grid has none, so later fetches keep the same
            // set.
            this.SetGrid();
            this.DefineKey();
            // Selects the first row, or clears the selection when nothing was loaded.
            this.Evaluate();
        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked as well as for the one being
        /// checked, so a single click can refetch twice. Each run reads whichever button is checked
        /// at that moment.
        /// </summary>
        private void RBtnT_CheckedChanged(object sender, EventArgs e)
        {
            this.fetch(false);
            this.Evaluate();
        }

        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Buttons[0] is mbtnCreateFile, the first button added to bubbleBarTab1, so changing
            // that order changes which button creates the file.
            if (e.Button == this.bubbleBarTab1.Buttons[0])
            {
                DoCreateFile();
                return;
            }
            // Reloads with the same kind and dates. Unlike a radio change, Evaluate is not called
            // afterwards.
            if (e.Button == this.mbtnDeleteAll)
            {
                fetch(false);
                return;
            }
        }

        private void DoCreateFile()
        {
            // The question comes before the save dialog; any answer other than Yes ends here with
            // nothing written.
            if (this.objShowMessage.QuestionMessage(DataBaseControlers.Library.Messages.Maliat.CreateFile) == DialogResult.Yes)
            {
                DialogResult Dlg = this.saveFileDialog1.ShowDialog();
                // Only Cancel stops; any other result goes on with the dialog's FileName.
                if (Dlg == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                // Appends the extension of the checked kind to the chosen name.
                string FileName = this.GetFileName();

                try
                {
                    // CreateFiles receives the whole table of the last fetch together with the
                    // user, and a false result shows the failure message. An exception is shown to
                    // the user but, unlike in fetch, is not written to ClsErrorLog.
                    if (TFileMaliatHoghoughRiz.CreateFiles(FileName, this.dtMaliatHoghough, this.CurrentUser))
                    {
                        // SuccessLocation carries a $FileName$ placeholder, which is replaced with
                        // the full name that was written, extension included.
                        this.objShowMessage.ShowMessageResult(DataBaseControlers.Library.Messages.Maliat.SuccessfulCreate, DataBaseControlers.Library.Messages.Maliat.SuccessLocation.Replace("$FileName$", FileName));
                    }
                    else
                    {
                        this.objShowMessage.ShowMessageResult(DataBaseControlers.Library.Messages.Maliat.NotSuccessfulCreate);
                    }
                }
                catch (Exception ex)
                {
                    this.objShowMessage.ErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// The extension is appended to whatever the dialog returned, so a name that already has
        /// one keeps it. For example, tax.txt with the rial salary button checked becomes
        /// tax.txt.FSR. With no button checked the result matches the personnel kind, .FSH.
        /// </summary>
        private string GetFileName()
        {
            if (this.RBtnTPersonnel.Checked)
            {
                return this.saveFileDialog1.FileName + ".FSH";
            }
            if (this.RBtnTsalaryRial.Checked)
            {
                return this.saveFileDialog1.FileName + ".FSR";
            }
            if (this.RBtnTsalaryCurrency.Checked)
            {
                return this.saveFileDialog1.FileName + ".FSA";
            }
            if (this.RBtnTsalaryRialCurrency.Checked)
            {
                return this.saveFileDialog1.FileName + ".FSJ";
            }
            return this.saveFileDialog1.FileName + ".FSH";
        }

        /// <summary>
        /// Asks the database for the lines of the checked kind between the user's StartDate and
        /// EndDate, keeps the table, and binds a fresh list built from its rows. Any exception is
        /// logged with ESetrr and shown to the user.
        /// </summary>
        private void fetch(bool IsLoade)
        {
            try
            {
                this.ListViewListAsnad = new DataBaseControlers.Fennotro8BindingList<ClsViewRelationParameterMaliatHoghoughRiz>();

                DataTable dtResult = DataBaseControlers.TFileMaliatHoghoughRiz.CreateFileMaliatHoghoug(
                    DataBaseControlers.LinqDataBaseDataContext.ConnectionString
                    , this.GetEnDskmType()
                    , this.CurrentUser.StartDate
                    , this.CurrentUser.EndDate);
                // A null or empty result is replaced by an empty table. The row loop below then
                // does nothing, and CreateFiles later receives a table without rows.
                if (dtResult == null || dtResult.Rows.Count == 0)
                {
                    this.dtMaliatHoghough = new DataTable();
                }
                else
                {
                    this.dtMaliatHoghough = dtResult;
                }
                // Columns 0 and 2 of each row are skipped. Columns 1, 4, 6, 7, 8 and 9 become
                // text, and 3, 5, 10, 11 and 12 become doubles, so a non-empty result needs at
                // least 13 columns. An empty or DBNull value in any of the five numeric columns
                // throws, and the catch below ends the fetch.
                foreach (System.Data.DataRow dr in this.dtMaliatHoghough.Rows)
                {
                    ClsViewRelationParameterMaliatHoghoughRiz VListAsnad = new ClsViewRelationParameterMaliatHoghoughRiz()
                    {
                        Column1 = dr[1].ToString(),
                        Column2 = Convert.ToDouble(dr[3].ToString()),
                        Column3 = dr[4].ToString(),
                        Column4 = Convert.ToDouble(dr[5].ToString()),
                        Column5 = dr[6].ToString(),
                        Column6 = dr[7].ToString(),
                        Column7 = dr[8].ToString(),
                        Column8 = dr[9].ToString(),
                        Column9 = Convert.ToDouble(dr[10]),
                        Column10 = Convert.ToDouble(dr[11]),
                        Column11 = Convert.ToDouble(dr[12])
                    };
                    this.ListViewListAsnad.Add(VListAsnad);
                }

                // Set again here because on the first call SetGrid has not run yet; with the
                // default setting, binding would create columns from the properties.
                this.newFennotro8DataGridView1.AutoGenerateColumns = false;

                this.newFennotro8DataGridView1.DataSource = this.ListViewListAsnad;
                // filterMethod builds the predicate the list uses when the grid filters a column.
                // It is assigned on each new list because fetch discards the old one.
                this.ListViewListAsnad.filterMethod = this.filterMethod;
                this.newFennotro8DataGridView1.Enabled = true;
                this.newFennotro8DataGridView1.TabStop = true;
                this.newFennotro8DataGridView1.Visible = true;

                // The grid is bound twice: first to the new list, then to bindingSource1, which
                // holds a List copy of what GetBindingList returns. The grid therefore ends up
                // showing that copy, not ListViewListAsnad itself.
                this.bindingSource1.DataSource = this.newFennotro8DataGridView1.GetBindingList().ToList();

                this.newFennotro8DataGridView1.DataSource = this.bindingSource1;
            }
            catch (Exception ex)
            {
                new ClsErrorLog(ESetrr.ToString(), ex.Source, ex.Message, ex.Message + ex.StackTrace, DateTime.Now);
                this.objShowMessage.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Called from Load after the first fetch, with AutoGenerateColumns kept off so only the
        /// columns below appear.
        /// </summary>
        private void SetGrid()
        {
            this.newFennotro8DataGridView1.AutoGenerateColumns = false;
            // a column for each of the eleven fields of the file's lines, captioned as the tax certificate reads them (the
            // employee's code, the salaries, the taxable amount, the tax); the others, which nothing names, by their number
            string[] captions = { "کد کارمند", "ستون 2", "ستون 3", "جمع حقوق", "ستون 5", "ستون 6", "ستون 7", "ستون 8", "ستون 9", "مشمول مالیات", "مالیات" };
            // Guarded by the column count so a second call does not add another set. Each property
            // whose name starts with Column gets a text column bound to it, captioned by position.
            // The first property GetProperties returns takes captions[0], the second captions[1],
            // and so on, so the array covers at most eleven such properties.
            if (this.newFennotro8DataGridView1.Columns.Count == 0)
                foreach (var field in typeof(ClsViewRelationParameterMaliatHoghoughRiz).GetProperties().Where(p => p.Name.StartsWith("Column")))
                    this.newFennotro8DataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = field.Name, DataPropertyName = field.Name, HeaderText = captions[this.newFennotro8DataGridView1.Columns.Count] });
        }

        /// <summary>
        /// Tests the buttons in the same order as GetFileName, so the kind requested and the
        /// extension written correspond to the same button.
        /// </summary>
        private EnDskmType GetEnDskmType()
        {
            if (this.RBtnTPersonnel.Checked)
            {
                return EnDskmType.Personnel;
            }
            if (this.RBtnTsalaryRial.Checked)
            {
                return EnDskmType.Riali;
            }
            if (this.RBtnTsalaryCurrency.Checked)
            {
                return EnDskmType.Arzi;
            }
            if (this.RBtnTsalaryRialCurrency.Checked)
            {
                return EnDskmType.RialiArzi;
            }
            return EnDskmType.NullMustDeside;
        }

        /// <summary>
        /// Builds the predicate for a filter on one column. For the five double columns an empty
        /// filter matches every row. Otherwise a row matches when the value's ToString equals the
        /// filter text exactly, for Equal and every other operand alike. For example, 1500000 is
        /// matched by "1500000" but not by "1,500,000" or "1500".
        /// </summary>
        public System.Linq.Expressions.Expression<Func<ClsViewRelationParameterMaliatHoghoughRiz, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                //مبلغ-مبلغ
                case "Column2":
                case "Column4":
                case "Column9":
                case "Column10":
                case "Column11":
                    {
                        if (filterString == "")
                        {
                            Expression<Func<ClsViewRelationParameterMaliatHoghoughRiz, bool>> expression = (VListAsnad) => true;
                            return expression;
                        }
                        switch (filterOperand)
                        {
                            case FilterOperand.Equal:
                                {
                                    Expression<Func<ClsViewRelationParameterMaliatHoghoughRiz, bool>> predicate;
                                    // The column is picked inside the expression from the captured
                                    // propertyName each time a row is tested, with Column2 as the
                                    // last choice.
                                    predicate = (VListAsnad) => (propertyName == "Column4" ? VListAsnad.Column4 : propertyName == "Column9" ? VListAsnad.Column9 : propertyName == "Column10" ? VListAsnad.Column10 : propertyName == "Column11" ? VListAsnad.Column11 : VListAsnad.Column2).ToString().Equals(filterString);
                                    return predicate;
                                }
                            default:
                                {
                                    Expression<Func<ClsViewRelationParameterMaliatHoghoughRiz, bool>> predicate;
                                    predicate = (VListAsnad) => (propertyName == "Column4" ? VListAsnad.Column4 : propertyName == "Column9" ? VListAsnad.Column9 : propertyName == "Column10" ? VListAsnad.Column10 : propertyName == "Column11" ? VListAsnad.Column11 : VListAsnad.Column2).ToString().Equals(filterString);
                                    return predicate;
                                }
                        }
                    }
                default:
                    {
                        // For text columns, Start, End and Contains map to StartsWith, EndsWith
                        // and Contains, and any other operand maps to StartsWith. An empty filter
                        // needs no special case here, since every string starts with, ends with
                        // and contains the empty string. Any name not listed in either branch,
                        // Column1 included, tests Column1.
                        switch (filterOperand)
                        {
                            case FilterOperand.Start:
                                {
                                    Expression<Func<ClsViewRelationParameterMaliatHoghoughRiz, bool>> predicate;
                                    predicate = x => (propertyName == "Column3" ? x.Column3 : propertyName == "Column5" ? x.Column5 : propertyName == "Column6" ? x.Column6 : propertyName == "Column7" ? x.Column7 : propertyName == "Column8" ? x.Column8 : x.Column1).StartsWith(filterString);
                                    return predicate;
                                }
                            case FilterOperand.End:
                                {
                                    Expression<Func<ClsViewRelationParameterMaliatHoghoughRiz, bool>> predicate;
                                    predicate = x => (propertyName == "Column3" ? x.Column3 : propertyName == "Column5" ? x.Column5 : propertyName == "Column6" ? x.Column6 : propertyName == "Column7" ? x.Column7 : propertyName == "Column8" ? x.Column8 : x.Column1).EndsWith(filterString);
                                    return predicate;
                                }
                            case FilterOperand.Contains:
                                {
                                    Expression<Func<ClsViewRelationParameterMaliatHoghoughRiz, bool>> predicate;
                                    predicate = x => (propertyName == "Column3" ? x.Column3 : propertyName == "Column5" ? x.Column5 : propertyName == "Column6" ? x.Column6 : propertyName == "Column7" ? x.Column7 : propertyName == "Column8" ? x.Column8 : x.Column1).Contains(filterString);
                                    return predicate;
                                }
                            default:
                                {
                                    Expression<Func<ClsViewRelationParameterMaliatHoghoughRiz, bool>> predicate;
                                    predicate = x => (propertyName == "Column3" ? x.Column3 : propertyName == "Column5" ? x.Column5 : propertyName == "Column6" ? x.Column6 : propertyName == "Column7" ? x.Column7 : propertyName == "Column8" ? x.Column8 : x.Column1).StartsWith(filterString);
                                    return predicate;
                                }
                        }
                    }
            }
        }

        /// <summary>
        /// Gives the bar's first button the F8 shortcut.
        /// </summary>
        private void DefineKey()
        {
            this.fennotro8BubbleBar1.Buttons[0].Shortcut = eShortcut.F8;
        }

        /// <summary>
        /// With a non-empty list, FirstOrDefault returns its first item, so IndexOf gives 0 and the
        /// first grid row is selected with its first cell made current. The else branch is reached
        /// only if that first item is null. An empty list clears both the selection and the current
        /// cell.
        /// </summary>
        private void Evaluate()
        {
            try
            {
                if (this.ListViewListAsnad.Count > 0)
                {
                    // Rows are touched only when the grid has at least one, so an unbound grid is
                    // not indexed while the list has items.
                    if (this.newFennotro8DataGridView1.Rows.Count > 0)
                    {
                        var lrslt = (from dr in this.ListViewListAsnad select dr).FirstOrDefault();
                        if (lrslt != null)
                        {
                            this.newFennotro8DataGridView1.Rows[this.ListViewListAsnad.IndexOf(lrslt)].Selected = true;
                            this.newFennotro8DataGridView1.CurrentCell = this.newFennotro8DataGridView1.Rows[this.ListViewListAsnad.IndexOf(lrslt)].Cells[0];
                        }
                        else
                        {
                            this.newFennotro8DataGridView1.Rows[0].Selected = true;
                            this.newFennotro8DataGridView1.CurrentCell = this.newFennotro8DataGridView1.Rows[0].Cells[0];
                        }
                    }
                }
                else
                {
                    this.newFennotro8DataGridView1.ClearSelection();
                    this.newFennotro8DataGridView1.CurrentCell = null;
                }
            }
            catch (Exception ex)
            {
                new ClsErrorLog(ESetrr.ToString(), ex.Source, ex.Message, ex.Message + ex.StackTrace, DateTime.Now);
                this.objShowMessage.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Does nothing on an empty grid or when no cell is current. Otherwise it moves to the
        /// first cell of row 0 and selects that row.
        /// </summary>
        private void DoHome()
        {
            if (this.newFennotro8DataGridView1.RowsCount() == 0)
            {
                return;
            }
            if (this.newFennotro8DataGridView1.CurrentCell == null)
            {
                return;
            }
            this.newFennotro8DataGridView1.CurrentCell = this.newFennotro8DataGridView1.Rows[0].Cells[0];

            this.newFennotro8DataGridView1.Rows[0].Selected = true;
        }

        /// <summary>
        /// Uses the same guards as DoHome. The last row is RowCount - 1, so with 10 rows the cursor
        /// goes to row 9.
        /// </summary>
        private void DoEnd()
        {
            if (this.newFennotro8DataGridView1.RowsCount() == 0)
            {
                return;
            }
            if (this.newFennotro8DataGridView1.CurrentCell == null)
            {
                return;
            }
            this.newFennotro8DataGridView1.CurrentCell = this.newFennotro8DataGridView1.Rows[this.newFennotro8DataGridView1.RowCount - 1].Cells[0];

            this.newFennotro8DataGridView1.Rows[this.newFennotro8DataGridView1.RowCount - 1].Selected = true;
        }

        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// With no records it shows the message and returns before touching the columns. Otherwise
        /// every column is switched to automatic sorting, so a header click sorts by that column.
        /// </summary>
        private void DoSort()
        {
            try
            {
                if (this.ListViewListAsnad.Count == 0)
                {
                    objShowMessage.ShowMessageResult(DataBaseControlers.Library.Messages.ReturnSanadMessges.DoNotFindAnyRecords);
                    return;
                }

                foreach (DataGridViewColumn DGColumn in this.newFennotro8DataGridView1.Columns)
                {
                    DGColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                }
            }
            catch (Exception ex)
            {
                new ClsErrorLog(ESetrr.ToString(), ex.Source, ex.Message, ex.Message + ex.StackTrace, DateTime.Now);
                objShowMessage.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shows in lblSearch how many columns are selected, then calls IncludeInSearch on the
        /// grid; errors are logged with ESetrr and shown.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                this.lblSearch.Text = "مشخصات جستجو در ستون " + this.newFennotro8DataGridView1.SelectedColumns.Count.ToString() + " عدد است";

                this.newFennotro8DataGridView1.IncludeInSearch();
            }
            catch (Exception ex)
            {
                new ClsErrorLog(ESetrr.ToString(), ex.Source, ex.Message, ex.Message + ex.StackTrace, DateTime.Now);
                objShowMessage.ErrorMessage(ex.Message);
            }
        }

        private void DoSelectRow()
        {

        }

        private void DoSelectAll()
        {
            this.newFennotro8DataGridView1.SelectAll();
        }

        private void DoReverseSelect()
        {
            this.newFennotro8DataGridView1.RowsSelectReverse();
        }
    }
}
