/*
 * Shows a list of clsViewOrdersError records in a read-only grid and hands a result back to the
 * caller through LstSelected. The constructor wraps the caller's list in an Amin8BindingList. When
 * the form is first shown, the key bindings are registered and Fetch copies that list into a
 * DataTable keyed on RecordID, binds it through bndOrdersError and builds the grid columns. Bubble
 * bar clicks and key presses are routed by name to the Do methods. Closing with Enter leaves
 * LstSelected as an empty list, while Escape or cancel sets it to null, so the caller can tell the
 * two outcomes apart.
 */
using DataBaseControlers;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using Utilities;
namespace Elsanex
{
    public class Browse_ErrorOrders
    : Amin8Form
    {
        private clsOrders VOrders;
        private Utilities.ClsColumnProperties ColRecordID;
        private Utilities.ClsColumnProperties ColRadif;
        private Utilities.ClsColumnProperties ColDate;
        private Utilities.ClsColumnProperties ColCustomerCode;
        private Utilities.ClsColumnProperties ColCustomerName;
        private Utilities.ClsColumnProperties ColMarketerName;
        private Utilities.ClsColumnProperties ColStatusApproved;
        private Utilities.ClsColumnProperties ColOrderException;
        private Utilities.ClsColumnProperties ColOrderDescription;
        private Utilities.ClsColumnProperties ColOrderSaveMessage;
        /// <summary>
        /// Result read by the caller after the form closes. It is an empty list after DoEnter and
        /// null after DoExit or btnCancel_Click, and Fetch creates or empties it whenever data is
        /// loaded.
        /// </summary>
        private List<clsViewOrdersError> _lstSelected;
        public List<clsViewOrdersError> LstSelected
        {
            get
            {
                return _lstSelected;
            }
            set
            {
                _lstSelected = value;
            }
        }
        
        /// <summary>
        /// Rows to display. The constructor replaces this starting empty list with one built from
        /// the caller's list, and Fetch reads it.
        /// </summary>
        Amin8BindingList<clsViewOrdersError> lstOrders = new
        Amin8BindingList<clsViewOrdersError>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bndOrdersError;
        private UserControls.UCButton btnRegister;
        private Amin8BubbleBar bbOrder;
        private BubbleBarTab bubbleBarTab2;
        private BubbleButton mbtnAddJoin;
        public UserControls.UCLabel lblSearchOrder;
        private NewAmin8DataGridView grdOrders;
        private UserControls.NewUCGroupPanel grpAll;
        public UserControls.UCLabel labException;
        private UserControls.UCLabel laException;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        public UserControls.UCLabel labMessage;
        private UserControls.UCLabel laMessage;

        /// <summary>
        /// The designer controls are created first, so the title, user, mode and font set here are
        /// applied on top of the designer defaults.
        /// </summary>
        public Browse_ErrorOrders(EnSetrr pESetrr, user PCurrentUser,
        List<clsViewOrdersError> plstOrders)
        {
            InitializeComponent();
            this.CurrentUser = PCurrentUser;
            this.ESetrr = pESetrr;
            // The title is only set in Browse mode; any other mode leaves FormSetrr.Text as it is.
            if (ESetrr == EnSetrr.Browse)
            {
                this.FormSetrr.Text = "فهرست گزارش خطاهای بارگذاری";
            }
            lstOrders = new Amin8BindingList<clsViewOrdersError>(plstOrders);
            // The font is taken from the current user's view settings and is assigned after
            // InitializeComponent, so it replaces the designer font.
            this.Font = this.CurrentUser.SetingsView.ViewFont;
        }
        private void DefineKey()
        {
            // MethodName holds the method name as a plain string equal to DoExit and DoEnter
            // below, so renaming either method means updating these strings as well.
            objKeyDownList.Add(new CLKeyPress { sKey = Keys.Escape, sModifiers = Keys.None, MethodName = "DoExit" });
            objKeyDownList.Add(new CLKeyPress { sKey = Keys.Enter, sModifiers = Keys.None, MethodName = "DoEnter" });
        }
        private void Browse_ErrorOrders_Shown(object sender, EventArgs e)
        {
            // This runs on the Shown event rather than in the constructor, so the grid is bound
            // and built only after the form is on screen.
            DefineKey();
            Fetch();
        }
        private void DoEnter()
        {
            KADNameSpace.GDI.SendKeyUp();
            // A non-null empty list tells the caller the form was closed with Enter, as opposed to
            // the null set by DoExit.
            this.LstSelected = new List<clsViewOrdersError>();
            this.Close();
        }
        private void DoExit()
        {
            KADNameSpace.GDI.SendKeyUp();
            this.LstSelected = null;
            this.Close();
          }
        /// <summary>
        /// Each ClsColumnProperties pairs a caption with the name of the DataTable column it shows
        /// (the second argument, such as RecordID or Tarikh). The remaining pattern and size
        /// arguments are passed to the grid unchanged. The only call with extra arguments is the
        /// one for StatusApproved.
        /// </summary>
        private void SetGridOrders()
        {
            ColRecordID = new Utilities.ClsColumnProperties
                   ("شماره سفارش", "RecordID", false,
                   DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
                    DataBaseControlers.Utilities.CellContentType.Numeric,
                    "11111111", 20, 120, false, false);

            ColCustomerCode = new Utilities.ClsColumnProperties
                    ("کد مشتری", "CustomerCode", false,
                    DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
                     DataBaseControlers.Utilities.CellContentType.Numeric,
                     "111111111111111111111111111111", 100, 120, false, false);
            ColCustomerName = new Utilities.ClsColumnProperties
                     ("نام مشتری", "CustomerName", false,
                     DataBaseControlers.Utilities.ValidationMethod.None,
                      DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                      StringInt.UlString, 100, 180, false, false);

            ColMarketerName = new Utilities.ClsColumnProperties
                 ("همکار", "MarketerName", false,
                 DataBaseControlers.Utilities.ValidationMethod.None,
                  DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                  StringInt.UlString, 100, 80, false, false);
            ColRadif = new Utilities.ClsColumnProperties
                    ("ردیف", "Radif", false,
                    DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
                     DataBaseControlers.Utilities.CellContentType.Numeric,
                     "11111111", 20, 40, false, false);

            ColDate = new Utilities.ClsColumnProperties
                    ("تاریخ", "Tarikh", false,
                    DataBaseControlers.Utilities.ValidationMethod.None,
                     DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                     "1100[/]03[/]30", 60, 80, false, false);

            

            ColStatusApproved = new Utilities.ClsColumnProperties
                    ("تایید", "StatusApproved", false,
                    DataBaseControlers.Utilities.ValidationMethod.None,
                     DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                     "111111111", 60, 40, false, false, true, "", false, false, true, false);
            ColOrderException = new Utilities.ClsColumnProperties
                    ("شرح ستون", "OrderException", false,
                    DataBaseControlers.Utilities.ValidationMethod.None,
                     DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                     "111111111", 60, 80, false, false);
            ColOrderDescription = new Utilities.ClsColumnProperties
                    ("شرح خطا", "OrderDescription", false,
                    DataBaseControlers.Utilities.ValidationMethod.None,
                     DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                     "111111111", 60, 180, false, false);
            ColOrderSaveMessage = new Utilities.ClsColumnProperties
                     ("خطای ثبت", "OrderSaveMessage", false,
                     DataBaseControlers.Utilities.ValidationMethod.None,
                      DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                      StringInt.UlString, 100, 180, false, false);
            
           // Columns are registered in this order, and SetPersianGrid runs once all ten are in
           // place.
           grdOrders.ColumnProperties.Add(ColRecordID);
           grdOrders.ColumnProperties.Add(ColCustomerCode);
           grdOrders.ColumnProperties.Add(ColCustomerName);
            grdOrders.ColumnProperties.Add(ColMarketerName);
            grdOrders.ColumnProperties.Add(ColRadif);
            grdOrders.ColumnProperties.Add(ColDate);
            grdOrders.ColumnProperties.Add(ColStatusApproved);
            grdOrders.ColumnProperties.Add(ColOrderException);
            grdOrders.ColumnProperties.Add(ColOrderDescription);
            grdOrders.ColumnProperties.Add(ColOrderSaveMessage);
            SetPersianGrid(grdOrders);

        }


        /// <summary>
        /// Loads the grid. The bound list is copied into a DataTable, that table is wrapped in a
        /// DataView, and the columns are built only after the data source is set.
        /// </summary>
        private void Fetch()
        {
            List<DataBaseControlers.clsViewOrdersError> lstOrders;
            // this.lstOrders is the bound-list field; the local variable of the same name holds a
            // plain List copy for the conversion.
            lstOrders = this.lstOrders.ToList();
            DataSet ds = new DataSet();
            // The previous result is reset on every load: a new list is created if it is null,
            // otherwise the existing one is cleared.
            if (this.LstSelected == null)
            { this.LstSelected = new List<clsViewOrdersError>(); }
            else
            { this.LstSelected.Clear(); }

            DataTable dt = Utilities.GlobalSubs.LINQToDataTable(lstOrders);
            ds.Tables.Add(dt);
            // Setting PrimaryKey requires unique values, so two rows with the same RecordID make
            // this assignment throw.
            ds.Tables[dt.TableName].PrimaryKey = new DataColumn[] { ds.Tables[dt.TableName].Columns["RecordID"] };
            // The DataSet holds only the one table added above, so Tables[0] is the same table as
            // dt.
            DataView Orderdv = new DataView(ds.Tables[0]);
            bndOrdersError.DataSource = Orderdv;
            SetGridOrders();
            this.mbtnAddJoin.Focus();
        }

        /// <summary>
        /// Always returns null, whatever property, text or operand it is given.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewOrdersError, bool>>
        filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            System.Linq.Expressions.Expression<Func<clsViewOrdersError, bool>> exp2 = null;
            return exp2;
        }
        private void DoGridSetting()
        {
            // Clearing first keeps SetGridOrders from appending a second copy of every column.
            grdOrders.ColumnProperties.Clear();
            SetGridOrders();
            grdOrders.OptionsBehavior.AutoPopulateColumns = false;
            SetPersianGrid(grdOrders);
        }
        private void DoExportToWord()
        {
            grdOrders.ExportToWord();
        }
        private void DoExportToExcel()
        { 
            grdOrders.ExportToExcel();
        }
        private void DoHome()
        {
            // Moves the binding position back by one row; at the first row it stays where it is.
            this.bndOrdersError.MovePrevious();
        }
        private void DoEnd()
        {
            // Moves the binding position forward by one row; at the last row it stays where it is.
            this.bndOrdersError.MoveNext();
        }
        private void DoSort()
        {
            // Column auto-population is switched on only while the sort dialog is open and is
            // switched off again after the dialog closes.
            this.grdOrders.OptionsBehavior.AutoPopulateColumns = true;
            frmSortGrid form = new frmSortGrid(this.grdOrders, this.ESetrr);
            // When the form is maximized, the modal dialog is placed at a fixed screen point.
            if (this.WindowState == FormWindowState.Maximized) { form.Location = new Point(500, 300); }
            form.ShowDialog();
            // Ends any cell edit left open once the modal dialog has returned.
            this.grdOrders.StopEditing();
            this.grdOrders.OptionsBehavior.AutoPopulateColumns = false;
        }
        private void DoSearch()
        {
            frmSearchGrid form = new frmSearchGrid(this.grdOrders, this.ESetrr);
            if (this.WindowState == FormWindowState.Maximized) form.Location = new Point(500, 300);
            form.ShowDialog();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Same outcome as DoExit: LstSelected becomes null before the form closes.
            KADNameSpace.GDI.SendKeyUp();
            this.LstSelected = null;
            this.Close();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Dispatches on the clicked item's Name; a name with no case does nothing.
            switch (e.Item.Name)
            {
                case "mbtnClose":
                    this.DoExit();
                    break;
                case "mbtnSearch":
                    DoSearch();
                    break;
                case "mbtnSort":
                    DoSort();
                    break;
                case "mbtnGridSetting":
                    DoGridSetting();
                    break;
                // The item named mbtnExportToPdf runs the Excel export.
                case "mbtnExportToPdf":
                    DoExportToExcel();
                    break;
                case "mbtnExportToWord":
                    DoExportToWord();
                    break;
                case "mbtnHome":
                    DoHome();
                    break;
                case "mbtnEnd":
                    DoEnd();
                    break;
            }
        }

