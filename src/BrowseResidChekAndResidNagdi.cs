/*
 * Shows, in a read-only Janus grid, the rows returned by one of two stored procedures for a date
 * range. The procedure, the window title, the Zarib caption and the summary label text all depend
 * on the EnTypeResid value given to the constructor. On Load, SetGrid builds six fixed columns,
 * fetch binds the procedure's first table, and Calculate fills the count and description labels.
 * Navigation, search and printing work on the grid's current row. A bubble-bar button shows or
 * hides the summary panel and resizes the grid to match.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Utilities;
using DataBaseControlers;
using UserControls;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;

namespace Elsanex
{
    /// <summary>
    /// Browse form for one date range and one EnTypeResid; the range and type are fixed at
    /// construction and read again by fetch, SetGrid and Calculate.
    /// </summary>
    public class BrowseResidChekAndResidNagdi : Fennotro8Form
    {
        /// <summary>
        /// Chooses the stored procedure in fetch, the title in the constructor, the Zarib caption
        /// in SetGrid and the label wording in Calculate.
        /// </summary>
        EnTypeResid typeResid;
        /// <summary>
        /// Start of the range: passed through ToDBObject to the procedure and through
        /// GetMiladiToShamsiDate into the title.
        /// </summary>
        string AzTarikh;
        /// <summary>
        /// End of the range, used in the same two places as AzTarikh.
        /// </summary>
        string TaTarikh;
        private System.ComponentModel.IContainer components;
        private Fennotro8DataGridView dataGridView1;
        private UserControls.UCLabel lab_Search;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel label10;
        private UserControls.UCLabel labSharh;
        private UserControls.UCLabel label5;
        private UserControls.UCLabel labCount;
        private UserControls.NewUCGroupPanel fennotro8GroupPanel1;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        //ctor
        public BrowseResidChekAndResidNagdi(EnSetrr pESetrr, user CurrentUsers, EnTypeResid typeResid, string Title, string AzTarikh, string TaTarikh)
        {
            // These three reff calls run before InitializeComponent, so the controls are created
            // after them.
            XLoader.reff();
            xKilledFormInfo1.reff();
            XStrings.gStr_TitleTerminology.gStr_TitleForms.reff();
            // Controls must exist before the handlers below are attached to dataGridView1 and
            // before Title is overwritten.
            InitializeComponent();
            this.pESetrr = pESetrr;
            this.CurrentUsers = CurrentUsers;
            this.typeResid = typeResid;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.Text = Title;
            // The Title argument is replaced in both branches. The new title is the type's
            // caption, the converted start date, XStrings.ta, the converted end date and a
            // trailing "-".
            if (typeResid == EnTypeResid.Check)
            {
                this.Text = XStrings.gStr_TitleTerminology.gStr_TitleForms.ChekhayeDaryaftaneShode + " " + XStrings.GetMiladiToShamsiDate(AzTarikh) + " " + XStrings.ta + " " + XStrings.GetMiladiToShamsiDate(TaTarikh) + " " + "-";
            }
            else
            {
                this.Text = XStrings.gStr_TitleTerminology.gStr_TitleForms.ChekhayeResidePasAz + " " + XStrings.GetMiladiToShamsiDate(AzTarikh) + " " + XStrings.ta + " " + XStrings.GetMiladiToShamsiDate(TaTarikh) + " " + "-";
            }
            // Entering the form, and Load when the bound table has no rows, both route to DoEnter.
            this.Enter += (s, e) => DoEnter();
            this.dataGridView1.DataSourceChanged += dataGridView1_DataSourceChanged;
            this.Load += new System.EventHandler(this.BrowseResidChekAndResidNagdi_Load);
            // Processes pending window messages before the Shown handler is attached.
            Application.DoEvents();
            this.Shown += BrowseResidChekAndResidNagdi_Shown;
        }

        /// <summary>
        /// Order matters: columns are defined by SetGrid before fetch binds data, and
        /// AutoGenerateColumns is turned off first so that only those columns appear.
        /// </summary>
        private void BrowseResidChekAndResidNagdi_Load(object sender, EventArgs e)
        {
            lab_Search.Visible = false;
            this.AcceptButton = null;
            dataGridView1.AutoGenerateColumns = false;
            Fennotro8Form.AcceptButtonDefaultChanged("");
            BackgroundImage = global::Resources.ImageRes.Bground;
            Icon = XForms.XSystem.Icon;
            // The grid takes its background and line colours from the form's own colours.
            dataGridView1.BackgroundColor = BackColor;
            dataGridView1.GridColor = ForeColor;
            SetGrid();
            // fetch also runs Calculate, which may already have moved the current row. Row 0 is
            // then set again here when rows exist.
            fetch();
            if (dataGridView1.RowsCount() != 0)
            {
                if (dataGridView1.RowsCount() > 0)
                {
                    dataGridView1.CurrentRowIndex = 0;
                }
            }
            else DoEnter();
            dataGridView1.Select();
            dataGridView1.Focus();
            // Sizing happens after binding, so SetNTemplateRows applies to the loaded grid.
            SetGridSize();
            GoToGUI();
        }

        private void BrowseResidChekAndResidNagdi_Shown(object sender, EventArgs e)
        {
        }

        void DoPrintPreviesF2()
        {
            DoPrint(true);
        }

        void DoPrintF2()
        {
            DoPrint(false);
        }

        /// <summary>
        /// Both print entry points come here; the flag is true for preview (DoPrintPreviesF2) and
        /// false for direct printing (DoPrintF2).
        /// </summary>
        void DoPrint(bool IsPreviwe)
        {
        }

        /// <summary>
        /// Each time the data source changes, every column's sort comparator is set to StrCompGrid,
        /// so columns that already exist when this runs use that comparator.
        /// </summary>
        void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            foreach (GridEXColumn col in dataGridView1.RootTable.Columns)
                col.SortComparator = StrCompGrid;
        }

        /// <summary>
        /// Sets Line1, which DoSearch requires before it will move to a search hit.
        /// </summary>
        void DefineKey()
        {
            AcceptButton = null;
            Line1 = true;
        }

        /// <summary>
        /// Called once from Load. It adds six columns bound by DataMember: ShMozee, ShHesab,
        /// ShBank, Sharh, Zarib and Mablagh. Only Mablagh has IsTotalRowColumn set true, with a Sum
        /// aggregate; ShMozee's total-row cell shows the CountMozee text instead.
        /// </summary>
        void SetGrid()
        {
            dataGridView1.Dock = DockStyle.Top;
            dataGridView1.TotalRow = InheritableBoolean.True;
            dataGridView1.TotalRowFormatStyle.BackColor = Color.SkyBlue;
            dataGridView1.TotalRowFormatStyle.FontBold = TriState.True;
            GridEXColumn gridEXColumn1 = new GridEXColumn();
            gridEXColumn1.EditType = EditType.NoEdit;
            gridEXColumn1.Caption = XStrings.gStr_TitleTerminology.gStr_TitleFields.ShMozee;
            gridEXColumn1.DataMember = "ShMozee";
            gridEXColumn1.FormatString = xFormatString.NummericDate;
            gridEXColumn1.IsTotalRowColumn = false;
            gridEXColumn1.TextAlignment = TextAlignment.Near;
            gridEXColumn1.Width = 80 + 6;
            gridEXColumn1.TotalRowFormatStyle.BackColor = Color.SkyBlue;
            gridEXColumn1.TotalRowFormatStyle.FontBold = TriState.True;
            // This second assignment replaces the NummericDate format set just above, so ShMozee
            // is shown as "#,0".
            gridEXColumn1.FormatString = "#,0";
            gridEXColumn1.TotalRowFormatStyle.Alignment = TextAlignment.Far;
            gridEXColumn1.TotalRowText = XStrings.gStr_TitleTerminology.gStr_TitleCompanies.CountMozee;
            dataGridView1.RootTable.Columns.Add(gridEXColumn1);
            gridEXColumn1 = new GridEXColumn();
            gridEXColumn1.EditType = EditType.NoEdit;
            gridEXColumn1.Caption = XStrings.gStr_TitleTerminology.gStr_TitleFields.ShHesab;
            gridEXColumn1.DataMember = "ShHesab";
            gridEXColumn1.FormatString = "#,0";
            gridEXColumn1.IsTotalRowColumn = false;
            gridEXColumn1.Width = 90;
            gridEXColumn1.TextAlignment = TextAlignment.Near;
            dataGridView1.RootTable.Columns.Add(gridEXColumn1);
            gridEXColumn1 = new GridEXColumn();
            gridEXColumn1.EditType = EditType.NoEdit;
            gridEXColumn1.Caption = XStrings.gStr_TitleTerminology.gStr_TitleFields.ShBank;
            gridEXColumn1.DataMember = "ShBank";
            gridEXColumn1.IsTotalRowColumn = false;
            gridEXColumn1.Width = 215;
            gridEXColumn1.TextAlignment = TextAlignment.Center;
            dataGridView1.RootTable.Columns.Add(gridEXColumn1);
            gridEXColumn1 = new GridEXColumn();
            gridEXColumn1.EditType = EditType.NoEdit;
            gridEXColumn1.Caption = XStrings.gStr_TitleTerminology.gStr_TitleFields.Sharh;
            gridEXColumn1.DataMember = "Sharh";
            gridEXColumn1.IsTotalRowColumn = false;
            gridEXColumn1.Width = 180;
            gridEXColumn1.TextAlignment = TextAlignment.Near;
            dataGridView1.RootTable.Columns.Add(gridEXColumn1);
            gridEXColumn1 = new GridEXColumn();
            gridEXColumn1.EditType = EditType.NoEdit;
            // For ResidNagdi the caption is Kasr and Zarib joined by "/"; for any other type it is
            // Zarib alone.
            gridEXColumn1.Caption = typeResid == EnTypeResid.ResidNagdi ? XStrings.gStr_TitleTerminology.gStr_TitleFields.Kasr + "/" + XStrings.gStr_TitleTerminology.gStr_TitleFields.Zarib : XStrings.gStr_TitleTerminology.gStr_TitleFields.Zarib;
            gridEXColumn1.DataMember = "Zarib";
            // Up to three decimals with no forced zeros, for example 1.5 displays as "1.5" and 2
            // as "2".
            gridEXColumn1.FormatString = "0.###";
            gridEXColumn1.IsTotalRowColumn = false;
            gridEXColumn1.Width = 100;
            gridEXColumn1.TextAlignment = TextAlignment.Near;
            dataGridView1.RootTable.Columns.Add(gridEXColumn1);
            gridEXColumn1 = new GridEXColumn();
            gridEXColumn1.EditType = EditType.NoEdit;
            gridEXColumn1.Caption = XStrings.gStr_TitleTerminology.gStr_TitleFields.Mablagh;
            gridEXColumn1.DataMember = "Mablagh";
            gridEXColumn1.FormatString = "#,0";
            gridEXColumn1.IsTotalRowColumn = true;
            gridEXColumn1.Width = 130;
            gridEXColumn1.TotalRowFormatStyle.BackColor = Color.SkyBlue;
            gridEXColumn1.TotalRowFormatStyle.FontBold = TriState.True;
            gridEXColumn1.AggregateFunction = AggregateFunction.Sum;
            gridEXColumn1.TextAlignment = TextAlignment.Far;
            gridEXColumn1.FormatString = "#,0";
            dataGridView1.RootTable.Columns.Add(gridEXColumn1);
            dataGridView1.AlternatingRowFormatStyle.BackColor = Color.FromArgb(240, 255, 240);
            dataGridView1.AllowEdit = InheritableBoolean.False;
            dataGridView1.AllowAddNew = InheritableBoolean.False;
            dataGridView1.AllowDelete = InheritableBoolean.False;
            dataGridView1.GroupByBoxVisible = false;
            // Each cell selection calls changeRow.
            this.dataGridView1.SelectCell += (s, e) => changeRow();
        }

        /// <summary>
        /// Picks BrowseResidCheckNaShode for Check and BrowseResidNagdiNaShode for every other
        /// type, and passes both dates through ToDBObject. Only Tables[0] of the result is bound.
        /// </summary>
        void fetch()
        {
            DataSet D = null;
            if (this.typeResid == EnTypeResid.Check)
            {
                D = XData.OpenProcedure("BrowseResidCheckNaShode", this.AzTarikh.ToDBObject(), this.TaTarikh.ToDBObject());
            }
            else
            {
                D = XData.OpenProcedure("BrowseResidNagdiNaShode", this.AzTarikh.ToDBObject(), this.TaTarikh.ToDBObject());
            }
            dataGridView1.SetDataBinding(D.Tables[0], "");
            if (dataGridView1.RootTable != null)
            {
                // Sets the Mablagh column's sum total style again after binding, with the same
                // values SetGrid set.
                foreach (GridEXColumn gridEXColumn1 in dataGridView1.RootTable.Columns)
                {
                    if (gridEXColumn1.Key == "Mablagh")
                    {
                        gridEXColumn1.TotalRowFormatStyle.BackColor = Color.SkyBlue;
                        gridEXColumn1.TotalRowFormatStyle.FontBold = TriState.True;
                        gridEXColumn1.AggregateFunction = AggregateFunction.Sum;
                        gridEXColumn1.TextAlignment = TextAlignment.Far;
                        gridEXColumn1.FormatString = "#,0";
                    }
                }
            }
            // Labels are refreshed only after binding, because Calculate reads the row count and
            // the rows from GetCheckedRows.
            Calculate();
        }

        void DoEnter()
        {
        }

        void DoDelete()
        {
        }

        /// <summary>
        /// Moves to the last row. When the grid has at least gInt_NRowGridView rows it also calls
        /// MoveTo with the index that many rows back, minus one. With 25 rows and gInt_NRowGridView
        /// 10: current row 24, MoveTo(24 - 9 = 15).
        /// </summary>
        void DoEnd()
        {
            if (dataGridView1.RowsCount() > 0)
            {
                dataGridView1.CurrentRowIndex = dataGridView1.RowsCount() - 1;
                if (dataGridView1.RowsCount() >= XGlobalVariableElsanex.gInt_NRowGridView)
                {
                    dataGridView1.MoveTo(dataGridView1.CurrentRowIndex - (XGlobalVariableElsanex.gInt_NRowGridView - 1));
                }
            }
        }

        void DoSelectAll()
        {
        }

        void DoSelect()
        {
        }

        /// <summary>
        /// AcceptButton is cleared before Close.
        /// </summary>
        void DoExit()
        {
            AcceptButton = null;
            Close();
        }

        /// <summary>
        /// Sets row 0 as current. MoveFirst is called only when the row count reaches
        /// gInt_NRowGridView.
        /// </summary>
        void DoHome()
        {
            if (dataGridView1.RowsCount() > 0)
            {
                dataGridView1.CurrentRowIndex = 0;
                if (dataGridView1.RowsCount() >= XGlobalVariableElsanex.gInt_NRowGridView)
                {
                    dataGridView1.MoveFirst();
                }
            }
        }

        void DoUnSelectAll()
        {
        }

        void DoSort()
        {
        }

        /// <summary>
        /// Moves to the row SearchRowIndex finds for lab_Search's text, and only when Line1 is
        /// true. Any exception from the lookup is caught and ignored, leaving the current row as it
        /// was.
        /// </summary>
        void DoSearch()
        {
            try
            {
                if (Line1 == true)
                {
                    dataGridView1.CurrentRowIndex = dataGridView1.SearchRowIndex(lab_Search.Text);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies only while the summary panel is hidden. Template rows are gInt_NRowGridView + 3
        /// in Setting mode and + 2 otherwise; with 10 that gives 13 or 12.
        /// </summary>
        void SetGridSize()
        {
            if (tableLayoutPanel1.Visible == false)
                dataGridView1.SetNTemplateRows(pESetrr == EnSetrr.Setting ? XGlobalVariableElsanex.gInt_NRowGridView + 3 : XGlobalVariableElsanex.gInt_NRowGridView + 2);
        }

        /// <summary>
        /// Any exception from the body shows an error box with ErrorInChangingRow instead of
        /// propagating.
        /// </summary>
        void changeRow()
        {
            try
            {
                if (dataGridView1.RowsCount() > 0)
                {
                }
            }
            catch
            {
                XMessageBox.Show(this, XStrings.ErrorInChangingRow, XStrings.Error, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the first branch when GetCheckedRows returns nothing or
        /// GetCheckedMaxValueInGrid("Selected") is false. That branch shows the full row count and
        /// the general label, and in Setting mode loads both value lists unfiltered. Otherwise the
        /// label shows the count of rows from GetCheckedRows with the "selected" wording, and both
        /// lists are loaded with the "Selected = 1" filter.
        /// </summary>
        void Calculate()
        {
            if (dataGridView1.GetCheckedRows().Any() == false || dataGridView1.GetCheckedMaxValueInGrid("Selected") == false)
            {
                labCount.Text = dataGridView1.RowsCount().ToString();
                if (typeResid == EnTypeResid.Check)
                {
                    labSharh.Text = XStrings.gStr_TitleTerminology.gStr_TitleForms.ChekhayeDaryaftaneShode + ": ";
                }
                else
                {
                    labSharh.Text = XStrings.gStr_TitleTerminology.gStr_TitleForms.ChekhayeResidePasAz + ": ";
                }
                if (pESetrr == EnSetrr.Setting)
                    dataGridView1.SetDataBindingValueListObject("jInnerIdLetterType", SetGridEditor.FillCmbLetterType(""), "jInnerIdLetterType");
                if (pESetrr == EnSetrr.Setting)
                    dataGridView1.SetDataBindingValueListObject("jInnerIdLetter", SetGridEditor.FillCmbLetterByType(0, "", "filter"), "jInnerIdLetter");
                if (dataGridView1.RowsCount() > 0)
                    dataGridView1.CurrentRowIndex = 0;
            }
            else
            {
                labCount.Text = dataGridView1.GetCheckedRows().Count().ToString();
                if (typeResid == EnTypeResid.Check)
                {
                    labSharh.Text = XStrings.gStr_TitleTerminology.gStr_TitleForms.ChekhayeDaryaftaneShodeEntekhabShode + ": ";
                }
                else
                {
                    labSharh.Text = XStrings.gStr_TitleTerminology.gStr_TitleForms.ChekhayeResidePasAzEntekhabShode + ": ";
                }
                if (pESetrr == EnSetrr.Setting)
                    dataGridView1.SetDataBindingValueListObject("jInnerIdLetterType", SetGridEditor.FillCmbLetterType("Selected = 1"), "jInnerIdLetterType");
                if (pESetrr == EnSetrr.Setting)
                    dataGridView1.SetDataBindingValueListObject("jInnerIdLetter", SetGridEditor.FillCmbLetterByType(0, "Selected = 1", "filter"), "jInnerIdLetter");
                // Moves to the first row returned by GetCheckedRows, using that row's RowIndex.
                if (dataGridView1.GetCheckedRows().Any())
                    dataGridView1.CurrentRowIndex = dataGridView1.GetCheckedRows().FirstOrDefault().RowIndex;
            }
        }

        /// <summary>
        /// Only the buShow button is handled, and only while bubbleBarTab1 is the selected tab;
        /// every other button name falls through to default.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "buShow":
                    if (fennotro8BubbleBar1.SelectedBubbleBarTab == bubbleBarTab1)
                    {
                        // Showing the panel docks the grid to Fill. Hiding it docks the grid to
                        // Top and resets the template-row count with the same rule as SetGridSize.
                        if (tableLayoutPanel1.Visible == false)
                        {
                            tableLayoutPanel1.Visible = true;
                            dataGridView1.Dock = DockStyle.Fill;
                        }
                        else
                        {
                            tableLayoutPanel1.Visible = false;
                            dataGridView1.Dock = DockStyle.Top;
                            dataGridView1.SetNTemplateRows(pESetrr == EnSetrr.Setting ? XGlobalVariableElsanex.gInt_NRowGridView + 3 : XGlobalVariableElsanex.gInt_NRowGridView + 2);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns dataGridView1 because it was created with
        /// this.components.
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
        /// Builds the layout. The grid, search label and summary panel sit in a top-docked group
        /// panel, and the bubble bar is docked at the bottom. Its single button is read from
        /// resources, and its ButtonClick is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseResidChekAndResidNagdi));
            this.dataGridView1 = new Elsanex.Fennotro8DataGridView(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.label10 = new UserControls.UCLabel();
            this.labSharh = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.labCount = new UserControls.UCLabel();
            this.fennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.fennotro8BubbleBar1 = new Elsanex.Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.fennotro8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // dataGridView1
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.Location = new System.Drawing.Point(0, 69);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(784, 75);
            this.dataGridView1.TabIndex = 16;
            // fennotro8GroupPanel1
            this.fennotro8GroupPanel1.BackColorGradientAngle = 90;
            this.fennotro8GroupPanel1.BackgroundImage = global::Resources.ImageRes.fs2;
            this.fennotro8GroupPanel1.Controls.Add(this.dataGridView1);
            this.fennotro8GroupPanel1.Controls.Add(this.lab_Search);
            this.fennotro8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.fennotro8GroupPanel1.Dock = DockStyle.Top;
            this.fennotro8GroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.fennotro8GroupPanel1.Name = "fennotro8GroupPanel1";
            this.fennotro8GroupPanel1.Size = new System.Drawing.Size(784, 144);
            // fennotro8BubbleBar1
            this.fennotro8BubbleBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.fennotro8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.fennotro8BubbleBar1.Buttons.Add((DevComponents.DotNetBar.BubbleButton)resources.GetObject("fennotro8BubbleBar1.Buttons"));
            this.fennotro8BubbleBar1.Dock = DockStyle.Bottom;
            this.fennotro8BubbleBar1.Location = new System.Drawing.Point(0, 150);
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.SelectedBubbleBarTab = this.bubbleBarTab1;
            this.fennotro8BubbleBar1.Size = new System.Drawing.Size(784, 122);
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick;
            // bubbleBarTab1
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Title = @"";
            // BrowseResidChekAndResidNagdi
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Controls.Add(this.fennotro8GroupPanel1);
            this.Name = "BrowseResidChekAndResidNagdi";
            this.Size = new System.Drawing.Size(784, 272 + 2);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.fennotro8GroupPanel1.ResumeLayout(false);
            this.fennotro8GroupPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
