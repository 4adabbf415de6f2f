/*
 * Shows, read-only, the discount detail rows of one detail account and warehouse over a date
 * range, with their totals, row choice and printing. The constructor builds the controls and the
 * grid columns and keeps the filter values. Load then runs fetch, which refills the shared
 * ProgramData.TableSatrTakhfif and clears the shared chosen-row list, and binds a DataView of that
 * table to the grid. Setting that data source raises DataSourceChanged, which writes the totals.
 * Bubble-bar buttons, dispatched by their caption, move to the first or last row, change the
 * chosen rows, print with or without preview, or close the form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DataBaseControlers;
using Utilities;
using System.IO;
using System.Text;
using DevComponents;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

namespace Elsanex
{
    /// <summary>
    /// Read-only view of discount report detail rows, headed by the account code and title passed
    /// in. Rows are those of the account, warehouse and period, read into the shared
    /// ProgramData.TableSatrTakhfif table.
    /// </summary>
    public class browseReportTakh14 : Fennotro8Form
    {
        /// <summary>
        /// View over the shared table that is bound to the grid; it is built in Load, so it is null
        /// until then.
        /// </summary>
        DataView dv = null;

        string searchExpr;
        string[] searchFields;
        string finalFilter;

        /// <summary>
        /// Detail-account filter for fetch, where 0 takes every account; it is also shown in the
        /// header next to OnvanHesab.
        /// </summary>
        long codeHesab;
        string OnvanHesab;

        /// <summary>
        /// Warehouse filter, where 0 takes every warehouse. AzTarikh and TaTarikh bound [Tarikh]
        /// inclusively at both ends.
        /// </summary>
        int codeAnbar;
        string nameAnbar;
        string AzTarikh;
        string TaTarikh;
        /// <summary>
        /// Cell index that Home and End move to on the first or last row.
        /// </summary>
        int column;

        private System.ComponentModel.IContainer components = null;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labTedadKol;
        private UserControls.UCLabel fennotro8Label3;
        private UserControls.UCLabel labTedadSele;
        private UserControls.UCLabel fennotro8Label1;
        public UserControls.UCLabel lblSearch;
        private Fennotro8DataGridView fennotro8DataGridView1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel labCode_kf;
        private UserControls.UCLabel fennotro8Label6;
        private UserControls.UCLabel labKh_for;
        private UserControls.UCLabel fennotro8Label8;
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        private UserControls.UCLabel labMablagKolTakh;
        private UserControls.UCLabel labMablagKol;
        private UserControls.UCLabel labPercentTakh;
        private UserControls.UCLabel fennotro8Label12;
        private UserControls.UCLabel fennotro8Label14;
        private UserControls.UCLabel fennotro8Label13;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;

        /// <summary>
        /// InitializeComponent must run before SetGrid, because SetGrid adds columns to the grid it
        /// creates. The filter values are stored afterwards, which is early enough because only
        /// Load reads them, and Load runs later.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "This is to use for future")]
        public browseReportTakh14(Utilities.EnSetrr pESetrr, user pCurrentUsers, long codeHesab, string OnvanHesab, int codeAnbar, string nameAnbar, string pAzTarikh, string pTaTarikh)
        {
            InitializeComponent();
            DefineKey();
            SetGrid();
            this.codeHesab = codeHesab;
            this.OnvanHesab = OnvanHesab;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.AzTarikh = pAzTarikh;
            this.TaTarikh = pTaTarikh;
        }

        /// <summary>
        /// StyleForm runs before the labels are filled and the rows fetched. The header shows the
        /// account code and title exactly as they were passed in.
        /// </summary>
        private void browseReportTakh14_Load(object sender, EventArgs e)
        {
            this.Text = "جزییات گزارش تخفیف";
            StyleForm();
            labCode_kf.Text = codeHesab.ToString();
            labKh_for.Text = OnvanHesab;
            // The view is created once per load over the shared table, after fetch has read the
            // rows into it. A sort or filter on dv stays local to this form.
            fetch();
            dv = new DataView(ProgramData.TableSatrTakhfif);
            fennotro8DataGridView1.DataSource = dv;
        }

        /// <summary>
        /// Sizes the layout to the client area and then maximizes. ResizeEnd repeats both steps, so
        /// the window ends maximized again after a drag-resize.
        /// </summary>
        private void browseReportTakh14_Shown(object sender, EventArgs e)
        {
            SetGridSize();
            this.WindowState = FormWindowState.Maximized;
        }

        private void browseReportTakh14_ResizeEnd(object sender, EventArgs e)
        {
            SetGridSize();
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Fires when Load sets the grid's DataSource. The sums come from the whole shared table,
        /// not from dv, so a sort or filter on the view leaves them unchanged. A DBNull amount
        /// counts as 0.
        /// </summary>
        private void fennotro8DataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // the totals of the rows shown: their count, their amounts, their discounts and the discounts' share of the amounts
            decimal mablagh = 0, takhfif = 0;
            foreach (DataRow row in ProgramData.TableSatrTakhfif.Rows)
            {
                mablagh += row["Mablagh"] == DBNull.Value ? 0 : Convert.ToDecimal(row["Mablagh"]);
                takhfif += row["MablaghTakhfif"] == DBNull.Value ? 0 : Convert.ToDecimal(row["MablaghTakhfif"]);
            }
            labTedadKol.Text = ProgramData.TableSatrTakhfif.Rows.Count.ToString();
            labMablagKol.Text = mablagh.ToString("#,0.##");
            labMablagKolTakh.Text = takhfif.ToString("#,0.##");
            // Example: amounts 200000 and discounts 15000 give 15000*100/200000 = 7.5, shown as
            // "7.5". When the amount total is 0, the percentage shows "0" and nothing is divided.
            // The totals use "#,0.##", which groups thousands with the current culture's
            // separator.
            labPercentTakh.Text = (mablagh == 0 ? 0 : takhfif * 100 / mablagh).ToString("0.##");
        }

        //وقایع نماهای متفرقه
        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Matches the exact captions given in InitializeComponent, including the ampersand. A
            // caption with no case here does nothing.
            switch (e.Button.Text)
            {
                case "&Home":
                    DoHome();
                    break;
                case "&End":
                    DoEnd();
                    break;
                case "&Exit":
                    DoExit();
                    break;
                case "&Select":
                    DoSelectRow();
                    break;
                case "&All":
                    DoSelectAll();
                    break;
                case "&Reverse":
                    DoReverseSelect();
                    break;
                case "&Print":
                    DoPrint(false);
                    break;
                case "Print &Preview":
                    DoPrint(true);
                    break;
            }
        }



        private void fetch()
        {
            // the discount rows of the period, of the detail account (0: every one) and the warehouse (0: every one)
            ProgramData.TableSatrTakhfif.Rows.Clear();
            // Chosen-row indices point to grid rows of the previous load, so they are emptied
            // together with the rows.
            ProgramData.ListSelectedRows.Clear();
            // The values are passed after the SQL in @p0 to @p3 order. Rows.Add(ItemArray) places
            // values by position, so the shared table's columns must be in the same order as this
            // SELECT list.
            foreach (DataRow row in GeneralFun.TableFill("SELECT [Radif], [Factor], [Tarikh], [CodeKala], [NameKala], [Tedad], [Mablagh], [MablaghTakhfif], [DarsadTakhfif], [SharhTakhfif], [CodeNirou], [CodeKalaGorouh], [CodeTaf], [CodeMahiyat], [CodePaye] FROM [dbo].[SatrTakhfif]"
                + " WHERE [Tarikh] >= @p0 AND [Tarikh] <= @p1 AND (@p2 = 0 OR [CodeTaf] = @p2) AND (@p3 = 0 OR [CodeAnbar] = @p3) ORDER BY [Tarikh], [Factor], [Radif]", AzTarikh, TaTarikh, codeHesab, codeAnbar).Rows)
                ProgramData.TableSatrTakhfif.Rows.Add(row.ItemArray);
        }

        private void DefineKey()
        {
            // Lets the form receive keystrokes before the focused control does.
            this.KeyPreview = true;
        }

        private void SetGrid()
        {
            // the report takes no entries, so the grid shows no new-row line for End to land on
            fennotro8DataGridView1.AllowUserToAddRows = false;



            // Each row of ProgramData.DatbleColumn16 describes one grid column: its name, header,
            // type, width, default, builder code, visibility, read-only flag and alignments.
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            foreach (DataRow dr in ProgramData.DatbleColumn16.Rows)
            {
                pProgramFunctions.InitialFennotro8DGVCell(fennotro8DataGridView1, dr["colName"].ToString(), dr["HeaderText"].ToString(), dr["colType"].ToString(), Convert.ToInt32(dr["colSize"]), dr["DefaultValue"].ToString(), Convert.ToInt32(dr["codeBuilder"]), Convert.ToInt32(dr["IsVisible"]), Convert.ToInt32(dr["IsReadOnly"]), dr["HeaderAlign"].ToString(), dr["Align"].ToString());
            }
            // The column indexer returns null for a name that is missing, so DatbleColumn16 must
            // define each of these seven columns, or these lines throw.
            this.fennotro8DataGridView1.Columns["CodeNirou"].Visible = false;
            this.fennotro8DataGridView1.Columns["SharhTakhfif"].Visible = false;
            this.fennotro8DataGridView1.Columns["CodeKalaGorouh"].Visible = false;
            this.fennotro8DataGridView1.Columns["CodeTaf"].Visible = false;
            this.fennotro8DataGridView1.Columns["CodeMahiyat"].Visible = false;
            this.fennotro8DataGridView1.Columns["CodePaye"].Visible = false;
            this.fennotro8DataGridView1.Columns["CodeKala"].Visible = false;



        }



        /// <summary>
        /// The bubble bar is docked at the top, so the panel gets the client height minus the bar's
        /// height and the full client width.
        /// </summary>
        private void SetGridSize()
        {
            tableLayoutPanel1.Left = 0;
            tableLayoutPanel1.Height = this.ClientSize.Height - fennotro8BubbleBar1.Height;
            tableLayoutPanel1.Width = this.ClientSize.Width;
        }

        private void DoSearch()
        {

        }



        private void DoSort()
        {

        }


        private void DoSelectRow()
        {
            // the current row joins the chosen ones, or leaves them when chosen already; the chosen count shows while any is chosen
            if (fennotro8DataGridView1.CurrentRow == null || fennotro8DataGridView1.CurrentRow.IsNewRow)
                return;
            // Remove returns false when the index is absent, and only then is it added. Example:
            // with chosen [2, 5] and the current row 5, 5 is removed, the row is deselected and
            // the count shows 1.
            int index = fennotro8DataGridView1.CurrentRow.Index;
            if (!ProgramData.ListSelectedRows.Remove(index))
                ProgramData.ListSelectedRows.Add(index);
            fennotro8DataGridView1.CurrentRow.Selected = ProgramData.ListSelectedRows.Contains(index);
            labTedadSele.Text = ProgramData.ListSelectedRows.Count.ToString();
            this.labTedadSele.Visible = ProgramData.ListSelectedRows.Count > 0;
            this.fennotro8Label3.Visible = ProgramData.ListSelectedRows.Count > 0;
        }

        private void DoSelectAll()
        {
            // Pending UI messages are handled before the shared helper marks every row and fills
            // ProgramData.ListSelectedRows. The count labels are then shown without checking the
            // count.
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            pProgramFunctions.DoEvents();
            fennotro8DataGridViewMultiSelect.SelectAllToGridView(fennotro8DataGridView1, lblSearch, true);
            labTedadSele.Text = ProgramData.ListSelectedRows.Count.ToString();
            this.labTedadSele.Visible = true;
            this.fennotro8Label3.Visible = true;
        }

        private void DoReverseSelect()
        {
            // The shared helper flips each row's choice. The count labels are hidden only when
            // nothing is left chosen, and are otherwise left as they were.
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            pProgramFunctions.DoEvents();
            fennotro8DataGridViewMultiSelect.ReverseSelectToGridView(fennotro8DataGridView1, lblSearch, true);
            labTedadSele.Text = ProgramData.ListSelectedRows.Count.ToString();
            if (ProgramData.ListSelectedRows.Count == 0)
            {
                this.labTedadSele.Visible = false;
                this.fennotro8Label3.Visible = false;
            }



        }


        private void DoPrint(bool Preview)
        {
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }



        /// <summary>
        /// Reads the font settings from browseReportTakh14Font.ini in ProgramData.TempPathDir. The
        /// first file, browseReportTakh14Struct.ini, must also open, or the code jumps to the error
        /// dialog.
        /// </summary>
        private void DoPrintWithPreview()
        {
            try
            {
                FileStream fs = new FileStream(DataBaseControlers.ProgramData.TempPathDir + "browseReportTakh14Struct.ini", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                StreamReader streamReader = new StreamReader(fs);
                string strStructure = streamReader.ReadToEnd();
                streamReader.Close();

                fs = new FileStream(DataBaseControlers.ProgramData.TempPathDir + "browseReportTakh14Font.ini", FileMode.Open, FileAccess.Read);
                StreamReader streamReaderFont = new StreamReader(fs);
                string strFont = streamReaderFont.ReadToEnd();

                fs.Close();
                streamReader.Close();
                ProgramData.m_printDoc.m_setting.PrintName = "پیش نمایش متن چاپ";
                // The print header is laid out from tableLayoutPanel1 with the font text and these
                // fixed widths. SettingEdited is set before Print runs with preview on.
                ProgramData.m_printDoc.InitTop(tableLayoutPanel1, strFont, null, new int[] { 12, 3, 3, 8, 4, 3, 4, 12 });
                ProgramData.m_printDoc.m_setting.SettingEdited = true;
                ProgramData.m_printDoc.Print(fennotro8DataGridView1, true);
            }
            catch
            {

                // Any exception from reading the files or printing ends here, and one error dialog
                // lists likely causes.
                StringBuilder sb = new StringBuilder();
                sb.Append("در ایجاد فایل فونت چاپ خطا رخ داده است"); sb.Append("\n");
                sb.Append("خطاهای ممکن"); sb.Append("\n");
                sb.Append("1- چاپگر بر روی سیستم نصب نباشد"); sb.Append("\n");
                sb.Append("2- دایرکتوری En8FileIO وجود نداشته باشد"); sb.Append("\n");

                new frmMessege(MessageIcon.Error, "خطا پیش آمده است!!!", sb.ToString(), true, Color.Red).ShowDialog();
            }
        }

        /// <summary>
        /// Prints directly under the form's title, with no file reads and no error handling.
        /// </summary>
        private void DoPrintWithOutPreview()
        {
            ProgramData.m_printDoc.m_setting.PrintName = this.Text;
            ProgramData.m_printDoc.Print(fennotro8DataGridView1, false);
        }

        /// <summary>
        /// The grid takes focus even when it is empty; the current cell moves only when there are
        /// rows.
        /// </summary>
        private void DoHome()
        {
            fennotro8DataGridView1.Focus();
            if (fennotro8DataGridView1.Rows.Count > 0)
            {
                fennotro8DataGridView1.CurrentCell = fennotro8DataGridView1.Rows[0].Cells[column];
            }
        }


        /// <summary>
        /// The grid allows no new-row line, so Rows.Count - 1 is the last data row.
        /// </summary>
        private void DoEnd()
        {
            fennotro8DataGridView1.Focus();
            if (fennotro8DataGridView1.Rows.Count > 0)
            {
                fennotro8DataGridView1.CurrentCell = fennotro8DataGridView1.Rows[fennotro8DataGridView1.Rows.Count - 1].Cells[column];
            }
        }


        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container, including the bubble-bar tab created with it, before
        /// the base form disposes.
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
        /// Builds the control tree inside SuspendLayout and ResumeLayout. tableLayoutPanel1 fills
        /// its cells in the order controls are added: the header strip, the grid and the totals
        /// strip each span all 5 columns, and the four count labels and lblSearch fill the last
        /// row. The group panel is added before the bubble bar, so the bar takes the top strip and
        /// the panel fills the rest. Button names drop "&amp;" and spaces, for example "Print
        /// &amp;Preview" becomes "mbtnPrintPreview".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labTedadKol = new UserControls.UCLabel();
            this.fennotro8Label3 = new UserControls.UCLabel();
            this.labTedadSele = new UserControls.UCLabel();
            this.fennotro8Label1 = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8DataGridView1 = new Fennotro8DataGridView();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.labCode_kf = new UserControls.UCLabel();
            this.fennotro8Label6 = new UserControls.UCLabel();
            this.labKh_for = new UserControls.UCLabel();
            this.fennotro8Label8 = new UserControls.UCLabel();
            this.tableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.labMablagKolTakh = new UserControls.UCLabel();
            this.labMablagKol = new UserControls.UCLabel();
            this.labPercentTakh = new UserControls.UCLabel();
            this.fennotro8Label12 = new UserControls.UCLabel();
            this.fennotro8Label14 = new UserControls.UCLabel();
            this.fennotro8Label13 = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.fennotro8Label6);
            this.tableLayoutPanel2.Controls.Add(this.labCode_kf);
            this.tableLayoutPanel2.Controls.Add(this.fennotro8Label8);
            this.tableLayoutPanel2.Controls.Add(this.labKh_for);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 4;
            this.labCode_kf.Name = "labCode_kf";
            this.fennotro8Label6.Name = "fennotro8Label6";
            this.labKh_for.Name = "labKh_for";
            this.fennotro8Label8.Name = "fennotro8Label8";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.fennotro8Label12);
            this.tableLayoutPanel3.Controls.Add(this.labMablagKol);
            this.tableLayoutPanel3.Controls.Add(this.fennotro8Label13);
            this.tableLayoutPanel3.Controls.Add(this.labMablagKolTakh);
            this.tableLayoutPanel3.Controls.Add(this.fennotro8Label14);
            this.tableLayoutPanel3.Controls.Add(this.labPercentTakh);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 6;
            this.labMablagKolTakh.Name = "labMablagKolTakh";
            this.labMablagKol.Name = "labMablagKol";
            this.labPercentTakh.Name = "labPercentTakh";
            this.fennotro8Label12.Name = "fennotro8Label12";
            this.fennotro8Label14.Name = "fennotro8Label14";
            this.fennotro8Label13.Name = "fennotro8Label13";
            this.fennotro8Label12.Text = "جمع مبلغ :";
            this.fennotro8Label13.Text = "جمع تخفیف :";
            this.fennotro8Label14.Text = "درصد تخفیف :";
            // 
            // fennotro8DataGridView1
            // 
            this.fennotro8DataGridView1.Name = "fennotro8DataGridView1";
            this.fennotro8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fennotro8DataGridView1.DataSourceChanged += new System.EventHandler(this.fennotro8DataGridView1_DataSourceChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            this.tableLayoutPanel1.Controls.Add(this.fennotro8DataGridView1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel1.Controls.Add(this.fennotro8Label1);
            this.tableLayoutPanel1.Controls.Add(this.labTedadKol);
            this.tableLayoutPanel1.Controls.Add(this.fennotro8Label3);
            this.tableLayoutPanel1.Controls.Add(this.labTedadSele);
            this.tableLayoutPanel1.Controls.Add(this.lblSearch);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // the account's strip on top, the grid filling the window, the totals and counts in strips at the foot
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.fennotro8DataGridView1, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 5);
            this.labTedadKol.Name = "labTedadKol";
            this.fennotro8Label3.Name = "fennotro8Label3";
            this.labTedadSele.Name = "labTedadSele";
            this.fennotro8Label1.Name = "fennotro8Label1";
            this.fennotro8Label1.Text = "تعداد کل :";
            this.fennotro8Label3.Text = "تعداد انتخاب شده :";
            this.lblSearch.Name = "lblSearch";
            // 
            // fennotro8BubbleBar1
            // 
            // the buttons by the captions the click handler matches: moves, the three choices (a row, all, the others), print, exit
            foreach (var text in new[] { "&Home", "&End", "&Select", "&All", "&Reverse", "&Print", "Print &Preview", "&Exit" })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Text = text, Name = "mbtn" + text.Replace("&", "").Replace(" ", "") });
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick;
            // 
            // newFennotro8GroupPanel1
            // 
            this.newFennotro8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            // 
            // browseReportTakh14
            // 
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "browseReportTakh14";
            this.Load += new System.EventHandler(this.browseReportTakh14_Load);
            this.Shown += new System.EventHandler(this.browseReportTakh14_Shown);
            this.ResizeEnd += new System.EventHandler(this.browseReportTakh14_ResizeEnd);
            this.ResumeLayout(false);
        }
    }
}
