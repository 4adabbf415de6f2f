/*
 * Shows a grid of per-item quantity and amount totals for a date range, with navigation, search,
 * sort, printing and a drill-down into one account's items. The constructor only stores the
 * filters. The Load handler registers the keys, calls fetch and then SetGrid, in that order,
 * because SetGrid reads MyObject.ShowData, which fetch fills through BrowseSumTedadGroupByKalaDAL.
 * The DataView dv over table "TbForoshSummaryByKala" is the shared state: the grid, the sort
 * dialog, Calcut and DoPrint all read it. Toolbar buttons and keys dispatch to the Do* methods,
 * and each of these reports its own exceptions to Utilities.WinException.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using System.Data.Linq;
using Utilities;

namespace Elsanex
{
    public partial class BrowseSumTedadGroupByKala : Amin8Form
    {
        /// <summary>
        /// View bound to the grid, created in SetGrid. A sort done through DoSort changes this
        /// view, so Calcut and DoPrint see the grid's current order and filter.
        /// </summary>
        private System.Data.DataView dv;
        private string AzTarikh;
        private string TaTarikh;
        private long codeHesab;
        private string onvan;
        private int CodeGorouhKala;
        private string NameGrohKala;
        private string CodeKala2;
        private string NameKala2;
        private string ForushOrKharid;
        private int codeAnbar;
        private string nameAnbar;
        private string TitleLevelAfloat;
        private string codeExp;
        private int SynehKar;
        private string nameSynehKar;
        private System.ComponentModel.IContainer components;
        private Amin8DataGridView dataGridView1;
        public UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        public UserControls.UCLabel labSumGatee;
        public UserControls.UCLabel label5;
        public UserControls.UCLabel labSumTedad;
        public UserControls.UCLabel label2;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.Panel panel1;

        #region "Constracture"
        /// <summary>
        /// Stores every filter as given and does no loading here, so a failing query surfaces in
        /// the Load handler. Only some filters reach the summary query. The item, account-title and
        /// level values are only carried on to the detail form opened from SetGridSize.
        /// </summary>
        public BrowseSumTedadGroupByKala(Utilities.EnSetrr pESetrr, user pCurrentUsers,string ForushOrKharid, string AzTarikh, string TaTarikh,long codeHesab,string onvan,int CodeGorouhKala
            ,string NameGrohKala,string CodeKala2,string NameKala2,int codeAnbar,string nameAnbar,string TitleLevelAfloat,string codeExp,
            int SynehKar,string nameSynehKar)
            : base(pESetrr, pCurrentUsers)
        {
            
            
            InitializeComponent();
            this.ForushOrKharid = ForushOrKharid;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.codeHesab = codeHesab;
            // The suffix becomes part of the title in txtSharh and is passed on to the detail
            // form, where it appears again as its onvan.
            this.onvan = onvan + "- خلاصه تعداد به تفکیک کالا";

            this.CodeGorouhKala = CodeGorouhKala;
            this.NameGrohKala = NameGrohKala;
            this.CodeKala2 = CodeKala2;
            this.NameKala2 = NameKala2;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.TitleLevelAfloat = TitleLevelAfloat;
            this.codeExp = codeExp;
            this.SynehKar = SynehKar;
            this.nameSynehKar = nameSynehKar;
            
        }
        #endregion

        #region "Event Handler"

        private void BrowseSumTedadGroupByKala_Load(object sender, EventArgs e)
        {
            // Any failure in the steps below ends the rest of the setup. For example, if fetch
            // leaves MyObject unusable, the print-date text and the layout settings after it are
            // not applied.
            try
            {
                ClassLibrary1.DebugMemory.DebugMemoryInfo.FireEventCurrentMethodName();
                eSetrr.GetIcon(this);
                dataGridView1.AutoGenerateColumns = false;
                



                // Keys are registered before the data is loaded, so navigation and print keys
                // exist even when the query returns nothing.
                DefineKey();
                HandlerMessageBox += EventMessageBox;
                HotKeyDic = Utilities.GlobalSubs.HotKeyDic;
                txtSharh.Text = onvan;
                // Must stay before SetGrid, which builds dv from the data that fetch stores in
                // MyObject.
                fetch();
                SetGrid();
                // The print header is the two dates joined by the fixed separator: AzTarikh "A"
                // and TaTarikh "B" give "A تا B".
                MyObject.txtPrintTarikh = AzTarikh + " تا " + TaTarikh;
                
                
                this.Text = "";
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                RightToLeftLayout = true;
                ucLevel.ControlAfloat = amin8BubbleBar1;
                ucLevel.Container = this;
                // The picture button is shown only when eSetrr.ShowImage is set. Its Tag is reset
                // to an empty string.
                MbtnShowPic.Visible = eSetrr.ShowImage;
                MbtnShowPic.Tag = "";
                
            }
            catch (Exception ex)
            {
               new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void BrowseSumTedadGroupByKala_Shown(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Dispatches on the button's Name, and unknown names fall through with no action. btnInp
        /// prints without a preview and btnShPrint with one. Unlike the P-key handlers, neither
        /// checks for an empty grid first.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            try
            {
                switch (e.Button.Name)
                {
                    case "btnExit":
                        DoExit();
                        break;
                    case "btnSearch":
                        DoSearch();
                        break;
                    case "btnInp":
                        DoPrint(false);
                        break;
                    case "btnShPrint":
                        DoPrint(true);
                        break;
                    
                    case "btnHome":
                        DoHome();
                        break;
                    case "btnEnd":
                        DoEnd();
                        break;
                    case "btnNext":
                        DoPageNext();
                        break;
                    case "btnPrior":
                        DoPagePrior();
                        break;
                    case "btnShowImage":
                        DoShowImage();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// The arrow, Home/End and Page keys are assigned through the indexer, which replaces any
        /// existing entry. The two P entries are added with Add, and an exception there is reported
        /// and ends the method.
        /// </summary>
        private void DefineKey()
        {
            try
            {
                PreviewKeysToDice[Keys.Right.ToString()] = this.DoNext;
                PreviewKeysToDice[Keys.Left.ToString()] = this.DoPrior;
                PreviewKeysToDice[Keys.Down.ToString()] = this.DoSetPoint;
                PreviewKeysToDice[Keys.Up.ToString()] = this.DoSetPoint;

                PreviewKeysToDice[Keys.Home.ToString()] = DoHome;
                PreviewKeysToDice[Keys.End.ToString()] = DoEnd;
                PreviewKeysToDice[Keys.PageUp.ToString()] = DoPagePrior;
                PreviewKeysToDice[Keys.PageDown.ToString()] = DoPageNext;

                PreviewKeysToDice[Keys.Escape.ToString()] = this.DoExit;
                PreviewKeysToDice[Keys.F9.ToString()] = this.DoSort;
                PreviewKeysToDice[Keys.F3.ToString()] = this.DoSearch;

                // The Ctrl+P key is the letter's name joined with Constants.KeyCtrl, so it is
                // stored separately from the plain P entry below.
                PreviewKeysToDice.Add(Keys.P.ToString() + Constants.KeyCtrl, DoPrintWithPreview);
                PreviewKeysToDice.Add(Keys.P.ToString(), DoPrintWithOutPreview);

            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
        }

        private void fetch()
        {
            try
            {
                // Only the trade type, dates, item group, store and the SynehKar value narrow the
                // query. A failure leaves MyObject as it was, and SetGrid then reports its own
                // error.
                MyObject = (new BrowseSumTedadGroupByKalaDAL(ForushOrKharid, AzTarikh, TaTarikh, CodeGorouhKala,codeAnbar,SynehKar)).fetch();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void SetGrid()
        {
            try
            {
                // Common grid settings are applied twice, with two different mode values.
                eSetrr.SetGridCommon(dataGridView1, 0);
                eSetrr.SetGridCommon(dataGridView1, 2);
                // The view has no row filter, is sorted by the Code column and shows only current
                // rows, so deleted rows are hidden.
                dv = new System.Data.DataView(MyObject.ShowData.Tables["TbForoshSummaryByKala"], "", "Code", System.Data.DataViewRowState.CurrentRows);

                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.DataSource = dv;


                // Columns are mapped by name. If a name is missing from the grid, the lookup
                // throws, the remaining mappings and the footer sums are skipped, and the error is
                // reported.
                dataGridView1.Columns["CodeHesab"].DataPropertyName = "CodeHesab";
                dataGridView1.Columns["NameHesab"].DataPropertyName = "NameHesab";
                dataGridView1.Columns["Address"].DataPropertyName = "Address";
                dataGridView1.Columns["Telephone"].DataPropertyName = "Telephone";
                dataGridView1.Columns["Fax"].DataPropertyName = "Fax";
                dataGridView1.Columns["Cellular"].DataPropertyName = "Cellular";
                dataGridView1.Columns["ShowByCode"].DataPropertyName = "ShowByCode";
                dataGridView1.Columns["Code"].DataPropertyName = "Code";
                dataGridView1.Columns["Name"].DataPropertyName = "Name";
                dataGridView1.Columns["SumOfTedadGroupByKala"].DataPropertyName = "SumOfTedadGroupByKala";
                dataGridView1.Columns["SumOfGhateeGroupByKala"].DataPropertyName = "SumOfGhateeGroupByKala";
                dataGridView1.Columns["SumOfTanzilGroupByKala"].DataPropertyName = "SumOfTanzilGroupByKala";
                dataGridView1.Columns["SumOfAsliGroupByKala"].DataPropertyName = "SumOfAsliGroupByKala";
                dataGridView1.Columns["NotShow"].DataPropertyName = "NotShow";

                // Footer totals are computed from the grid's rows after binding, so they match the
                // view's contents at this point.
                amin8TableLayoutPanel1.FindSumFromGridUran(dataGridView1);

            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void Calcut()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                // Copies only the rows the view exposes, so the sums follow the last search or
                // sort rather than the whole table. For example, visible SumOfTedadGroupByKala
                // values 3 and 4.5 show 7.5 after Comma formatting.
                dt = dv.ToTable();
                labSumGatee.Text = Utilities.GlobalSubs.Comma(dt.Compute("Sum(SumOfGhateeGroupByKala)", "").ToDecimal().ToString());
                labSumTedad.Text = Utilities.GlobalSubs.Comma(dt.Compute("Sum(SumOfTedadGroupByKala)", "").ToDecimal().ToString());
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the detail form for the account of the current row. It does not resize anything.
        /// Nothing happens when there is no current row or when ListBoItem has no entry for that
        /// CodeHesab.
        /// </summary>
        private void SetGridSize()
        {
            try
            {
                if (dataGrid.CurrentRow != null)
                {
                    // The CodeHesab cell is converted to Int32 and kept in id, which is also
                    // passed to the detail form.
                    id = dataGrid.CurrentRow.Cells["CodeHesab"].Value.ToInt32();

                    // The items of that account are selected from ListBoItem. The detail form
                    // opens only when at least one item remains.
                    var accountItems = MyObject.boItem.ListBoItem.Where(o => o.CodeHesab == id).ToList<Utilities.BoItemSub>();

                    if (accountItems.Count() > 0)
                    {
                        Point point = dataGrid.Location;
                        point.X = 0;
                        point.Y = 150;
                        // The detail form receives the stored filters plus the chosen account id,
                        // and it is shown modally.
                        BrowseSumGroupByKalaAndItsDetails f = new BrowseSumGroupByKalaAndItsDetails(eSetrr, currentUsers, ForushOrKharid, AzTarikh, TaTarikh, id, CodeGorouhKala, codeAnbar, onvan, NameGrohKala,
                                                           CodeKala2, NameKala2, nameAnbar, TitleLevelAfloat, codeExp, SynehKar, nameSynehKar);

                        // The detail form is right-aligned to this form, starts 150 pixels down
                        // and is 150 pixels shorter. A 700-pixel-high form gives a 550-pixel
                        // detail form.
                        f.Left = this.Width - f.Width;
                        f.Height = this.Height - 150;
                        f.Top = point.Y;

                        f.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void DoHome()
        {
            try
            {
                // Moves the binding position first, then makes the first row's Name cell current.
                // With no rows, Rows[0] throws and the error is reported.
                this.BindingSource1.Position = 0;

                this.dataGrid.CurrentCell = this.dataGrid.Rows[0].Cells["Name"];
                this.dataGrid.Rows[0].Selected = true;
                // Lets pending UI messages run so the selection is painted before the visibility
                // check.
                Application.DoEvents();
                this.dataGrid.RefreshEdit();
                // When the first row is hidden, DoNext moves on to the next row.
                if (!dataGrid.CurrentRow.Visible)
                    DoNext();

            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void DoEnd()
        {
            try
            {
                // The last index comes from dataGridView1's row count. With 10 rows the position
                // becomes 9, and that row's Name cell is made current.
                this.BindingSource1.Position = dataGridView1.Rows.Count - 1;
                this.dataGrid.CurrentCell = this.dataGrid.Rows[this.BindingSource1.Position].Cells["Name"];
                this.dataGrid.Rows[this.BindingSource1.Position].Selected = true;
                Application.DoEvents();
                this.dataGrid.RefreshEdit();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void DoExit()
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void DoSort()
        {
            try
            {
                // The sort dialog receives dv by reference, so its sorting applies to the same
                // view the grid, Calcut and DoPrint use.
                BrowseSortInGridViewControl rf = new BrowseSortInGridViewControl(eSetrr, currentUsers, dataGrid, "Sort");
                rf.Top = 230;
                rf.Left = this.Width - 650;
                rf.SetDataSource(ref dv);
                rf.txtOnvan.Text = this.Text;
                rf.ShowDialog();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void DoSearch()
        {
            try
            {
                BrowseInGridOneValueControl rf = new BrowseInGridOneValueControl(eSetrr, currentUsers, dataGrid);
                rf.Top = 230;
                rf.Left = this.Width - 650;              
                // Search receives the whole table behind dv, not just the view's filtered rows.
                rf.SetDataSource(dv.Table);
                
                
                rf.ShowDialog();
                // After the dialog, the current row's CodeHesab is stored in id for later use. The
                // totals are then recomputed from dv.
                if (dataGrid.CurrentRow!=null)
                {
                    id = Convert.ToInt32(dataGrid.CurrentRow.Cells["CodeHesab"].Value);
                }

                Calcut();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void DoPrint(bool Preview)
        {
            // The wait cursor is set before the report is built. The finally block restores it
            // whether printing succeeds or fails.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataSet1 ds = new DataSet1();
                // A snapshot of the view in its current order and filter. Later sorting does not
                // change a report already built.
                ds.Tables.Add(dv.ToTable());

                ReportViewerForm f = new ReportViewerForm(eSetrr.Setrr, currentUsers, "Reports.rpBrowseSumTedadGroupByKala.rdlc", "DataSet1", ds.Tables[0],
                                                "گزارش " + this.Text, true);
                
                f.AddParameter("TedadReportParam", "1");

                f.AddParameter("UserNameParam", currentUsers.Name + " " + currentUsers.Family);
                // Report title and dates come from MyObject and the stored date range, not from
                // the grid.
                f.AddParameter("TitleReportParam", MyObject.txtTitleGroup);

                f.AddParameter("AzTarikhParam", AzTarikh);
                f.AddParameter("TaTarikhParam", TaTarikh);
                

                // When chkShowPic is checked, no image parameters are added. Otherwise the image
                // branch below decides them.
                if (chkShowPic.Checked)
                {
                    f.ShowPrintDialog = true;
                    if (Preview)
                        f.ShowDialog();
                    else
                        f.DoPrint();
                }
                else
                {
                    f.AddParameter("ImageParam", MyObject.txtPathImage);
                    // The path is rewritten by MakeNetPath and stored back into MyObject before
                    // the existence check, so later prints start from the rewritten path.
                    MyObject.txtPathImage = Utilities.GlobalSubs.MakeNetPath(MyObject.txtPathImage);
                    if (System.IO.File.Exists(MyObject.txtPathImage))
                    {
                        // A real image is used only when the file exists and cPhotoPath returns
                        // bytes. In every other case DefaultImageParam and ImageParam are both set
                        // to "1".
                        if (MyObject.cPhotoPath.GetBytesImage() != null)
                        {
                            f.AddParameter("DefaultImageParam", "0");
                            f.AddParameter("ImageParam", MyObject.txtPathImage);
                        }
                        else
                        {
                            f.AddParameter("DefaultImageParam", "1");
                            f.AddParameter("ImageParam", "1");
                        }
                    }
                    else
                    {
                        f.AddParameter("DefaultImageParam", "1");
                        f.AddParameter("ImageParam", "1");
                    }
                    f.ShowPrintDialog = true;
                    if (Preview)
                        f.ShowDialog();
                    else
                        f.DoPrint();
                }
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        private void DoPrintWithPreview()
        {
            try
            {
                // Shows the fixed message instead of printing when the grid has no rows.
                if (dataGridView1.RowCount < 1)
                    Utilities.GlobalSubs.ShowMessage("هیچ اطلاعاتی برای نمایش وجود ندارد");
                else
                    DoPrint(true);
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void DoPrintWithOutPreview()
        {
            try
            {
                if (dataGridView1.RowCount < 1)
                    Utilities.GlobalSubs.ShowMessage("هیچ اطلاعاتی برای نمایش وجود ندارد");
                else
                    DoPrint(false);
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                // Whenever the data source changes, the column named by Constants.CodeColumn is
                // made visible if the grid has it. Any exception here is ignored.
                if (dataGrid.Columns.Contains(Constants.CodeColumn))
                    dataGrid.Columns[Constants.CodeColumn].Visible = true;
            }
            catch
            {
            }

        }
        #endregion
    }
}
