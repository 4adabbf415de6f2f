/*
 * Maintains a list of template-and-user pairs. fetch loads the pairs from clsDBHidenTemplate into
 * an in-memory list bound to the grid, and fills the user pickers with users who have no pair yet.
 * The template button appends a pair for each template chosen in BrowseTemplate2 that is not
 * already paired with the selected user. The accept button appends a user-only entry, folds
 * duplicates and rebinds the grid. Delete gathers rows carrying a template id, passes them to
 * DeleteRecords, then reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UserControls;
using Utilities;
using System.Collections;
using DataBaseControlers;
using System.Data.SqlClient;

namespace Elsanex
{
    public class frmHidenTemplate : Amin8Form
    {
        #region Variable
        clsDBHidenTemplate objDBHidenTemplate;
        /// <summary>
        /// Rows behind the grid; the add handlers change it only in memory.
        /// </summary>
        List<ViewHidenTemplate> ListHidenTemplate;
        /// <summary>
        /// Pairs queued for deletion; fetch replaces it with an empty list, so it only ever holds
        /// what the latest DoDelete collected.
        /// </summary>
        List<hidentemplate> ListHidenTemplateDel;
        ClsColumnProperties cloPro__ChkTemplate_ID;
        ClsColumnProperties cloPro__IDUser;
        /// <summary>
        /// Template ids filled by the BrowseTemplate2 dialog; fetch recreates it empty.
        /// </summary>
        List<int> ListTemplate;
        /// <summary>
        /// Users offered in the picker; btnGhabol_Click rebinds the picker to this same list.
        /// </summary>
        List<user> listUser;


        #endregion

        #region Constructors
        public frmHidenTemplate(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            CurrentUser = pCurrentUsers;
            ESetrr = pESetrr;
        }
        #endregion

        #region Methods
        private void DefineKey()
        {
        }


        /// <summary>
        /// With LoadData false only DefineKey runs; with true, the lists and bindings are rebuilt
        /// from the database and the pending delete and template lists are emptied.
        /// </summary>
        private void fetch(bool LoadData)
        {
            DefineKey();

            if (!LoadData)
                return;

            objDBHidenTemplate = new clsDBHidenTemplate();
            this.ListHidenTemplate = objDBHidenTemplate.SelectAll();

            //کاربرانی که قبلا مخلفی داشتن
            List<ViewHidenTemplate> tempUser = objDBHidenTemplate.SelectUser();
            List<int> tempUser2 = (from p in tempUser select Convert.ToInt32(p.iduser)).ToList();

            // Users already listed are excluded: ids 3 and 7 give select * from [user] where ID
            // not in(3,7) and [ID]<>16, and with none the clause drops out, leaving only [ID]<>16.
            string notIn = tempUser2.Count > 0 ? "ID not in(" + string.Join(",", tempUser2.ToArray()) + ") and " : "";
            listUser = objDBHidenTemplate.SelectCBO("select * from [user] where " + notIn + "[ID]<>16");
            labUserName.DataSource = listUser;
            labUserName.DisplayMember = "fullname";
            labUserName.ValueMember = "ID";

            // labSerach shows the same user list as labUserName.
            labSerach.DataSource = labUserName.DataSource;
            labSerach.DisplayMember = labUserName.DisplayMember;
            labSerach.ValueMember = labUserName.ValueMember;
            


            ListTemplate = new List<int>();
            ListHidenTemplateDel = new List<hidentemplate>();
            dataGridView1.DataSource = ListHidenTemplate;
        }
        /// <summary>
        /// Creates two columns, ChkTemplate_ID shown and IDUser hidden; DoDelete reads both cells
        /// by these names.
        /// </summary>
        private void SetGrid()
        {
            #region Create GridColumn
            cloPro__ChkTemplate_ID = new ClsColumnProperties(new ColumnProperties("ChkTemplate_ID", R.S("DelHidenTemplate"), 100, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleCenter, true, DataGridViewAutoSizeColumnMode.None));
            cloPro__IDUser=new ClsColumnProperties(new ColumnProperties("IDUser", R.S("IDUser"), 100, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleCenter, true, DataGridViewAutoSizeColumnMode.None));



            #endregion
            dataGridView1.Columns.Clear();
            dataGridView1.CreateGrid(new System.Collections.ArrayList(new ClsColumnProperties[]{cloPro__ChkTemplate_ID,cloPro__IDUser
            }), CurrentUser); 

            #region Set Grid Size
            dataGridView1.Columns["IDUser"].Visible = false;
            #endregion
        }

       

        /// <summary>
        /// Rows are queued by their ChkTemplate_ID; rows holding 0, such as the user-only entries
        /// btnGhabol_Click adds, are skipped.
        /// </summary>
        private void DoDelete()
        {          

            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                DataGridViewRow dr = dataGridView1.Rows[j];

                if (Convert.ToInt32(dr.Cells["ChkTemplate_ID"].Value) > 0)
                {
                    hidentemplate obji = new hidentemplate();
                    // These casts unbox, so the cells must hold exactly a boxed int and a boxed
                    // long.
                    obji.ID =(int)dr.Cells["ChkTemplate_ID"].Value;
                    obji.IDUser = (long)dr.Cells["IDUser"].Value;                    

                    this.ListHidenTemplateDel.Add(obji);
                }
            }

            if(this.dataGridView1.Rows.Count==0 && this.dataGridView1.CurrentRow != null)
                hidentemplate.DeleteByUser(Convert.ToInt32(this.dataGridView1.CurrentRow.Cells["IDUser"].Value));


            // All queued pairs go to DeleteRecords in one call; fetch then reloads the grid and
            // pickers and empties the queue.
            objDBHidenTemplate.DeleteRecords(this.ListHidenTemplateDel);
            this.fetch(true);
        }
        private void DoExit()
        {
            Close();
        }
        #endregion

        #region EVENT
        private void frmHidenTemplate_Load(object sender, EventArgs e)
        {
            this.fetch(true);
        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                
            }
        }

        /// <summary>
        /// Works only in memory and needs a user shown in labUserName.
        /// </summary>
        private void btnGhabol_Click(object sender, EventArgs e)
        {
            if (this.labUserName.Text=="" )
                return;
            // Kept because rebinding the picker below resets its selection.
            object chosen = labUserName.SelectedValue;

            // A user-only entry with template id 0.
            ListHidenTemplate.Add(new ViewHidenTemplate(0, Convert.ToInt32(labUserName.SelectedValue), labUserName.Text));

    
            // Grouping on all four fields folds exact duplicates, so pressing accept twice for one
            // user still leaves a single entry with template 0.
            var query = (from q in ListHidenTemplate
                         group q by new
                                        {
                                            q.ChkTemplate_ID,
                                            q.iduser,
                                            q.UserName,
                                            q.fullname
                                        } into mygroup
                         select new
                         {
                             fullname = mygroup.Key.fullname,
                             UserName = mygroup.Key.UserName,
                             iduser = mygroup.Key.iduser,
                             ChkTemplate_ID = mygroup.Key.ChkTemplate_ID,
                         }).Distinct();


            ListHidenTemplate = (from p in query
                         select new ViewHidenTemplate
                         {
                             ChkTemplate_ID = p.ChkTemplate_ID,
                             fullname = p.fullname,
                             iduser = p.iduser,
                             UserName = p.UserName
                         }).ToList();

            labUserName.DataSource = listUser;
            labUserName.DisplayMember = "fullname";
            labUserName.ValueMember = "ID";

            labUserName.SelectedValue = chosen;
            // Clearing the source first makes the grid rebuild from the new list.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = ListHidenTemplate;


        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        /// <summary>
        /// ListTemplate itself is handed to the dialog, which fills it with chosen ids, so fetch
        /// must have created it. The list is not emptied here, so earlier choices are read again on
        /// later clicks, and the existence check keeps a template-user pair from being added twice.
        /// New entries reach the grid at the next rebind in btnGhabol_Click.
        /// </summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            new BrowseTemplate2(CurrentUser, ESetrr, "Browse", "FactorAll", eMode.Choose, ListTemplate).ShowDialog();

            if (ListTemplate.Count > 0)
            {
                // Templates are read back by id; LeafId is the template id that is compared and
                // stored.
                foreach (clsCBO item in objDBHidenTemplate.SelectCBO(@"select * from [template] where id in(" + string.Join(",", ListTemplate.ToArray()) + ")"))
                {
                    var lst = (from p in this.ListHidenTemplate
                               where p.ChkTemplate_ID == item.LeafId && p.iduser == Convert.ToInt64(labUserName.SelectedValue)
                               select p).ToList();
                    if (lst.Count == 0)
                    {
                        this.ListHidenTemplate.Add(new ViewHidenTemplate(Convert.ToInt32(item.LeafId), Convert.ToInt32(labUserName.SelectedValue), labUserName.Text));
                    }
                    
                    
                    
                }
            }
        }
        private void btnUser_Click(object sender, EventArgs e)
        {
            BrowseUser F = new BrowseUser(this, true, Orders.First, this.ESetrr, CurrentUser, "user", "");

            // Only a non-null SelectedId changes the picker's selection.
            if (F.SelectedId != null)
                labUserName.SelectedValue = Convert.ToInt32(F.SelectedId);
        }  

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            #region Find Event Form
            // Each bubble button calls the matching plain-button handler, with null event
            // arguments, and only while that bubble button is enabled.
            switch (e.Button.Name)
            {
                case "mbtnDelete":
                    #region mbtnDel
                    if (mbtnDelete.Enabled)
                    {
                        DoDelete();
                    }
                    #endregion
                    break;
                case "mbtnGhabol":
                    #region mbtnGhabol
                    if (mbtnGhabol.Enabled)
                    {
                        btnGhabol_Click(sender, null);
                    }
                    #endregion
                    break;
                case "mbtnUser":
                    #region mbtnUser
                    if (mbtnUser.Enabled)
                    {
                        btnUser_Click(sender, null);
                    }
                    #endregion
                    break;
                case "mbtnTemplate":
                    #region mbtnTemplate
                    if (mbtnTemplate.Enabled)
                    {
                        btnTemplate_Click(sender, null);
                    }
                    #endregion
                    break;
                case "mbtnExit":
                    #region mbtnExit
                    if (mbtnExit.Enabled)
                    {
                        btnExit_Click(sender, null);
                    }
                    #endregion
                    break;
             }
                    #endregion
                }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private UserControls.UCButton btnGhabol;
        private UserControls.UCLabel labNameTemplate;
        private Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private UserControls.UCLabel labUserName;
        private UserControls.UCLabel labSerach;
        private System.Windows.Forms.Panel panel2;
        private UserControls.UCButton btnUser;
        private UserControls.UCButton btnTemplate;
        private UserControls.UCButton btnExit;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// Created and added to bubbleBarTab1 in InitializeComponent; their names are the cases of
        /// the click handler.
        /// </summary>
        private DevComponents.DotNetBar.BubbleButton mbtnDelete, mbtnGhabol, mbtnUser, mbtnTemplate, mbtnExit;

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
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.labUserName = new UserControls.UCLabel();
            this.labSerach = new UserControls.UCLabel();
            this.labNameTemplate = new UserControls.UCLabel();
            this.btnUser = new UserControls.UCButton();
            this.btnTemplate = new UserControls.UCButton();
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new Amin8DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnGhabol = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.newAmin8GroupPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(700, 85);
            this.amin8BubbleBar1.TabIndex = 0;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Checked = true;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.mbtnDelete = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnDelete", Text = "حذف", TooltipText = "حذف" };
            this.mbtnGhabol = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnGhabol", Text = "قبول", TooltipText = "قبول" };
            this.mbtnUser = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnUser", Text = "کاربر", TooltipText = "کاربر" };
            this.mbtnTemplate = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnTemplate", Text = "الگو", TooltipText = "الگو" };
            this.mbtnExit = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnExit", Text = "خروج", TooltipText = "خروج" };
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.mbtnDelete, this.mbtnGhabol, this.mbtnUser, this.mbtnTemplate, this.mbtnExit });
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.labUserName);
            this.newAmin8GroupPanel1.Controls.Add(this.btnUser);
            this.newAmin8GroupPanel1.Controls.Add(this.labSerach);
            this.newAmin8GroupPanel1.Controls.Add(this.labNameTemplate);
            this.newAmin8GroupPanel1.Controls.Add(this.btnTemplate);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newAmin8GroupPanel1.Location = new System.Drawing.Point(0, 85);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(700, 110);
            this.newAmin8GroupPanel1.TabIndex = 1;
            // 
            // labUserName
            // 
            this.labUserName.Location = new System.Drawing.Point(300, 30);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(250, 25);
            this.labUserName.TabIndex = 0;
            // 
            // btnUser
            // 
            this.btnUser.Location = new System.Drawing.Point(250, 30);
            this.btnUser.Name = "btnUser";
            this.btnUser.Size = new System.Drawing.Size(40, 25);
            this.btnUser.TabIndex = 1;
            this.btnUser.Text = "...";
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // labSerach
            // 
            this.labSerach.Location = new System.Drawing.Point(20, 30);
            this.labSerach.Name = "labSerach";
            this.labSerach.Size = new System.Drawing.Size(200, 25);
            this.labSerach.TabIndex = 2;
            // 
            // labNameTemplate
            // 
            this.labNameTemplate.Location = new System.Drawing.Point(300, 70);
            this.labNameTemplate.Name = "labNameTemplate";
            this.labNameTemplate.Size = new System.Drawing.Size(250, 25);
            this.labNameTemplate.TabIndex = 3;
            // 
            // btnTemplate
            // 
            this.btnTemplate.Location = new System.Drawing.Point(250, 70);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(40, 25);
            this.btnTemplate.TabIndex = 4;
            this.btnTemplate.Text = "...";
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // newAmin8GroupPanel2
            // 
            this.newAmin8GroupPanel2.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel2.Location = new System.Drawing.Point(0, 195);
            this.newAmin8GroupPanel2.Name = "newAmin8GroupPanel2";
            this.newAmin8GroupPanel2.Padding = new System.Windows.Forms.Padding(20, 26, 20, 20);
            this.newAmin8GroupPanel2.Size = new System.Drawing.Size(700, 265);
            this.newAmin8GroupPanel2.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(20, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(660, 219);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnGhabol);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 460);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 40);
            this.panel2.TabIndex = 3;
            // 
            // btnGhabol
            // 
            this.btnGhabol.Location = new System.Drawing.Point(590, 7);
            this.btnGhabol.Name = "btnGhabol";
            this.btnGhabol.Size = new System.Drawing.Size(90, 27);
            this.btnGhabol.TabIndex = 0;
            this.btnGhabol.Text = "قبول";
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(20, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 27);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmHidenTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.newAmin8GroupPanel2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHidenTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmHidenTemplate_Load);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
