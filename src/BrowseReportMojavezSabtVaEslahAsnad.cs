/*
 * Shows a read-only grid report of records from the view data class, filtered by the year range,
 * date range and list of values passed to the constructor, and prints it. On load, fetch probes
 * for a single matching record, then loads the full list into the grid. Each change of the grid's
 * data source reruns SetGrid, which takes the column captions, visibility and widths from the
 * field metadata of the first row. vMSVEAsnad and ListVMSVEAsnad hold the last fetch, and DoPrint
 * reads them. DoPrint builds a report dataset from the list and opens a print preview dialog. The
 * preview uses a report file if one exists, and a generic landscape layout if not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Utilities;
using System.Data;
using DevComponents.DotNetBar;
using UserControls;
using DataBaseControlers;
using System.IO;

namespace Elsanex
{
    public partial class BrowseReportMojavezSabtVaEslahAsnad : Amin8Form
    {
        /// <summary>
        /// Single record returned by the existence probe in fetch; it stays null when nothing
        /// matched, and Load then leaves the search label alone.
        /// </summary>
        DataBaseControlers.viewMojavezSabtVaEslahAsnad vMSVEAsnad;

        /// <summary>
        /// Full result list shown in the grid; DoPrint reads it to build the report dataset and the
        /// report parameters.
        /// </summary>
        List<DataBaseControlers.viewMojavezSabtVaEslahAsnad> ListVMSVEAsnad;

        /// <summary>
        /// Lower and upper year bounds, stored by the constructor and passed unchanged to both
        /// queries in fetch.
        /// </summary>
        decimal AzSan_no;

        decimal TaSan_no;

        /// <summary>
        /// Date bounds, kept as strings and passed unchanged to the queries.
        /// </summary>
        string AzTarikh = "";

        string TaTarikh = "";

        /// <summary>
        /// List of filter values passed to both queries; the constructor replaces this empty
        /// default with the caller's list.
        /// </summary>
        List<decimal> ListEnUserTypeSabt = new List<decimal>();

        public BrowseReportMojavezSabtVaEslahAsnad(Utilities.EnSetrr pESetrr
                                                    , DataBaseControlers.user pCurrentUsers
                                                    , decimal PAzSan_no
                                                    , decimal PTaSan_no
                                                    , string PAzTarikh
                                                    , string PTaTarikh
                                                    , List<decimal> PListEnUserTypeSabt)
        {
            // The filter values are stored before InitializeComponent so they are in place when
            // the Load event later calls fetch.
            this.ESetrr = pESetrr;
            this.currentusers = pCurrentUsers;

            this.AzSan_no = PAzSan_no;
            this.TaSan_no = PTaSan_no;
            this.AzTarikh = PAzTarikh;
            this.TaTarikh = PTaTarikh;
            this.ListEnUserTypeSabt = PListEnUserTypeSabt;

            this.keyPreview = true;

            InitializeComponent();

            // The first six items of the bubble bar are cast to BubbleBarItem; the bar needs at
            // least six items, or the index throws.
            this.BubbleBarButton0 = (BubbleBarItem)this.amin8BubbleBar1.Items[0];
            this.BubbleBarButton1 = (BubbleBarItem)this.amin8BubbleBar1.Items[1];
            this.BubbleBarButton2 = (BubbleBarItem)this.amin8BubbleBar1.Items[2];
            this.BubbleBarButton3 = (BubbleBarItem)this.amin8BubbleBar1.Items[3];
            this.BubbleBarButton4 = (BubbleBarItem)this.amin8BubbleBar1.Items[4];
            this.BubbleBarButton5 = (BubbleBarItem)this.amin8BubbleBar1.Items[5];
        }

        private void BrowseReportMojavezSabtVaEslahAsnad_Load(object sender, EventArgs e)
        {
            // The wait cursor covers both database queries in fetch; it is set back to the arrow
            // at the end of the handler.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // The handlers are attached before fetch, so a change of data source made by the first
            // fill reaches SetGrid and SetGridSize.
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.SizeChanged += new System.EventHandler(this.dataGridView1_SizeChanged);

            fetch();

            this.dataGridView1.ForeColor = Color.Blue;

            // Null means fetch found no match, showed its message and returned; the label then
            // keeps its designer text.
            if (vMSVEAsnad != null)
            {
                if (vMSVEAsnad.fields.Length > 0)
                {
                    // The label shows the title of field 0 of the probe record, and SetGrid starts
                    // its column captions at field 1.
                    this.lblSearch.Text = vMSVEAsnad.fields[0].title;
                    // Centred with integer division: a 415 x 868 panel and a 23 x 301 label give
                    // Top 196 and Left 283; docked at the foot, the label keeps its place.
                    this.lblSearch.Top = (pnlForm.Height - this.lblSearch.Height) / 2;
                    this.lblSearch.Left = (pnlForm.Width - this.lblSearch.Width) / 2;
                }
            }

            System.Windows.Forms.Cursor.Current = Cursors.Arrow;

        }


        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            SetGrid();
        }

        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // The grid is set as the active grid before the button is routed, so the shared button
            // handling in BaseProp acts on this grid.
            this.getActiveGrid = dataGridView1;

            BaseProp.DoButton(e);
        }

        /// <summary>
        /// Runs two queries with the same filters: randomWithBetween returns one record as an
        /// existence check, and find returns the full list.
        /// </summary>
        private void fetch()
        {
            vMSVEAsnad = viewMojavezSabtVaEslahAsnad.randomWithBetween(ConnectionSetting.Server
                                                                        , ConnectionSetting.User
                                                                        , ConnectionSetting.Password
                                                                        , ConnectionSetting.Database
                                                                        , this.currentusers.customerCode
                                                                        , basetitles.fishery
                                                                        , this.AzSan_no
                                                                        , this.TaSan_no
                                                                        , this.AzTarikh
                                                                        , this.TaTarikh
                                                                        , this.ListEnUserTypeSabt);

            // With no match the method stops here, so ListVMSVEAsnad keeps its previous value,
            // which is null on the first load, and DoPrint then returns early.
            if (vMSVEAsnad == null)
            {
                MessageBox.Show("موردی یافت نشد");
                return;
            }

            // The trailing false is passed as the last argument of find; its meaning is not
            // visible here.
            this.ListVMSVEAsnad = viewMojavezSabtVaEslahAsnad.find(ConnectionSetting.Server
                                                                     , ConnectionSetting.User
                                                                     , ConnectionSetting.Password
                                                                     , ConnectionSetting.Database
                                                                     , this.currentusers.customerCode
                                                                     , basetitles.fishery
                                                                     , this.AzSan_no
                                                                     , this.TaSan_no
                                                                     , this.AzTarikh
                                                                     , this.TaTarikh
                                                                     , this.ListEnUserTypeSabt
                                                                     , false);

            // Refill loads the list into the grid, and the handlers attached in Load react to a
            // change of data source.
            this.dataGridView1.Refill(this.ListVMSVEAsnad);
        }

        /// <summary>
        /// Labels the grid columns from the field metadata of the first row, so the data source
        /// must be a non-empty List&lt;viewMojavezSabtVaEslahAsnad&gt;.
        /// </summary>
        private void SetGrid()
        {
            this.SetGridSize();

            int i = 0;

            foreach (Janus.Windows.GridEX.GridEXColumn ColField in this.dataGridView1.RootTable.Columns)
            {
                // i is incremented before use, so grid column k reads fields[k + 1]: the first
                // column takes fields[1], and fields[0] is never used for a column.
                i += 1;

                ColField.Caption = (this.dataGridView1.DataSource as List<viewMojavezSabtVaEslahAsnad>)[0].fields[i].title;
                ColField.Visible = (this.dataGridView1.DataSource as List<viewMojavezSabtVaEslahAsnad>)[0].fields[i].grd.m_Visible;
                ColField.Width = (this.dataGridView1.DataSource as List<viewMojavezSabtVaEslahAsnad>)[0].fields[i].grd.m_Width;

                // For a DoubleBinding field the subtitle and the gsub settings replace the
                // caption, visibility and width set just above.
                if ((this.dataGridView1.DataSource as List<viewMojavezSabtVaEslahAsnad>)[0].fields[i].can.type == CanFieldType.DoubleBinding)
                {
                    ColField.Caption = (this.dataGridView1.DataSource as List<viewMojavezSabtVaEslahAsnad>)[0].fields[i].subtitle;
                    ColField.Visible = (this.dataGridView1.DataSource as List<viewMojavezSabtVaEslahAsnad>)[0].fields[i].gsub.m_Visible;
                    ColField.Width = (this.dataGridView1.DataSource as List<viewMojavezSabtVaEslahAsnad>)[0].fields[i].gsub.m_Width;
                }

            }
        }

        /// <summary>
        /// Sizes the grid to the panel. With pnlForm at (16, 61) and 868 x 415, Width becomes 868,
        /// Left (868 - 868) / 2 = 0, Height 415 - 50 = 365, and Top 476 - 365 - 15 = 96.
        /// </summary>
        private void SetGridSize()
        {
            this.dataGridView1.Width = pnlForm.Width;
            this.dataGridView1.Left = (pnlForm.Width - this.dataGridView1.Width) / 2;
            this.dataGridView1.Height = this.pnlForm.Height - 50;
            this.dataGridView1.Top = this.pnlForm.Bottom - this.dataGridView1.Height - 15;
        }

        private void DoEnd()
        {
            BaseProp.DoEnd();
        }

        private void DoExit()
        {
            BaseProp.DoExit();
        }

        private void DoHome()
        {
            BaseProp.DoHome();
        }

        private void DoSort()
        {
            BaseProp.DoSort();
        }

        private void DoSearch()
        {
            BaseProp.DoSearch();
        }

        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }

        private void DoPrintF2()
        {
            DoPrint(false);
        }

        /// <summary>
        /// Preview true opens the report as a preview and false opens it for printing; the two F2
        /// wrappers above pass each value.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            // These nine fixed field names are passed only to the generic layout used when no
            // report file exists.
            string[] Fildenames = { "Field1", "Field2", "Field3", "Field4", "Field5", "Field6", "Field7", "Field8", "Field9" };

            List<string> Fildes = new List<string>();

            List<customReportPrm> clrpPrm = new List<customReportPrm>();

            DataSet dsReport = null;

            // Collects the captions of the visible columns, in grid order.
            foreach (Janus.Windows.GridEX.GridEXColumn ColField in this.dataGridView1.RootTable.Columns)
            {
                if (ColField.Visible)
                {
                    Fildes.Add(ColField.Caption);
                }
            }

            this.Cursor = Cursors.WaitCursor;

            dsReport = null;

            // Returns when nothing has been fetched, or when the fetched list is empty.
            if ((this.ListVMSVEAsnad == null))
            {
                return;
            }

            if ((this.ListVMSVEAsnad.Count < 1))
            {
                return;
            }

            // Builds the report dataset from the whole fetched list, not from the grid's
            // selection.
            dsReport = viewMojavezSabtVaEslahAsnad.returnReportdataset(ConnectionSetting.Server
                            , ConnectionSetting.User
                            , ConnectionSetting.Password
                            , ConnectionSetting.Database
                            , this.currentusers.customerCode
                            , basetitles.fishery
                            , ListVMSVEAsnad);

            if ((dsReport.Tables.Count > 0))
            {

                if ((dsReport.Tables[0].Rows.Count > 0))
                {
                    // A report file at RPT\ReportMojavezSabtVaEslahAsnad.rpt under the startup
                    // folder selects the file-based preview; without it, the generic landscape
                    // layout is used.
                    if (System.IO.File.Exists(Application.StartupPath + @"\RPT\ReportMojavezSabtVaEslahAsnad.rpt"))
                    {
                        // Report parameters are added only when this customer setting matches; for
                        // any other setting the report file gets an empty parameter list.
                        if (ConnectionSetting.CustomerautomationSelect == "ixsalio")
                        {
                            try
                            {
                                // Parameters are taken from the first row only, and the order is
                                // not that of the field names: Parameter1 reads mojavez_2_0,
                                // Parameter2 reads mojavez_3_0, Parameter3 reads mojavez_1_0, and
                                // Parameters 4 to 8 read mojavez_4_0 to mojavez_8_0. The array is
                                // built completely before AddRange, so a throw while building it
                                // adds no parameters.
                                clrpPrm.AddRange(new customReportPrm[] {
                                                    new customReportPrm("Parameter1", ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_2_0].value)
                                                    , new customReportPrm("Parameter2", ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_3_0].value)
                                                    , new customReportPrm("Parameter3", ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_1_0].value)
                                                    , new customReportPrm("Parameter4", ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_4_0].value)
                                                    , new customReportPrm("Parameter5", ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_5_0].value)
                                                    , new customReportPrm("Parameter6", ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_6_0].value)
                                                    , new customReportPrm("Parameter7", ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_7_0].value)
                                                    , new customReportPrm("Parameter8", ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_8_0].value)
                                                    }
                                                    );
                            }
                            catch
                            {
                                // On failure, builds a diagnostic string such as
                                // "Parameter1=<value>, Parameter2=false, ", writing "false" for
                                // any null field, then logs it and shows it.
                                string Mystring = "";

                                Mystring = "Parameter1";

                                if (ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_2_0] == null)
                                {
                                    Mystring += "=" + "false" + ", ";
                                }
                                else
                                {
                                    Mystring += "=" + ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_2_0].value + ", ";
                                }

                                Mystring += "Parameter2";

                                if (ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_3_0] == null)
                                {
                                    Mystring += "=" + "false" + ", ";
                                }
                                else
                                {
                                    Mystring += "=" + ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_3_0].value + ", ";
                                }

                                Mystring += "Parameter3";

                                if (ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_1_0] == null)
                                {
                                    Mystring += "=" + "false" + ", ";
                                }
                                else
                                {
                                    Mystring += "=" + ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_1_0].value + ", ";
                                }

                                Mystring += "Parameter4";

                                if (ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_4_0] == null)
                                {
                                    Mystring += "=" + "false" + ", ";
                                }
                                else
                                {
                                    Mystring += "=" + ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_4_0].value + ", ";
                                }

                                Mystring += "Parameter5";

                                if (ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_5_0] == null)
                                {
                                    Mystring += "=" + "false" + ", ";
                                }
                                else
                                {
                                    Mystring += "=" + ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_5_0].value + ", ";
                                }

                                Mystring += "Parameter6";

                                if (ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_6_0] == null)
                                {
                                    Mystring += "=" + "false" + ", ";
                                }
                                else
                                {
                                    Mystring += "=" + ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_6_0].value + ", ";
                                }

                                Mystring += "Parameter7";

                                if (ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_7_0] == null)
                                {
                                    Mystring += "=" + "false" + ", ";
                                }
                                else
                                {
                                    Mystring += "=" + ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_7_0].value + ", ";
                                }

                                Mystring += "Parameter8";

                                if (ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_8_0] == null)
                                {
                                    Mystring += "=" + "false" + ", ";
                                }
                                else
                                {
                                    Mystring += "=" + ListVMSVEAsnad[0].fields[(int)viewMojavezSabtVaEslahAsnad.fieldsE.mojavez_8_0].value + ", ";
                                }

                                clsError.WriteLogFile(Mystring);
                                MessageBox.Show(Mystring);
                            }
                        }


                        // Runs whether or not building the parameters failed; after a failure
                        // clrpPrm is empty and the report opens without parameters.
                        BasePrintPreview printpreview = new BasePrintPreview("ReportMojavezSabtVaEslahAsnad", dsReport, Preview, this.ESetrr, "RPT", clrpPrm);
                        printpreview.ShowDialog();
                    }
                    else
                    {
                        // The generic preview receives the dataset, a Persian title, the
                        // orientation "Landscape" and the nine fixed field names.
                        BasePrintPreview printpreview = new BasePrintPreview(dsReport, "گزارش مجوز صدور و سند جدید", Preview, this.ESetrr, "Landscape", Fildenames, null, false);
                        printpreview.ShowDialog();
                    }
                }
                else
                {
                    // Both empty cases, no rows in the first table and no tables at all, show a
                    // message box with empty text.
                    MessageBox.Show("");
                }
            }
            else
            {
                MessageBox.Show("");
            }
        }

        private void Evaluate()
        {

            // Each of the six buttons is enabled by index through BaseProp, evaluated for the
            // header level of the active grid.
            this.BubbleBarButton0.Button.Enabled = BaseProp.BubbleBarButton(0, Enabled_HeaderDetails.Header, this.getActiveGrid);
            this.BubbleBarButton1.Button.Enabled = BaseProp.BubbleBarButton(1, Enabled_HeaderDetails.Header, this.getActiveGrid);
            this.BubbleBarButton2.Button.Enabled = BaseProp.BubbleBarButton(2, Enabled_HeaderDetails.Header, this.getActiveGrid);
            this.BubbleBarButton3.Button.Enabled = BaseProp.BubbleBarButton(3, Enabled_HeaderDetails.Header, this.getActiveGrid);
            this.BubbleBarButton4.Button.Enabled = BaseProp.BubbleBarButton(4, Enabled_HeaderDetails.Header, this.getActiveGrid);
            this.BubbleBarButton5.Button.Enabled = BaseProp.BubbleBarButton(5, Enabled_HeaderDetails.Header, this.getActiveGrid);
        }

        /// <summary>
        /// Binds keys to the bubble buttons. Slot 6 repeats slot 4, so F2 appears twice for
        /// BubbleBarButton4.
        /// </summary>
        private void DefineKey()
        {
            this.buttonKeyDefine[0].control = this.BubbleBarButton0;
            this.buttonKeyDefine[0].key = Keys.Home;

            this.buttonKeyDefine[1].control = this.BubbleBarButton1;
            this.buttonKeyDefine[1].key = Keys.End;

            this.buttonKeyDefine[2].control = this.BubbleBarButton2;
            this.buttonKeyDefine[2].key = Keys.F6;

            this.buttonKeyDefine[3].control = this.BubbleBarButton3;
            this.buttonKeyDefine[3].key = Keys.F7;

            this.buttonKeyDefine[4].control = this.BubbleBarButton4;
            this.buttonKeyDefine[4].key = Keys.F2;

            this.buttonKeyDefine[5].control = this.BubbleBarButton5;
            this.buttonKeyDefine[5].key = Keys.Escape;

            this.buttonKeyDefine[6].control = this.BubbleBarButton4;
            this.buttonKeyDefine[6].key = Keys.F2;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new Elsanex.Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.amin8BubbleBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlForm
            // 
            this.pnlForm.Location = new System.Drawing.Point(16, 61);
            this.pnlForm.RtlTranslation = true;
            this.pnlForm.Size = new System.Drawing.Size(868, 415);
            this.pnlForm.TabIndex = 3;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.BackgroundStyle.Class = "DotNetBarBackground";
            this.amin8GroupPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8GroupPanel1.ForeColor = System.Drawing.Color.Black;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(16, 1);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Size = new System.Drawing.Size(868, 59);
            // 
            // 
            // 
            this.amin8GroupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.amin8GroupPanel1.Style.BackColorGradientAngle = 90;
            this.amin8GroupPanel1.Style.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.amin8GroupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8GroupPanel1.Style.BorderBottomColor = System.Drawing.Color.RosyBrown;
            this.amin8GroupPanel1.Style.BorderBottomWidth = 1;
            this.amin8GroupPanel1.Style.BorderColor = System.Drawing.Color.RosyBrown;
            this.amin8GroupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8GroupPanel1.Style.BorderLeftColor = System.Drawing.Color.RosyBrown;
            this.amin8GroupPanel1.Style.BorderLeftWidth = 1;
            this.amin8GroupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8GroupPanel1.Style.BorderRightColor = System.Drawing.Color.Tomato;
            this.amin8GroupPanel1.Style.BorderRightWidth = 1;
            this.amin8GroupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8GroupPanel1.Style.BorderTopColor = System.Drawing.Color.RosyBrown;
            this.amin8GroupPanel1.Style.BorderTopWidth = 1;
            this.amin8GroupPanel1.Style.CornerDiameter = 4;
            this.amin8GroupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.amin8GroupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.amin8GroupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.amin8GroupPanel1.StyleMouseDown.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.amin8GroupPanel1.StyleMouseDown.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.amin8GroupPanel1.StyleMouseOver.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.amin8GroupPanel1.StyleMouseOver.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.amin8GroupPanel1.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowAddDelete = false;
            this.dataGridView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dataGridView1.AllowRowSelect = false;
            this.dataGridView1.AllowUpDown = false;
            this.dataGridView1.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.dataGridView1.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dataGridView1.ColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeaderFormatStyle.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.dataGridView1.ColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.dataGridView1.ColumnHeaderFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dataGridView1.ColumnHeaderFormatStyle.Reset();
            this.dataGridView1.ColumnHeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dataGridView1.Font = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dataGridView1.GroupByBoxVisible = false;
            this.dataGridView1.HeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView1.HeaderFormatStyle.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.dataGridView1.HeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.dataGridView1.HeaderFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dataGridView1.HeaderFormatStyle.Reset();
            this.dataGridView1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dataGridView1.Location = new System.Drawing.Point(16, 88);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView1.RightToLeftLayout = true;
            this.dataGridView1.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dataGridView1.SeclectedColumnIndex = 0;
            this.dataGridView1.SeclectedValues = null;
            this.dataGridView1.selectType = Elsanex.Amin8DataGridView.SelectType.MultiSelect;
            this.dataGridView1.Size = new System.Drawing.Size(868, 365);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.ThemedAreas = Janus.Windows.GridEX.ThemedArea.AllAreas;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoStyleMouseDown = UserControls.UCLabel.AatoStyleMouseDown.change_forecolor_enable;
            this.lblSearch.AutoStyleMouseOver = UserControls.UCLabel.AatoStyleMouseOver.change_forecolor_enable;
            this.lblSearch.Label_style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSearch.Size = new System.Drawing.Size(301, 23);
            this.lblSearch.Style = "TaskboardItem";
            this.lblSearch.styleItem = UserControls.UCLabel.StyleItem.metro;
            this.lblSearch.TabIndex = 11;
            this.lblSearch.Text = "ucLabel1";
            this.lblSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblSearch.TextColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.lblSearch.UclForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AntiAlias = true;
            this.amin8BubbleBar1.AutoHideBehavior = DevComponents.DotNetBar.eBubbleButtonAutoHideBehaviour.Tab;
            this.amin8BubbleBar1.BackgroundStyle.DrawBackground = false;
            this.amin8BubbleBar1.BarSurroundingStyle.DrawBackground = false;
            this.amin8BubbleBar1.CollapseCenterBackgroundFocus.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.CollapseCenterBackgroundMouseDown.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.CollapseCenterBackgroundMouseOver.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.CollapseItemBackgroundFocus.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.CollapseItemBackgroundMouseDown.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.CollapseItemBackgroundMouseOver.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.CollapseSurroundingFocus.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.CollapseSurroundingMouseDown.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.CollapseSurroundingMouseOver.Background = DevComponents.DotNetBar.eBubbleAssetState.StateOff;
            this.amin8BubbleBar1.DefaultImageSize = new System.Drawing.Size(32, 32);
            this.amin8BubbleBar1.Images = this.newImageList;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(16, 4);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(868, 55);
            this.amin8BubbleBar1.TabIndex = 12;
            this.bubbleBarTab1.Items.AddRange(new DevComponents.DotNetBar.BubbleBarItem[] {
            this.BubbleBarButton0,
            this.BubbleBarButton1,
            this.BubbleBarButton2,
            this.BubbleBarButton3,
            this.BubbleBarButton4,
            this.BubbleBarButton5});
            this.bubbleBarTab1.Text = "bubbleBarTab1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // BrowseReportMojavezSabtVaEslahAsnad
            // 
            this.ClientSize = new System.Drawing.Size(900, 553);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.lblSearch);
            this.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.KeyPreview = true;
            this.Name = "BrowseReportMojavezSabtVaEslahAsnad";
            this.RightToLeftLayout = true;
            this.Text = "گزارش مجوز صدور و مبطل";
            this.Load += new System.EventHandler(this.BrowseReportMojavezSabtVaEslahAsnad_Load);
            this.Controls.SetChildIndex(this.pnlForm, 0);
            this.Controls.SetChildIndex(this.lblSearch, 0);
            this.Controls.SetChildIndex(this.amin8GroupPanel1, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.amin8BubbleBar1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.amin8BubbleBar1.ResumeLayout(false);
            this.amin8BubbleBar1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region [-- Designer --]

        /// <summary>
        /// Released in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private NewUCGroupPanel amin8GroupPanel1;

        private UserControls.UCLabel lblSearch;

        private Amin8DataGridView dataGridView1;

        private Amin8BubbleBar amin8BubbleBar1;

        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        #endregion
    }
}
