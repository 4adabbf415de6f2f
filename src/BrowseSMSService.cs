/*
 * Lists SMS services from a LINQ data context in a grid. From there the user can add, edit,
 * group-send or deactivate a service, search and sort the list, or start custom forms configured
 * in rows of dt. The constructor fixes the context and hands it to the static viewSMSService.DB.
 * Fetch registers the key bindings and a filter for each searchable column, then loads all
 * services into bndSMSTemplate, which feeds the grid. Add, edit and group send call OneSSendSMS
 * through delegate_EditSMSService, passing the selected id through OneSSendSMS.ServiceID, and
 * refresh afterward. A delete first counts pending records that still use the service and
 * deactivates it only when that count is zero.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Reflection;
using System.Data.Linq;
using UserControls;

namespace Elsanex
{
    public partial class BrowseSMSService : Elsanex.Amin8Form
    {
        #region Designer
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private NewAmin8DataGridView grdSMSTemplate;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// Sits between the service list and the grid, so Fetch can replace the list while keeping
        /// a current position.
        /// </summary>
        private System.Windows.Forms.BindingSource bndSMSTemplate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.grdSMSTemplate = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.bndSMSTemplate = new System.Windows.Forms.BindingSource(this.components);
            this.grpAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSMSTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndSMSTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.AllowDrop = true;
            this.grpAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.grpAll.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.grpAll.BackgroundGradientAngle = 50;
            this.grpAll.BackgroundGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.grpAll.BackgroundType = UserControls.BackGroundType.Solid;
            this.grpAll.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(111)))));
            this.grpAll.BorderLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.grpAll.BorderLineWidth = 1;
            this.grpAll.Controls.Add(this.grdSMSTemplate);
            this.grpAll.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grpAll.GroupImage = null;
            this.grpAll.GroupTitle = "تعداد سرويس مشخص رکورد انتخاب شده: {0}";
            this.grpAll.LeftWidth = 0;
            this.grpAll.Location = new System.Drawing.Point(0, 115);
            this.grpAll.Name = "grpAll";
            this.grpAll.Padding = new System.Windows.Forms.Padding(20, 26, 20, 20);
            this.grpAll.PaintGroupBox = false;
            this.grpAll.RoundCorners = 10;
            this.grpAll.ShadowColor = System.Drawing.Color.White;
            this.grpAll.ShadowControl = false;
            this.grpAll.ShadowThickness = 3;
            this.grpAll.Size = new System.Drawing.Size(1006, 600);
            this.grpAll.TabIndex = 7;
            // 
            // grdSMSTemplate
            // 
            this.grdSMSTemplate.BackColor = System.Drawing.Color.White;
            this.grdSMSTemplate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdSMSTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSMSTemplate.Location = new System.Drawing.Point(20, 26);
            this.grdSMSTemplate.Name = "grdSMSTemplate";
            this.grdSMSTemplate.Size = new System.Drawing.Size(966, 554);
            this.grdSMSTemplate.TabIndex = 1;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Location = new System.Drawing.Point(0, 85);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(1006, 30);
            this.lblSearch.TabIndex = 8;
            this.lblSearch.Text = "ucLabel2";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.amin8BubbleBar1.ContainerControlProcessDialogKey = true;
            this.amin8BubbleBar1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.amin8BubbleBar1.DragDropSupport = true;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(1006, 85);
            this.amin8BubbleBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.amin8BubbleBar1.TabIndex = 4;
            this.amin8BubbleBar1.TabStyle = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ThemeAware = true;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Checked = true;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "برگه فاکتور";
            this.bubbleBarTab1.TextBold = true;
            // 
            // BrowseSMSService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(1006, 715);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8BubbleBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseSMSService";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ليست نام ها";
            this.grpAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSMSTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndSMSTemplate)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Defrine Variable
        /// <summary>
        /// Built in SetGrid; Fetch reads the PropName of the last four of these to key their
        /// filters.
        /// </summary>
        Utilities.ClsColumnProperties ColRadif;
        Utilities.ClsColumnProperties ColName;
        Utilities.ClsColumnProperties ColTemplate_Name;
        Utilities.ClsColumnProperties ColSendTypeName;
        Utilities.ClsColumnProperties ColBayganiTypeName;
        viewSMSService VSMSTemplate;
        #endregion

        /// <summary>
        /// Used for the delete check; the constructor also hands it to every viewSMSService through
        /// the static DB.
        /// </summary>
        DataBaseControlers.LinqDataBaseDataContext db;
        #region create
        /// <summary>
        /// pdb is optional; without it the form creates its own LinqDataBaseDataContext.
        /// </summary>
        public BrowseSMSService(EnSetrr pESetrr, user PCurrentUser, DataBaseControlers.LinqDataBaseDataContext pdb=null)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUser = PCurrentUser;
            db = pdb;
            if (pdb==null)
            {
                db = new DataBaseControlers.LinqDataBaseDataContext(); 
            }


            // DB is static on viewSMSService, so every instance, including the one Fetch creates
            // with new viewSMSService(), uses this context until another assignment replaces it.
            viewSMSService.DB = db;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Seven shortcuts: F3 search, F6 Sort, F1 Save, Insert Add, F2 Edit, Delete Delete and F9
        /// GroupSend; each pairs an R-resolved name and text with its key.
        /// </summary>
        private void DefineKey()
        {
            MyButton.Add(R.N("FT"), "سرويس هاي پيامکي", R.S("FT"), Keys.F3);
            MyButton.Add(R.N("Sort"), "Sort", R.S("Sort"), Keys.F6);
            MyButton.Add(R.N("Save"), "Save", R.S("Save"), Keys.F1);
            MyButton.Add(R.N("Add"), "Add", R.S("Add"), Keys.Insert);
            MyButton.Add(R.N("Edit"), "Edit", R.S("Edit"), Keys.F2);
            MyButton.Add(R.N("Delete"), "Delete", R.S("Delete"), Keys.Delete);
            MyButton.Add(R.N("GroupSend"), "GroupSend", R.S("GroupSend"), Keys.F9);
        }

        private void DoEnter()
        {
            OOrg.PrintText=Convert.ToInt32(this.grdSMSTemplate.CurrentRow.Cells["ColId"].Value);
            Close();
        }

        private void DoExit()
        {
            if (true)
            {
                Close();

            }
        }
        private void SetGrid()
        {
            #region Create GridColumn
            // ColRadif is created first, which makes it column index 0, but it is hidden below; it carries the
            // service's id, which the delete reads. Name follows at index 1.
            ColRadif = new ClsColumnProperties(new ColumnProperties("SmsService_ID", R.S("ColRadif"), 30));
            ColName = new ClsColumnProperties(new ColumnProperties("Name", R.S("Name"), 100, passtoconvert: true));
            ColTemplate_Name = new ClsColumnProperties(new ColumnProperties("Template_Name", R.S("Template_Name"), 150));
            ColSendTypeName = new ClsColumnProperties(new ColumnProperties("SendTypeName", R.S("SendTypeName"), 150));
            ColBayganiTypeName = new ClsColumnProperties(new ColumnProperties("BayganiTypeName", R.S("BayganiTypeName"), 150));
            #endregion
            // Clearing first lets SetGrid run again without doubling the columns.
            this.grdSMSTemplate.Columns.Clear();
            grdSMSTemplate.CreateGrid(new System.Collections.ArrayList(new ClsColumnProperties[] { ColRadif, ColName, ColTemplate_Name, ColSendTypeName, ColBayganiTypeName }));
            #region Grid Design
            // A user reorder changes only DisplayIndex, not Index, so positional cell access in
            // DoDelete keeps its meaning.
            this.grdSMSTemplate.AllowUserToOrderColumns = true;
            ColRadif.Visible = false;
            #endregion

        }
        /// <summary>
        /// The form's filter list and the static viewSMSService list are both cleared before
        /// registering, so repeated calls do not stack entries; the static list is shared by every
        /// viewSMSService.
        /// </summary>
        private void Fetch()
        {
            DefineKey();

            FilterExpression.Clear();
            viewSMSService.FilterExpression.Clear();
            VSMSTemplate = new viewSMSService(db);

            // All four searchable columns map to the same filterMethod, keyed by the name
            // PropertyVarNameConvertor derives from each PropName; the id column gets no filter.
            viewSMSService.FilterExpression.Add(viewSMSService.PropertyVarNameConvertor(this.ColName.PropName),
                new Func<string, string, FilterOperand, Expression<Func<viewSMSService, bool>>>(filterMethod));

            viewSMSService.FilterExpression.Add(viewSMSService.PropertyVarNameConvertor(this.ColTemplate_Name.PropName),
                new Func<string, string, FilterOperand, Expression<Func<viewSMSService, bool>>>(filterMethod));

            viewSMSService.FilterExpression.Add(viewSMSService.PropertyVarNameConvertor(this.ColSendTypeName.PropName),
                new Func<string, string, FilterOperand, Expression<Func<viewSMSService, bool>>>(filterMethod));

            viewSMSService.FilterExpression.Add(viewSMSService.PropertyVarNameConvertor(this.ColBayganiTypeName.PropName),
               new Func<string, string, FilterOperand, Expression<Func<viewSMSService, bool>>>(filterMethod));

            var services = new viewSMSService().SelectAll();
            // the position comes back inside the list, which a delete may have made shorter
            this.bndSMSTemplate.Position = Math.Min(this.bndSMSTemplate.Position, services.Count - 1);
            this.bndSMSTemplate.DataSource = services;

            this.grdSMSTemplate.DataSource = this.bndSMSTemplate;
        }

        /// <summary>
        /// Ignores propertyName and filterOperand. Whatever column the search names, a service
        /// matches when its name, Template_Name, SendTypeName or BayganiTypeName contains
        /// filterString, or when filterString is empty. Searching the Name column for sms therefore
        /// also returns a service whose SendTypeName contains sms. The result is an expression
        /// tree, not a compiled delegate.
        /// </summary>
        public Expression<Func<viewSMSService, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
          return (p => p.name.Contains(filterString) ||
                p.Template_Name.Contains(filterString)||
                p.SendTypeName.Contains(filterString)||
                p.BayganiTypeName.Contains(filterString)  ||
                filterString == "");
        }
        /// <summary>
        /// Runs OneSSendSMS.DoAdd with only ESetrr, then refreshes so a newly added service
        /// appears.
        /// </summary>
        private void DoAdd()
        {
            delegate_EditSMSService objdeladdSMSTemplate = new delegate_EditSMSService(OneSSendSMS.DoAdd);
            objdeladdSMSTemplate(this.ESetrr);
            this.DoRefresh();

        }
        /// <summary>The id of the service in the current row; 0 when the list is empty.</summary>
        private int CurrentService
        {
            get { return grdSMSTemplate.CurrentRow == null ? 0 : Convert.ToInt32(grdSMSTemplate.CurrentRow.Cells["SmsService_ID"].Value); }
        }

        /// <summary>
        /// The delegate carries only ESetrr, so the service id must be placed in
        /// OneSSendSMS.ServiceID before the call; with an empty list that id is 0.
        /// </summary>
        private void DoEdit()
        {
            OneSSendSMS.ServiceID = CurrentService;
            delegate_EditSMSService objdeleditSMSTemplate = new delegate_EditSMSService(OneSSendSMS.DoEdit);
            objdeleditSMSTemplate(this.ESetrr);
            this.DoRefresh();

        }

        /// <summary>
        /// Deactivates rather than deletes: the SmsService row stays, with Active and Valid set to
        /// 0.
        /// </summary>
        private void DoDelete()
        {
            if (this.grdSMSTemplate.CurrentRow == null) return;
            int id=Convert.ToInt32(this.grdSMSTemplate.CurrentRow.Cells["SmsService_ID"].Value);
            // A single scalar for this service combines counts of billinformation rows with send
            // type 1 or 3 and sendtimes under 2, factor rows with send type 1 or 3, a remaining
            // price and a DateSend not before today, and Ads rows with send type 1 or 3 and a
            // remaining price. It also checks payreceive rows of partners whose isvalid has the 4
            // bit clear.
            object o = db.TableExecuteScalar(@"
                    Select 
                    (select count(*) from billinformation where sendtype in (1,3) and smsservicetemplate_id=a.id
                     and sendtimes<2)+
 (select count(*) from factor where sendtype in (1,3) and smsservicetemplate_id=a.id 
and factor.RemainPrice>0 and DateSend>=CONVERT ( nvarchar(200) , GETDATE ( ) , 111 ))+
 (select count(*) from Ads where sendtype in (1,3) and smsservicetemplate_id=a.id 
and Ads.RemainPrice>0)
+
 (select count(*) from payreceive,ea_partner where permitedittozeroremainprice=0 and 
sendtype in (1,3) and smsservicetemplate_id=a.id and ea_partner.isvalid&4=0 
and ea_partner.id=payreceive.b_same)>0
from SmsService as a where Id=" + id.ToString());
            int i = Convert.ToInt32(o);
            if (o==System.DBNull.Value) i = -1;
            if (i>-1)
            {
                // Any record still waiting on this service shows message E1212 and returns before
                // DoRefresh.
                if (i > 0)
                {
                    R.MesgShow("E1212");
                    return;
                }
                else
                {
                    // The confirmation shows the Name cell; if the user declines, nothing is
                    // changed.
                    if (R.MesgDelete(this.grdSMSTemplate.Rows[this.grdSMSTemplate.CurrentRow.Index].Cells[1].Value.ToString()))
                    {
                        // The links are cleared first, setting send type 0 on billinformation rows
                        // and on factor and Ads rows that still have a remaining price; only then
                        // is the service switched off. These updates go through OOrg.myDB, not the
                        // form's db.
                        OOrg.myDB.TableExecuteScalar(@"update billinformation set sendtype=0 where sendtype in (1,3) and smsservicetemplate_id="+ id.ToString()); 
                        OOrg.myDB.TableExecuteScalar(@"update factor set sendtype=0 where sendtype in (1,3) and smsservicetemplate_id=" + id.ToString() + " and factor.RemainPrice>0");
                        OOrg.myDB.TableExecuteScalar(@"update Ads set sendtype=0 where sendtype in (1,3) and smsservicetemplate_id=" + id.ToString() + " and Ads.RemainPrice>0");
                        OOrg.myDB.TableExecuteScalar(@"update SmsService set Active=0,Valid=0 where Id=" + id.ToString());
                    }
                }
            }
            else
            {
                R.MesgShow("E1212");
            }

            this.DoRefresh();
        }
        /// <summary>
        /// SortField and Field are set to Name before the dialog opens; SortOrder is set to ASC
        /// only after DoRefresh, so it takes effect from the next refresh.
        /// </summary>
        private void DoSort()
        {
            SortField = "Name";
            Field = "Name";
            GeneralForm.BrowseGridSortFarsi Newfrm = new GeneralForm.BrowseGridSortFarsi(this.Controls, this.ESetrr, CurrentUser);
            Newfrm.ShowDialog();
            this.DoRefresh();
            this.SortOrder = "ASC";
        }
        /// <summary>
        /// The dialog gets the grid's binding source; its filter text is shown in lblSearch before
        /// the list is refreshed.
        /// </summary>
        private void DoSearch()
        {

            User_BookMark Newfrm = new User_BookMark(this, Orders.FTDown, ESetrr, this.CurrentUser, "SMSTemplate", "Search");
            Newfrm.grdView.DataSource = this.grdSMSTemplate.DataSource;
            Newfrm.ShowDialog();
            lblSearch.Text = Newfrm.Filter;
            this.DoRefresh();
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Ignore becomes the value ShowDialog returns to whoever opened this form.
            this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            Close();
        }

        #region bubbleevent
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            #region Change Pictures
            // For each code in ButtonCodes, a property named btn plus that code is looked up by
            // reflection, and each Button in its array gets the resource image named _ plus the
            // code.
            foreach (string name in Utilities.GeneralFun.ButtonCodes)
            {
                System.Reflection.PropertyInfo propInfo = this.GetType().GetProperty("btn" + name);
                if (propInfo != null)
                {
                    foreach (Button btn in (Array)propInfo.GetValue(this, null))
                        btn.BackgroundImage = (Image)MyResources.ButtonImage.ResourceManager.GetObject("_" + name);
                }

            }
            #endregion

            #region Find Event Form

            switch (e.Button.Name)
            {
                #region others
                case "mbtnGridSetting":
                    if (mbtnColumnSetting.Enabled)
                    {
                        this.DoGridSetting();
                    }
                    break;
                case "mbtnExportToWord":
                    #region mbtnExportToWord
                    if (mbtnExportToWord.Enabled)
                    {
                        DoExportToWord();
                    }
                    #endregion
                    break;
                case "mbtnExportToExcel":
                    #region mbtnExportToExcel
                    if (mbtnExportToExcel.Enabled)
                    {
                        DoExportToExcel();
                    }
                    #endregion
                    break;
                #endregion
                case "mbtnHome":
                    #region mbtnHome
                    if (mbtnHome.Enabled)
                    {
                        DoHome();
                    }
                    #endregion
                    break;
                case "mbtnEnd":
                    #region mbtnEnd
                    if (mbtnEnd.Enabled)
                    {
                        DoEnd();
                    }
                    #endregion
                    break;
                case "mbtnAdd":
                    #region mbtnAdd
                    if (mbtnAdd.Enabled)
                    {
                        DoAdd();
                    }
                    #endregion
                    break;
                case "mbtnEdit":
                    #region mbtnEdit
                    if (mbtnEdit.Enabled)
                    {
                        DoEdit();
                    }
                    #endregion
                    break;
                case "mbtnDelete":
                    #region mbtnDelete
                    if (mbtnDelete.Enabled)
                    {
                        DoDelete();
                    }
                    #endregion
                    break;
                case "mbtnExit":
                    #region mbtnExit
                    if (mbtnExit.Enabled)
                    {
                        DoExit();
                    }
                    #endregion
                    break;
                case "mbtnSort":
                    #region mbtnSort
                    if (mbtnSort.Enabled)
                    {
                        DoSort();
                    }
                    #endregion
                    break;
                case "mbtnSearch":
                    #region mbtnSearch
                    if (mbtnSearch.Enabled)
                    {
                        DoSearch();
                    }
                    #endregion
                    break;
                // No Enabled check here: runs OneSSendSMS.DoGroupSend for the current service,
                // refreshes, and then closes the form.
                case "mbtnGroupPrint":
                    #region mbtnGroupPrint
                    {
                        OneSSendSMS.ServiceID = CurrentService;
                        delegate_EditSMSService objdeladdSMSTemplate = new delegate_EditSMSService(OneSSendSMS.DoGroupSend);
                        objdeladdSMSTemplate(this.ESetrr);
                        this.DoRefresh();
                        DoExit();
                    }
                    #endregion
                    break;

                // Handled as no-ops so these names never reach the custom-form lookup in default.
                case "btnMatn":
                    break;
                case "ButtonSave":
                    break;
                case "btnSMSService":
                    break;
                default:
                    // Any other button is matched against the Custom rows of dt: the button name
                    // must be mbtn followed by the row's Code.
                    foreach (DataRow dr in dt.Select("SettingGroup ='Custom'"))
                    {
                        if (e.Button.Name == "mbtn" + dr["Code"].ToString())
                        {
                            // Class is resolved inside this form's namespace and created through
                            // its parameterless constructor; the type needs settable Title,
                            // CurrentUser and ESetrr properties, which are filled before it
                            // starts.
                            Type type = Utilities.GeneralFun.GetType(this.GetType().Namespace + "." + dr["Class"].ToString());
                            object obj;
                            obj = Activator.CreateInstance(type);

                            System.Reflection.MethodInfo StartMethod = type.GetMethod(dr["StartMethod"].ToString());
                            System.Reflection.PropertyInfo PropCurrentUser = type.GetProperty("CurrentUser");
                            System.Reflection.PropertyInfo PropESetrr = type.GetProperty("ESetrr");
                            System.Reflection.PropertyInfo propTitle = type.GetProperty("Title");
                            propTitle.SetValue(obj, dr["Title"].ToString(), null);
                            PropCurrentUser.SetValue(obj, CurrentUser, null);
                            PropESetrr.SetValue(obj, ESetrr, null);
                            // An empty or null StartMethod shows the object as a Form, and an
                            // empty Parameters invokes StartMethod with no arguments. Otherwise
                            // Parameters is split on commas and each piece becomes one string
                            // argument, so 5,Sales calls a two-parameter method with 5 and Sales.
                            if (dr["StartMethod"].ToString() == "" || dr["StartMethod"] == System.DBNull.Value)
                                ((Form)obj).Show();
                            else if (dr["Parameters"].ToString() == "" || dr["Parameters"] == System.DBNull.Value)
                                StartMethod.Invoke(obj, null);
                            else StartMethod.Invoke(obj, dr["Parameters"].ToString().Split(','));
                        }
                    }

                    break;
            }

            #endregion
      #endregion
        }
    }
}
