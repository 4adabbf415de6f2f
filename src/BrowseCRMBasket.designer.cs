using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Data.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevComponents.DotNetBar;
using CallerIDCommon;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Utilities;
using UserControls;
using DataBaseControlers;

namespace Elsanex
{
	[DesignerGenerated()]
	public class BrowseCRMBasket : Amin8Form
	{

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if ((disposing && components != null)) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		private System.ComponentModel.IContainer components;
        private NewUCGroupPanel grpAll;
        private NewAmin8DataGridView grdCRMBasket;
        public UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private BindingSource bndCRMBasket;
        private ClsColumnProperties ColProBasket_ID;
        private ClsColumnProperties ColProBasket_Name;
        private ClsColumnProperties ColProEmail;
        private ClsColumnProperties ColProSMS;
        private ClsColumnProperties ColProFax;
        private UCButton btnCancel = new UCButton();
        private Amin8TextBox txt0 = new Amin8TextBox();

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.grpAll = new UserControls.NewUCGroupPanel();
			this.grdCRMBasket = new NewAmin8DataGridView(this.components);
			this.lblSearch = new UserControls.UCLabel();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.bndCRMBasket = new System.Windows.Forms.BindingSource(this.components);
			this.ColProBasket_ID = new Utilities.ClsColumnProperties();
			this.ColProBasket_Name = new Utilities.ClsColumnProperties();
			this.ColProEmail = new Utilities.ClsColumnProperties();
			this.ColProSMS = new Utilities.ClsColumnProperties();
			this.ColProFax = new Utilities.ClsColumnProperties();
			this.grpAll.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdCRMBasket)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bndCRMBasket)).BeginInit();
			this.SuspendLayout();
			//
			//grpAll
			//
			this.grpAll.Controls.Add(this.grdCRMBasket);
			this.grpAll.Controls.Add(this.lblSearch);
			this.grpAll.Controls.Add(this.amin8BubbleBar1);
			this.grpAll.CustomizableEdges = ((DevComponents.DotNetBar.Validator.BorderSide)((((DevComponents.DotNetBar.Validator.BorderSide.Right | DevComponents.DotNetBar.Validator.BorderSide.Top) | DevComponents.DotNetBar.Validator.BorderSide.Bottom))));
			this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpAll.Location = new System.Drawing.Point(0, 0);
			this.grpAll.Name = "grpAll";
			this.grpAll.Size = new System.Drawing.Size(590, 404);
			this.grpAll.Style.LineColor1 = System.Drawing.Color.FromArgb(25, 95, 160);
			this.grpAll.TabIndex = 36043;
			//
			//grdCRMBasket
			//
			this.grdCRMBasket.AllowUserToAddRows = false;
			this.grdCRMBasket.AllowUserToDeleteRows = false;
			this.grdCRMBasket.AllowUserToResizeColumns = false;
			this.grdCRMBasket.AllowUserToResizeRows = false;
			this.grdCRMBasket.AutoGenerateColumns = false;
			this.grdCRMBasket.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdCRMBasket.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grdCRMBasket.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grdCRMBasket.ColumnReadOnly = false;
			this.grdCRMBasket.DataMember = "";
			this.grdCRMBasket.DataNavigator = null;
			this.grdCRMBasket.DataSource = this.bndCRMBasket;
			DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			DataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdCRMBasket.DefaultCellStyle = DataGridViewCellStyle1;
			this.grdCRMBasket.Location = new System.Drawing.Point(1, 1);
			this.grdCRMBasket.Name = "grdCRMBasket";
			this.grdCRMBasket.PrimaryColumn = "";
			this.grdCRMBasket.ReadOnly = true;
			this.grdCRMBasket.RowHeadersVisible = false;
			this.grdCRMBasket.SelectMember = "";
			this.grdCRMBasket.Size = new System.Drawing.Size(587, 376);
			this.grdCRMBasket.TabIndex = 51421;
			//
			//lblSearch
			//
			this.lblSearch.BackColor = System.Drawing.Color.Transparent;
			this.lblSearch.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.lblSearch.ForeColor = System.Drawing.Color.White;
			this.lblSearch.Location = new System.Drawing.Point(3, 381);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(206, 19);
			this.lblSearch.SymbolColor = System.Drawing.Color.White;
			this.lblSearch.TabIndex = 51588;
			//
			//amin8BubbleBar1
			//
			this.amin8BubbleBar1.AntiAlias = true;
			this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
			this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.amin8BubbleBar1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold);
			this.amin8BubbleBar1.ItemPadding = 3;
			this.amin8BubbleBar1.Location = new System.Drawing.Point(1, 378);
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Size = new System.Drawing.Size(588, 25);
			this.amin8BubbleBar1.TabIndex = 51583;
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
			//
			//bubbleBarTab1
			//
			this.bubbleBarTab1.BarHeight = 85;
			this.bubbleBarTab1.Name = "bubbleBarTab1";
			//
			//bndCRMBasket
			//
			this.bndCRMBasket.DataSource = typeof(DataBaseControlers.viewCRMBasket);
			this.bndCRMBasket.Position = 0;
			//
			//ColProBasket_ID
			//
			this.ColProBasket_ID.ColumnDataPropertyName = "";
			this.ColProBasket_ID.ColumnDynamicWidth = true;
			this.ColProBasket_ID.GridHandles = this.grdCRMBasket;
			this.ColProBasket_ID.HeaderText = "";
			this.ColProBasket_ID.ReadOnly = false;
			this.ColProBasket_ID.Width = 40;
			//
			//ColProBasket_Name
			//
			this.ColProBasket_Name.ColumnDataPropertyName = "Basket_Name";
			this.ColProBasket_Name.ColumnDynamicWidth = false;
			this.ColProBasket_Name.GridHandles = this.grdCRMBasket;
			this.ColProBasket_Name.HeaderText = "نام سبد";
			this.ColProBasket_Name.ReadOnly = false;
			this.ColProBasket_Name.Width = 222;
			//
			//ColProEmail
			//
			this.ColProEmail.ColumnDataPropertyName = "EMail";
			this.ColProEmail.ColumnDynamicWidth = false;
			this.ColProEmail.GridHandles = this.grdCRMBasket;
			this.ColProEmail.HeaderText = "تعداد با ایمیل";
			this.ColProEmail.ReadOnly = false;
			this.ColProEmail.Width = 125;
			//
			//ColProSMS
			//
			this.ColProSMS.ColumnDataPropertyName = "SMS";
			this.ColProSMS.ColumnDynamicWidth = false;
			this.ColProSMS.GridHandles = this.grdCRMBasket;
			this.ColProSMS.HeaderText = "تعداد با همراه";
			this.ColProSMS.ReadOnly = false;
			this.ColProSMS.Width = 125;
			//
			//ColProFax
			//
			this.ColProFax.ColumnDataPropertyName = "Fax";
			this.ColProFax.ColumnDynamicWidth = false;
			this.ColProFax.GridHandles = this.grdCRMBasket;
			this.ColProFax.HeaderText = "تعداد با تلفن";
			this.ColProFax.ReadOnly = false;
			this.ColProFax.Width = 125;
			//
			//BrowseCRMBasket
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(228, 237, 251);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(590, 404);
			this.Controls.Add(this.grpAll);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.GTopicTitleName = "";
			this.Name = "BrowseCRMBasket";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.RightToLeftLayout = true;
			this.Text = "g";
			this.grpAll.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdCRMBasket)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bndCRMBasket)).EndInit();
			this.ResumeLayout(false);

		}


        public BrowseCRMBasket(Utilities.EnSetrr pESetrr, DataBaseControlers.user PCurrentUser, FormState pformState, DataBaseControlers.LinqDataBaseDataContext pdb = null)
		{
            EsetrrBrowse = pESetrr;
            db = pdb != null ? pdb : new LinqDataBaseDataContext();
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			//Add any initialization after the InitializeComponent() call
			this.txt0.Visible = false;
            Load += (s, e) => DoEnter();
		}

		//####################################################################################

		private void DefineKey()
		{
			try {
				// Delete (outside a cell's edit) deletes the current basket
				AddKey(Keys.Delete, () => { if (!grdCRMBasket.IsCurrentCellInEditMode) DoDelete(); });
			} catch (Exception ex) {
				ex.Data["Function"] = "DefineKey";
				throw ex;
			}
		}

		//####################################################################################

		private void DoEnter()
		{
			try {
                DoGlobalEnter();

                // the baskets not deleted
                bndCRMBasket.DataSource = db.viewCRMBaskets.Where(b => !b.Basket_IsDelete).ToList();
                grdCRMBasket.ColumnHeadersHeight = 28;
                grdCRMBasket.DataSource = bndCRMBasket;
                Application.DoEvents();
                grdCRMBasket.ClearSelection();
                grdCRMBasket.CurrentCell = null;
                SetGrid();

                amin8BubbleBar1.Buttons.Clear();
                amin8BubbleBar1.Buttons.Add(new Amin8BubbleBarButton("ث", "انتخاب", Program.Ks));
			    amin8BubbleBar1.Buttons.Add(new Amin8BubbleBarButton("z", "لغو", Program.Ks));
			    amin8BubbleBar1.Buttons.Add(new Amin8BubbleBarButton("x", "حذف", Program.Ks));
			    DefineKey();

                FormatBubbleBarButtons();
            } catch (Exception ex) {
				ex.Data["Function"] = "DoEnter";
				throw ex;
			}
		}

		//####################################################################################

		private void DoExit()
		{
			try {
                DefaultExit();
            }
            catch (Exception ex) {
				ex.Data["Function"] = "DoExit";
				throw ex;
			} finally {
			}
		}

		//####################################################################################

		private void SetGrid()
		{
			try {
                grdCRMBasket.ClearSelection();
				
			} catch (Exception ex) {
				ex.Data["Function"] = "SetGrid";
				throw ex;
			}
		}

		//####################################################################################

		private void Fetch()
		{
			try {
				
				
			} catch (Exception ex) {
				ex.Data["Function"] = "Fetch";
				throw ex;
			}
		}

        //####################################################################################

        public Expression<Func<viewCRMBasket, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            try
            {
                var p = Expression.Parameter(typeof(viewCRMBasket));
                var body = Expression.Call(Expression.PropertyOrField(p, propertyName), filterOperand.ToString(), new Type[] { },
                    Expression.Constant(filterString, typeof(string)));
                return Expression.Lambda<Func<viewCRMBasket, bool>>(body, p);
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "filterMethod";
                throw ex;
            }
        }

		//####################################################################################

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try {
                Close();
			} catch (Exception ex) {
				clsCls.my_ErrorHandling(ex);
			}
		}

		//####################################################################################

		private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
		{
			try {
				switch (e.Button.ToString()) {
                    case "انتخاب":
                        {
                            // the baskets selected (else the current one) are handed back and the list closes
                            LstSelected = grdCRMBasket.SelectedRows.Cast<DataGridViewRow>().Select(r => (viewCRMBasket)r.DataBoundItem).ToList();
                            if (LstSelected.Count == 0 && bndCRMBasket.Current != null)
                                LstSelected.Add((viewCRMBasket)bndCRMBasket.Current);
                            Close();
                            break;
                        }
                    case "حذف":
                        DoDelete();
                        break;
                    case "لغو":
					case "cancel":
						if (amin8BubbleBar1.Buttons[1].Checked == true) {
							amin8BubbleBar1.Buttons[1].Checked = false;
						} else {
							amin8BubbleBar1.Buttons[1].Checked = true;
							Close();
						}
						break;
					
				}
			} catch (Exception ex) {
				ex.Data["Function"] = "amin8BubbleBar1_ButtonClick";
				throw ex;
			}
		}

        //###########################################################################################

        [Description("برای انتخاب سطر دیتاگریو از فرم تنظیمات")]
        private void DoGridSetting()
        {
            try
            {
                DesignColumns.DesignColumns frm = new DesignColumns.DesignColumns(base.GridHandle, EsetrrBrowse.ToString(), false);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoGridSetting";
                throw ex;
            }
        }

        //###########################################################################################

        [Description("برای خروجی اکسل، نام کاربر را هم برای نام فایل در نظر می گیرد")]
        private void DoExportToWord()
        {
            try
            {
                Amin8DataGridView.ExportGrid(base.GridHandle, FileFormat.Word, false, true, null, CurrentUser.LastName);
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoExportToWord";
                throw ex;
            }
        }

        //###########################################################################################

        [Description("برای خروجی اکسل، نام کاربر را هم برای نام فایل در نظر می گیرد")]
        private void DoExportToExcel()
        {
            try
            {
                Amin8DataGridView.ExportGrid(base.GridHandle, FileFormat.Excel, false, true, null, CurrentUser.LastName);
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoExportToExcel";
                throw ex;
            }
        }

        //########################################################################

        [Description("رفتن به اولین سطر")]
        private void DoHome()
        {
            try
            {
                bndCRMBasket.MoveFirst();
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoHome";
                throw ex;
            }
        }

        //########################################################################

        [Description("رفتن به آخرین سطر")]
        private void DoEnd()
        {
            try
            {
                bndCRMBasket.MoveLast();
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoEnd";
                throw ex;
            }
        }

        //########################################################################

        [Description("رفتن به سطر جدید")]
        private void DoAdd()
        {
            try
            {
                bndCRMBasket.AddNew();
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoAdd";
                throw ex;
            }
        }

        //########################################################################

        [Description("رفتن به سطر جاری برای ویرایش")]
        private void DoEdit()
        {
            try
            {
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoEdit";
                throw ex;
            }
        }

        //########################################################################

        [Description("برای حذف سطر جاری")]
        private void DoDelete()
        {
            try
            {
                System.Windows.Forms.DialogResult i;
                i = UCMessageBox.Show("آیا " + GGlobalCaptionRecordName + " جاری حذف شود؟", GGlobalCaptionDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.Yes, MessageBoxOptions.RightAlign);

                if (i == System.Windows.Forms.DialogResult.Yes)
                {
                    (bndCRMBasket.Current as viewCRMBasket).Basket_IsDelete = true;
                    db.SubmitChanges();
                    bndCRMBasket.RemoveCurrent();
                }
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoDelete";
                throw ex;
            }
        }

        //########################################################################

        [Description("برای مرتب کردن دیتاگرید. این تابع بر روی فرم تنظیمات اجرا می شود")]
        private void DoSort()
        {
            try
            {
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoSort";
                throw ex;
            }
        }

        //########################################################################

        [Description("برای جستجو")]
        private void DoSearch()
        {
            try
            {
                //If cleared, stop the search
                if (txt0.Text.Length == 0)
                {
                    Fetch();
                    return;
                }
                bndCRMBasket.DataSource = System.Linq.Queryable.Where(db.viewCRMBaskets, filterMethod(GSearchFildName, txt0.Text, GSearchCriteria));

                lblSearch.SymbolColor = Color.DodgerBlue;
            }
            catch (Exception ex)
            {
                ex.Data["Function"] = "DoSearch";
                throw ex;
            }
        }

        //####################################################################################
        private viewCRMBasket VCRMBasket;
        private LinqDataBaseDataContext db;
        private List<viewCRMBasket> _lstSelected;
        public List<viewCRMBasket> LstSelected
        {
            get { return _lstSelected; }
            set { this._lstSelected = value; }
        }
    }
}
