/*
 * Shows a DataTable in a ReportViewer 28 rows at a time, with a bottom panel of previous and next
 * buttons and a page label. The constructor stores the full table, report settings and parameters,
 * then calls present() for page 1. present() copies the current page's rows into a fresh table and
 * reloads the local report. The button handlers go through NextPrevue, which moves currentPage
 * within 1..countPage and calls present() again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Drawing.Imaging;


namespace Elsanex
{
    public class frmReportMultPage : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource MinForoushKalaBindingSource;

        private Phase4.AmarChart AMINDataSet;
        private global::Elsanex.Phase4.AMINDataSetTableAdapters.MinForoushKalaTableAdapter MinForoushKalaTableAdapter;
        private UserControls.UCLabel labCurrentPage;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCButton btnPrevue;
        private UserControls.UCButton BtnNext;
        private ReportViewer reportViewer1;

        /// <summary>
        /// Every row of the report; each page is copied from here and it is never changed.
        /// </summary>
        System.Data.DataTable dtAllKala;
        private System.Data.DataTable dt;
        int curRow;
        int countPage;
        /// <summary>
        /// Starts at 1 and stays between 1 and countPage, because NextPrevue checks both bounds
        /// before it changes it.
        /// </summary>
        int currentPage;
        private double m_Counts = 0;
        public double Counts
        {
            get
            {
                return m_Counts;                
            }
            set
            {
                m_Counts = value;  

            }
        }


        private string nameDataSource;
        private string pathEmbeddedResource;
        ReportParameter[] param;
        bool hasPageNumber = false;        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's controls. CancelButton is btnPrevue, so pressing Escape goes back one
        /// page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labCurrentPage = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrevue = new UserControls.UCButton();
            this.BtnNext = new UserControls.UCButton();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.AMINDataSet = new Elsanex.Phase4.AmarChart();
            this.MinForoushKalaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.MinForoushKalaTableAdapter = new global::Elsanex.Phase4.AMINDataSetTableAdapters.MinForoushKalaTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.AMINDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinForoushKalaBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labCurrentPage
            // 
            this.labCurrentPage.BackColor = System.Drawing.Color.Transparent;
            this.labCurrentPage.Location = new System.Drawing.Point(9, 1);
            this.labCurrentPage.Name = "labCurrentPage";
            this.labCurrentPage.SetRightToLeft = Elsanex.Commons.RightToLeftForm.None;
            this.labCurrentPage.Size = new System.Drawing.Size(242, 24);
            this.labCurrentPage.Text = "صفحه 1 از 25";
            this.labCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Elsanex.Amin8Form.Amin8Log;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.labCurrentPage);
            this.panel1.Controls.Add(this.btnPrevue);
            this.panel1.Controls.Add(this.BtnNext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 573);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(831, 37);
            // 
            // btnPrevue
            // 
            this.btnPrevue.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevue.BackgroundImage = global::Elsanex.Amin8Form.buton_search;
            this.btnPrevue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrevue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevue.DefaultButtonFace = global::Elsanex.Amin8Form.Btn_Previcious;
            this.btnPrevue.Location = new System.Drawing.Point(11, 1);
            this.btnPrevue.MainButtonFace = global::Elsanex.Amin8Form.Btn_Previcious;
            this.btnPrevue.Name = "btnPrevue";
            this.btnPrevue.Size = new System.Drawing.Size(35, 35);
            this.btnPrevue.Text = "ucButton2";
            this.btnPrevue.XMLFace = global::Elsanex.Amin8Form.Btn_Previcious;
            this.btnPrevue.Click += new System.EventHandler(this.btnPrevue_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.BackColor = System.Drawing.Color.Transparent;
            this.BtnNext.BackgroundImage = global::Elsanex.Amin8Form.buton_search;
            this.BtnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNext.DefaultButtonFace = global::Elsanex.Amin8Form.Btn_Next;
            this.BtnNext.Location = new System.Drawing.Point(253, 1);
            this.BtnNext.MainButtonFace = global::Elsanex.Amin8Form.Btn_Next;
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(35, 35);
            this.BtnNext.Text = "ucButton1";
            this.BtnNext.XMLFace = global::Elsanex.Amin8Form.Btn_Next;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(831, 573);
            this.reportViewer1.TabIndex = 1;
            // 
            // AMINDataSet
            // 
            this.AMINDataSet.DataSetName = "AMINDataSet";
            this.AMINDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MinForoushKalaBindingSource
            // 
            this.MinForoushKalaBindingSource.DataMember = "MinForoushKala";
            this.MinForoushKalaBindingSource.DataSource = this.AMINDataSet;
            // 
            // MinForoushKalaTableAdapter
            // 
            this.MinForoushKalaTableAdapter.ClearBeforeFill = true;
            // 
            // frmReportMultPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnPrevue;
            this.ClientSize = new System.Drawing.Size(831, 610);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmReportMultPage";
            this.Text = "نمایش گزارش مشخصات دستگاه";
            this.Load += new System.EventHandler(this.frmReportMultPage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReportMultPage_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.AMINDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinForoushKalaBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }




        /// <summary>
        /// present() runs here after InitializeComponent, so the viewer and panel already exist.
        /// panel1 is shown only when phasPageNumber is true, and without it NextPrevue does
        /// nothing.
        /// </summary>
        public frmReportMultPage(EnSetrr pESetrr, user pCurrentUsers, string pTitle, string pnameDataSource,
            string ppathEmbeddedResource, System.Data.DataTable dtAllKala, ReportParameter[] param, bool phasPageNumber)
            : base(pESetrr, pCurrentUsers, pTitle)
        {
            this.param = param;
            hasPageNumber = phasPageNumber;

            this.dtAllKala = dtAllKala;
            currentPage = 1;
            nameDataSource = pnameDataSource;
            pathEmbeddedResource = ppathEmbeddedResource;


            this.InitializeComponent();
            AutoScroll = true;
            panel1.Visible = hasPageNumber;
            labCurrentPage.CombineResourceKey = "multipage40 صفحه@@ از@@ page40 Page@@ Of";
            present();


        }

        private void present()
        {
            // Clone copies only the schema, so dt starts empty for each page.
            dt = dtAllKala.Clone();
            reportViewer1.LocalReport.EnableHyperlinks = true;
            reportViewer1.LocalReport.DataSources.Clear();

            // countPage is computed only on page 1. This always runs first, because the
            // constructor sets currentPage to 1 before calling present().
            if (currentPage == 1)
            {
                for (int k = 0; k < 28; k++)
                {
                    if (dtAllKala.Rows.Count > k)
                        dt.Rows.Add(dtAllKala.Rows[k].ItemArray);
                }
                curRow = 28;
                // This is the ceiling of rows divided by 28, with a minimum of 1. For example, 60
                // rows give (60+27)/28 = 3 pages, and 0 rows give 1 empty page.
                countPage = Math.Max(1, (dtAllKala.Rows.Count + 27) / 28);
            }
            else
            {
                // For page 3 this is 56, so rows 56 to 83 are wanted. The Count check drops the
                // ones that don't exist, and 60 rows yield 4.
                curRow = (currentPage - 1) * 28;
                for (int k = curRow; k < curRow + 28; k++)
                {
                    if (dtAllKala.Rows.Count > k)
                        dt.Rows.Add(dtAllKala.Rows[k].ItemArray);
                }
            }


            // The name must match the dataset name inside the report definition, or the report
            // finds no data.
            ReportDataSource rds = new ReportDataSource(nameDataSource.ToString(), dt);

            this.reportViewer1.LocalReport.DataSources.Add(rds);
            string driectory = Environment.CurrentDirectory + @"\TempReport";
            if (!System.IO.Directory.Exists(driectory))
            {
                System.IO.Directory.CreateDirectory(driectory);
            }
            // The file name comes from decrypting the embedded resource path, and it is read from
            // the TempReport folder under the working directory.
            reportViewer1.LocalReport.ReportPath = driectory + @"\"
               + Utilities.Crypto.fnDeCrypt_New(Utilities.Crypto.GetEmbadedReportPath(pathEmbeddedResource));

            if (param != null)
                reportViewer1.LocalReport.SetParameters(param);

            // Parameters and data sources are set before this refresh, so the page renders with
            // both.
            this.reportViewer1.RefreshReport();
            if (hasPageNumber)
                SetPageNumber();




        }

        private void NextPrevue(bool IsNext)
        {
            if (hasPageNumber)
            {
                if (IsNext)
                {
                    if (currentPage < countPage)
                    {
                        currentPage = currentPage + 1;
                        present();

                    }
                }
                else
                {
                    if (currentPage > 1)
                    {
                        currentPage = currentPage - 1;
                        present();
                    }
                }

            }
        }

        private void SetPageNumber()
        {
            labCurrentPage.CurrentValue = currentPage.ToString();
            btnPrevue.Enabled = !(currentPage == 1);
            // With a single page both buttons are disabled, because currentPage is both 1 and
            // countPage.
            BtnNext.Enabled = !(currentPage == countPage);
        }



        /// <summary>
        /// Goes down the control tree depth first and attaches ctrl_MouseDown to every child at
        /// every depth, but not to the root control passed in.
        /// </summary>
        private void change(Control ctrl)//‌ این تابع وظیفه  دارد که عملکرد ماوس را تغییر دهد
        {
            if (ctrl.Controls.Count > 0)
            {
                foreach (Control control in ctrl.Controls)
                {
                    control.MouseDown += new MouseEventHandler(ctrl_MouseDown);
                    change(control);
                }
            }
        }

        private void frmReportMultPage_Load(object sender, EventArgs e)
        {
        }

        private void frmReportMultPage_KeyDown(object sender, KeyEventArgs e)
        {
         
            // Runs on every key press, since KeyPreview lets the form see keys before its child
            // controls.
            change(this);//‌این تابع وظیفه  دارد که عملکرد ماوس را تغییر دهد

        }


        private void btnPresent_Click(object sender, EventArgs e)
        {
            present();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            NextPrevue(true);
        }

        private void btnPrevue_Click(object sender, EventArgs e)
        {
            NextPrevue(false);
        }

        // The mouse handler change() hooks to every control; the first commit doesn't hold what it does.
        private void ctrl_MouseDown(object sender, MouseEventArgs e)
        {
        }

    }
}
