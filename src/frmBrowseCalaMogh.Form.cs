/*
 * Shows a caller-supplied DataTable of stock rows in a grid with fixed header captions, and routes
 * the bubble bar buttons to a filter dialog, printing and closing. The table is normally handed in
 * through DTCalaMogh after construction, so SetGrid runs twice: once from the constructor, usually
 * against a null table, and again from the Load handler, when the table is bound and the headers
 * are set. Printing renames the bound table, fills the shared ProgramData.m_printDoc settings,
 * then prints straight from the grid control.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Data;
using Utilities;
using DataBaseControlers;
using System.Text;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// Stock list browser bound to the table handed in through DTCalaMogh, with filter and print
    /// preview from the bubble bar.
    /// </summary>
    public class frmBrowseCalaMogh : Fennotro8Form
    {

        /// <summary>
        /// Backing store for DTCalaMogh, null until the caller sets it. SetGrid binds it and
        /// DoPrint renames it, so both depend on it being set first.
        /// </summary>
        DataTable m_dtCalaMogh;
        DataView dv = null;
        string TaTarikh;

        /// <summary>
        /// Range, group and warehouse values handed to the constructor; they are copied only after
        /// the constructor's SetGrid call has run.
        /// </summary>
        decimal AzCodeKala;
        decimal TaCodeKala;
        decimal CodeGorouhKala;
        string NameGorouhKala;
        int CodeAnbar;
        string NameAnbar;
        /// <summary>
        /// Read by SetGrid to pick the CodeKala header branch, which only sees the constructor's
        /// value on the Load-time call.
        /// </summary>
        EnSetPriceInListKala ESetPriceInListKala;
        EnOperation EOperation;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        public UserControls.UCLabel lblSearch;
        private UserControls.NewUCGroupPanel fennotro8GroupPanel1;
        private Fennotro8DataGridView grdCalaMogh;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        /// <summary>
        /// The setter only stores the table and does not rebind the grid. It must be set before the
        /// form loads, because the Load handler's SetGrid is where the binding happens.
        /// </summary>
        public DataTable DTCalaMogh
        {
            get
            {
                return m_dtCalaMogh;
            }
            set
            {
                m_dtCalaMogh = value;
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "This is to use for future")]
        public frmBrowseCalaMogh(user pCurrentUsers, Utilities.EnSetrr pESetrr, string pTaTarikh, decimal pAzCodeKala, decimal pTaCodeKala, decimal pCodeGorouhKala, string pNameGorouhKala, int pCodeAnbar, string pNameAnbar, Utilities.EnSetPriceInListKala pESetPriceInListKala,Utilities.EnOperation pEOperation)
        {
            // SetGrid runs before the fields below are assigned and before any caller can set
            // DTCalaMogh. It therefore sees ESetPriceInListKala at its default value and binds
            // whatever m_dtCalaMogh holds at that point.
            InitializeComponent();
            DefineKey();
            SetGrid();
            
            TaTarikh = pTaTarikh;
            AzCodeKala = pAzCodeKala;
            TaCodeKala = pTaCodeKala;
            CodeGorouhKala = pCodeGorouhKala;
            NameGorouhKala = pNameGorouhKala;
            CodeAnbar = pCodeAnbar;
            NameAnbar = pNameAnbar;
            ESetPriceInListKala = pESetPriceInListKala;
            EOperation = pEOperation;
        }

        private void DefineKey()
        {
            // With KeyPreview on, the form receives key events before the focused child control
            // does.
            this.KeyPreview = true;
        }

        private void DoPrint(bool Preview)
        {
            // DTCalaMogh must be set before printing. This rename is outside the try block, so a
            // null table throws to the caller instead of reaching the error handling.
            m_dtCalaMogh.TableName = "HesabFaktor";
            // Print Preview on the bubble bar passes true and Print passes false.
            if (Preview == true)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }



        private void DoPrintWithPreview()
        {
            // Page size 800 by 1100 and the margins are fixed here. The column layout is read from
            // the stored print structure PrintStructWinCalaMogh.
            try
            {
                //متن چاپ
                ProgramData.m_printDoc.m_setting.PrintSize = new System.Drawing.Size(800, 1100);
                // m_printDoc lives on ProgramData, so each setting assigned here replaces whatever
                // an earlier print left on it.
                ProgramData.m_printDoc.m_setting.FreeSpace = new RectangleMargins(10, 30, 10, 30);
                // Fetched again on each preview, so a change to the stored structure shows on the
                // next preview without reopening the form.
                ProgramData.m_printDoc.m_setting.m_printStructure = DataBaseControlers.ProgramData.access.FillPrintStructure("PrintStructWinCalaMogh");
                ProgramData.m_printDoc.m_setting.PrintName = "پیش نمایش متن چاپ";
                // InitTop receives the grid in a one-element array together with the grid's own
                // Title and FooterText.
                ProgramData.m_printDoc.InitTop(new System.Windows.Forms.DataGridView[] { grdCalaMogh }, grdCalaMogh.Title, null, "", "", grdCalaMogh.FooterText);
                ProgramData.m_printDoc.Print(grdCalaMogh);
            }
            catch
            {

                // Every exception from the block above ends here and is not rethrown, so a failed
                // preview returns normally to the button handler.
                StringBuilder sb = new StringBuilder();
                sb.Append("در ایجاد فایل فونت چاپ خطا رخ داده است"); sb.Append("\n");
                sb.Append("خطاهای ممکن"); sb.Append("\n");
                sb.Append("1- چاپگر بر روی سیستم نصب نباشد"); sb.Append("\n");
                sb.Append("2- دایرکتوری En8FileIO وجود نداشته باشد"); sb.Append("\n");

            }
        
        }

        private void DoPrintWithOutPreview()
        {
        }

        private void SetGrid()
        {


            grdCalaMogh.Width = (this.Width - 15);
            // The header code below finds columns by the bound table's column names, so it relies
            // on the columns created by this binding. On the constructor call the source is
            // usually still null.
            grdCalaMogh.DataSource = m_dtCalaMogh;
            // With no bound columns, for example from a null table, there is nothing to title, so
            // the header setup is skipped.
            if (grdCalaMogh.Columns.Count == 0)
                return;

            if (ESetPriceInListKala == EnSetPriceInListKala.dobare)
            {
                grdCalaMogh.Columns["CodeKala"].HeaderText = "کد*25/کلا";
                grdCalaMogh.Columns["CodeKala"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            else
            {
                grdCalaMogh.Columns["CodeKala"].HeaderText = "کد*25/کلا";
                grdCalaMogh.Columns["CodeKala"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Each column name below must exist in the bound table. An unknown name makes the
            // indexer return null, the assignment throws, and the later headers stay unset.
            grdCalaMogh.Columns["Amanat"].HeaderText = "میزان امانت";
            grdCalaMogh.Columns["Amanat"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdCalaMogh.Columns["Mablagh"].HeaderText = "مبلغ";
            grdCalaMogh.Columns["Mablagh"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdCalaMogh.Columns["Meghdar"].HeaderText = "مقدار";
            grdCalaMogh.Columns["Meghdar"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdCalaMogh.Columns["Mojoodi"].HeaderText = "میزان";
            grdCalaMogh.Columns["Mojoodi"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdCalaMogh.Columns["Moshtari"].HeaderText = "نام*25/مشتری";
            grdCalaMogh.Columns["Moshtari"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdCalaMogh.Columns["NameKala"].HeaderText = "نام*25/کالا";
            grdCalaMogh.Columns["NameKala"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdCalaMogh.Columns["NameModelVahedMoadel"].HeaderText = "مدل/مدل*25/واحد*25/مورد*25/معادل";
            grdCalaMogh.Columns["NameModelVahedMoadel"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdCalaMogh.Columns["TedadA"].HeaderText = "تعداد*25/اقلام";
            grdCalaMogh.Columns["TedadA"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdCalaMogh.Columns["Tedad_Toolid"].HeaderText = "طول*25/تولید";
            grdCalaMogh.Columns["Tedad_Toolid"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }

        /// <summary>
        /// Close ends the form whether it was shown modally or not.
        /// </summary>
        private void DoExit()
        {
            this.Close();
        }

        private void DoEnd()
        {

        }

        private void DoHome()
        {

        }



        private void DoSort()
        {

        }

        private void DoSearch()
        {
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            // DGVSearch is handed the grid and the search label on the top panel.
            pProgramFunctions.DGVSearch(grdCalaMogh, lblSearch);
        }

        /// <summary>The table the caller handed in after construction is bound now.</summary>
        private void frmBrowseCalaMogh_Load(object sender, EventArgs e)
        {
            SetGrid();
        }

        private void DoEnter()
        {

        }


        private void CloseForm()
        {
            // Setting DialogResult on a form shown modally also closes it.
            this.DialogResult = DialogResult.OK;
        }
        private void frmBrowseCalaMogh_Shown(object sender, EventArgs e)
        {
            // Maximizing waits until the form is shown, so the Load-time SetGrid computes the grid
            // width from the unmaximized form size. The Fill dock then resizes the grid along with
            // the form.
            this.WindowState = FormWindowState.Maximized;
        }

        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Actions are chosen by button caption, & mnemonic included, so renaming a button
            // caption drops its action.
            switch (e.Button.Text)
            {
                case "&Filter":
                    // The filter dialog is given this grid instance itself, not a copy of its
                    // data.
                    new FrmOptionBrowser(ProgramData.m_currentUser, ProgramData.m_ESetrr, this.grdCalaMogh).ShowDialog();
                    break;
                case "&Home":
                    DoHome();
                    break;
                case "&End":
                    DoEnd();
                    break;
                case "&Exit":
                    DoExit();
                    break;
                case "&Setting":

                    break;
                case "&Print":
                    DoPrint(false);
                    break;
                case "Print &Preview":
                    DoPrint(true);
                    break;
            }
        }

        /// <summary>
        /// bubbleBarTab1 was created with the components container, so disposing components here
        /// disposes it. The child controls are disposed through base.Dispose.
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
        /// Fill controls are added before their docked siblings: the grid before panel1, and the
        /// group panel before the bubble bar. WinForms docks the last-added control first, so
        /// panel1 takes its 24-pixel top strip and the bubble bar its bottom strip before the Fill
        /// controls take what remains. Swapping the Add order would let the Fill controls cover
        /// them. The Load, Shown and ButtonClick handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.grdCalaMogh = new Fennotro8DataGridView();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 24;
            this.lblSearch.Name = "lblSearch";
            // 
            // grdCalaMogh
            // 
            this.grdCalaMogh.Name = "grdCalaMogh";
            this.grdCalaMogh.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // fennotro8GroupPanel1
            // 
            this.fennotro8GroupPanel1.Controls.Add(this.grdCalaMogh);
            this.fennotro8GroupPanel1.Controls.Add(this.panel1);
            this.fennotro8GroupPanel1.Name = "fennotro8GroupPanel1";
            this.fennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // fennotro8BubbleBar1
            // 
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick;
            // 
            // frmBrowseCalaMogh
            // 
            this.Controls.Add(this.fennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "frmBrowseCalaMogh";
            this.Text = "موجودی کالا گروهی";
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.frmBrowseCalaMogh_Load);
            this.Shown += new System.EventHandler(this.frmBrowseCalaMogh_Shown);
            this.ResumeLayout(false);
        }

    }

}