        private void btnRegister_Click(object sender, System.EventArgs e)
        {
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The designer container, which owns bndOrdersError and bubbleBarTab2, is disposed
            // only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. bndOrdersError starts with the element type as its DataSource and
        /// is rebound to a DataView in Fetch. The grid reads from bndOrdersError, the bubble bar
        /// click goes to amin8BubbleBar1_ButtonClick, and Shown triggers the first load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bndOrdersError = new System.Windows.Forms.BindingSource(this.components);
            this.btnRegister = new UserControls.UCButton();
            this.bbOrder = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnAddJoin = new DevComponents.DotNetBar.BubbleButton();
            this.lblSearchOrder = new UserControls.UCLabel();
            this.grdOrders = new Elsanex.NewAmin8DataGridView();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.laException = new UserControls.UCLabel();
            this.labException = new UserControls.UCLabel();
            this.laMessage = new UserControls.UCLabel();
            this.labMessage = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bndOrdersError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).BeginInit();
            this.grpAll.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bndOrdersError
            // 
            this.bndOrdersError.DataSource = typeof(DataBaseControlers.clsViewOrdersError);
            // 
            // lblSearchOrder
            // 
            this.lblSearchOrder.AutoSize = true;
            this.lblSearchOrder.Location = new System.Drawing.Point(3, 4);
            this.lblSearchOrder.Name = "lblSearchOrder";
            this.lblSearchOrder.Size = new System.Drawing.Size(91, 13);
            this.lblSearchOrder.TabIndex = 0;
            this.lblSearchOrder.Text = "شروع جستجو با :";
            // 
            // grdOrders
            // 
            this.grdOrders.AllowUserToAddRows = false;
            this.grdOrders.AllowUserToDeleteRows = false;
            this.grdOrders.AllowUserToResizeRows = false;
            this.grdOrders.AutoGenerateColumns = false;
            this.grdOrders.DataSource = this.bndOrdersError;
            this.grdOrders.Location = new System.Drawing.Point(3, 25);
            this.grdOrders.Name = "grdOrders";
            this.grdOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdOrders.Size = new System.Drawing.Size(711, 170);
            this.grdOrders.StandardTab = true;
            this.grdOrders.TabIndex = 1;
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.amin8TableLayoutPanel1.Controls.Add(this.laException, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.labException, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.laMessage, 0, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.labMessage, 1, 1);
            this.amin8TableLayoutPanel1.Location = new System.Drawing.Point(3, 201);
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.amin8TableLayoutPanel1.RowCount = 2;
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(600, 48);
            this.amin8TableLayoutPanel1.TabIndex = 2;
            // 
            // laException
            // 
            this.laException.AutoSize = true;
            this.laException.BackColor = System.Drawing.Color.Transparent;
            this.laException.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laException.Name = "laException";
            this.laException.TabIndex = 0;
            this.laException.Text = "شرح ستون :";
            // 
            // labException
            // 
            this.labException.AutoSize = true;
            this.labException.BackColor = System.Drawing.Color.Transparent;
            this.labException.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labException.ForeColor = System.Drawing.Color.MediumBlue;
            this.labException.Name = "labException";
            this.labException.TabIndex = 1;
            this.labException.Text = "";
            // 
            // laMessage
            // 
            this.laMessage.AutoSize = true;
            this.laMessage.BackColor = System.Drawing.Color.Transparent;
            this.laMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laMessage.Name = "laMessage";
            this.laMessage.TabIndex = 2;
            this.laMessage.Text = "خطای ثبت :";
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.BackColor = System.Drawing.Color.Transparent;
            this.labMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMessage.ForeColor = System.Drawing.Color.MediumBlue;
            this.labMessage.Name = "labMessage";
            this.labMessage.TabIndex = 3;
            this.labMessage.Text = "";
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(614, 213);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 25);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.lblSearchOrder);
            this.grpAll.Controls.Add(this.grdOrders);
            this.grpAll.Controls.Add(this.amin8TableLayoutPanel1);
            this.grpAll.Controls.Add(this.btnRegister);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Location = new System.Drawing.Point(0, 0);
            this.grpAll.Name = "grpAll";
            this.grpAll.Size = new System.Drawing.Size(717, 285);
            this.grpAll.TabIndex = 0;
            // 
            // mbtnAddJoin
            // 
            this.mbtnAddJoin.Name = "mbtnAddJoin";
            // 
            // bubbleBarTab2
            // 
            this.bubbleBarTab2.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnAddJoin});
            this.bubbleBarTab2.Name = "bubbleBarTab2";
            // 
            // bbOrder
            // 
            this.bbOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bbOrder.FadeEffect = true;
            this.bbOrder.Location = new System.Drawing.Point(0, 285);
            this.bbOrder.Name = "bbOrder";
            this.bbOrder.Size = new System.Drawing.Size(717, 56);
            this.bbOrder.TabIndex = 1;
            this.bbOrder.TabItems.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab2});
            this.bbOrder.BubbleBarButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // Browse_ErrorOrders
            // 
            this.ClientSize = new System.Drawing.Size(717, 341);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.bbOrder);
            this.Name = "Browse_ErrorOrders";
            this.Shown += new System.EventHandler(this.Browse_ErrorOrders_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bndOrdersError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).EndInit();
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.PerformLayout();
            this.grpAll.ResumeLayout(false);
            this.grpAll.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
