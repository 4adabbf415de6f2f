// Copies of Browse_ListChek_chandRoozAyandeh members that Browse_ListChek_chandRoozAyandeh.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class Browse_ListChek_chandRoozAyandeh
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel label2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labJamP;
        private UserControls.UCLabel labDateP;
        private UserControls.UCLabel laJamP;
        private UserControls.UCLabel laTedadP;
        private UserControls.UCLabel labRoozP;
        private UserControls.UCLabel labTedadP;
        private UserControls.UCLabel laRoozP;
        private Amin8DataGridView dataGridView_P;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel labJamD;
        private UserControls.UCLabel labDateD;
        private UserControls.UCLabel laJamD;
        private UserControls.UCLabel laTedadD;
        private UserControls.UCLabel labRoozD;
        private UserControls.UCLabel labTedadD;
        private UserControls.UCLabel laRoozD;
        private Amin8DataGridView dataGridView_D;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton MBtnPrintF3;
        private DevComponents.DotNetBar.BubbleButton mBtnPrintPreviewF3;
        private int type;
        private bool showLevel1 = false; public bool ShowLevel1 { get { return true; } }
        internal string OnvanLevel1 = "";
        private bool showLevel2 = false; public bool ShowLevel2 { get { return true; } }
        internal string OnvanLevel2 = "";
        private bool showLevel3 = false; public bool ShowLevel3 { get { return true; } }
        internal string OnvanLevel3 = "";
        DataTable dtListChek_P;
        DataTable dtListChek_D;
        string AzTarikh;
        string TaTarikh_P;
        string TaTarikh_D;
        clsPublicFunction.Common objCommon = new clsPublicFunction.Common();
        bool DoSetGrid_P;
        bool DoSetGrid_D;
        /// <summary>
        /// Both tables must be non-null and must carry every column that Calculate_p and
        /// Calculate_D read by name. A missing column throws during Load, and the Load handler
        /// reports it.
        /// </summary>
        public Browse_ListChek_chandRoozAyandeh(EnSetrr pESetrr, user pCurrentUsers,
            DataTable dtListChek_D, DataTable dtListChek_P, int type,
            string AzTarikh, string TaTarikh_P, string TaTarikh_D)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            // Must come after InitializeComponent, because that is where this.Text gets the form
            // title used as the first level.
            OnvanLevel1 = this.Text; lblLevel1.Text = OnvanLevel1;
            OnvanLevel2 = ""; lblLevel2.Text = OnvanLevel2; lblLevel2.TextList = null;
            OnvanLevel3 = "مشاهده"; lblLevel3.Text = OnvanLevel3;

            this.dtListChek_D = dtListChek_D;
            this.dtListChek_P = dtListChek_P;
            // The print tab is shown and usable only for users with edit access.
            this.bubbleBarTab1.Visible = bubbleBarTab1.Enabled = (this.access.edit);
            this.type = type;
            this.AzTarikh = AzTarikh;
            this.TaTarikh_P = TaTarikh_P;
            this.TaTarikh_D = TaTarikh_D;
            toolStripRecordCount1.TableAdapter = null;
        }
        private void Browse_ListChek_chandRoozAyandeh_Load(object sender, EventArgs e)
        {
            try
            {
                DoSetPoint();
                dataGridView_D.DoStandardSetting();
                dataGridView_P.DoStandardSetting();
                // These are reset before fetch so SetGrid_P and SetGrid_D add their columns. Both
                // set the flags back to true, so a later fetch does not add a second set of
                // columns.
                DoSetGrid_P = false;
                DoSetGrid_D = false;

                DefineKey();

                fetch(true);
                // Focus starts on the lower grid.
                this.ActiveControl = dataGridView_D;
            }
            catch (Exception ex) { GlobalMetod.ExceptionMessage(ex); }
        }
        private void Browse_ListChek_chandRoozAyandeh_Shown(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { GlobalMetod.ExceptionMessage(ex); }
        }
        /// <summary>
        /// Appends to the designer text of the footer labels, so it must run only once per form.
        /// Load is its only caller.
        /// </summary>
        private void DoSetPoint()
        {
            laRoozP.Text += "  " + AzTarikh + " تا " + TaTarikh_P;
            // The span always starts at midnight and ends at the current clock time. Opened at
            // 14:05, it reads "از 00:00 تا 14:05".
            laJamP.Text += "   " + "از " + "00:00" + " تا " + DateTime.Now.ToString("HH:mm");

            laRoozD.Text += "  " + AzTarikh + " تا " + TaTarikh_D;
            laJamD.Text += "   " + "از " + "00:00" + " تا " + DateTime.Now.ToString("HH:mm");

            labTedadP.AutoSize = true;
            labTedadD.AutoSize = true;

            // Runs after AutoSize is turned on, so labTedadD.Width matches its text. laTedadD is
            // then placed 20 pixels past that width.
            laTedadD.Location = new System.Drawing.Point(labTedadD.Width + 20, laTedadD.Location.Y);
        }
        private void DoNext(int dg = 0)
        {
        }
        /// <summary>
        /// Index 0 is Sunday and 6 is Saturday, the same order as System.DayOfWeek, so
        /// (int)date.DayOfWeek can be passed in directly. Any value outside 0 to 6 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string day_week(int n_day)
        {
            string[] arr_day = { "یکشنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" };
            return arr_day[n_day];
        }
        private void fetch(bool ISLoad)
        {
            fetch_P(ISLoad);
            fetch_D(ISLoad);
        }
        private void fetch_P(bool ISLoad)
        {
            SetGrid_P();
            Calculate_p();
        }
        /// <summary>
        /// The column order fixes the cell indices 0 to 8 that Calculate_p writes, and index 8
        /// holds the amount that gets summed. If the columns are reordered, those indices must
        /// change too.
        /// </summary>
        private void SetGrid_P()
        {
            if (DoSetGrid_P) return;
            DoSetGrid_P = true;

            dataGridView_P.Columns.Add (new DataGridViewTextBoxColumn { HeaderText = "ردیف",ReadOnly=true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "بانک", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "شعبه", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "کد", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "شماره چک", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ واریز", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "از حساب", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "مبلغ", ReadOnly = true });
            dataGridView_P.DoStandardSetting();
            dataGridView_P.Fill();
            DoSetGrid_P = true;
        }
        private void fetch_D(bool ISLoad)
        {
            SetGrid_D();
            Calculate_D();
        }
        /// <summary>
        /// Must keep the same nine columns in the same order as SetGrid_P, because Calculate_D
        /// writes by the same indices.
        /// </summary>
        private void SetGrid_D()
        {
            if (DoSetGrid_D) return;
            DoSetGrid_D = true;

            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "ردیف", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "بانک", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "شعبه", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "کد", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "شماره چک", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ واریز", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "از حساب", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "مبلغ", ReadOnly = true });
            dataGridView_D.DoStandardSetting();
            dataGridView_D.Fill();
            DoSetGrid_D = true;
        }
        /// <summary>
        /// The cases match the buttons' Name values, not their field names. MBtnPrintF3 is named
        /// "btnPrintF3" and mBtnPrintPreviewF3 is named "bntPrintPreviewF3" in InitializeComponent,
        /// so renaming either side breaks the dispatch.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            try
            {
                switch (e.Item.Name)
                {
                    case "BtnExit":
                        DoExit();
                        break;
                    case "btnPrintF3":
                        DoPrintDarWithOutPreview();
                        break;
                    case "bntPrintPreviewF3":
                        DoPrintDarWithPreview();
                        break;
                }


            }
            catch (Exception ex) { GlobalMetod.ExceptionMessage(ex); }
        }
        /// <summary>
        /// Disposing closes the form without setting a DialogResult.
        /// </summary>
        private void DoExit()
        {
            this.Dispose();
        }
        private void DoEnter()
        {
        }
        private void DoEdit()
        {
        }
        /// <summary>
        /// The preview flag only chooses which of the two report links is used.
        /// </summary>
        private void DoPrintDar(bool Preview)
        {
            string ReportPath = Preview ? GlobalMetod.get_reportLink(r_typeEnum.report601arp) : GlobalMetod.get_reportLink(r_typeEnum.report601ar);
            try
            {
            }
            catch (System.Exception e) { GlobalMetod.ExceptionMessage(e); }
            this.Cursor = Cursors.Default;
        }
        private void DoPrintPar(bool Preview)
        {
            string ReportPath = Preview ? GlobalMetod.get_reportLink(r_typeEnum.report601parp) : GlobalMetod.get_reportLink(r_typeEnum.report601par);
            try
            {
            }
            catch (System.Exception e) { GlobalMetod.ExceptionMessage(e); }

            this.Cursor = Cursors.Default;
        }
        private void DefineKey()
        {
        }
    }
}
