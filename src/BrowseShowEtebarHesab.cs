/*
 * Shows a read-only grid of clsViewShowEtebarHesab rows limited to the account codes passed to the
 * constructor. The constructor stores that code list; Load then builds the grid columns, turns the
 * list into an OR-of-equalities filter on CodeHesab, assigns the Fetch delegate and calls
 * fetch(true), which attaches a command and runs the select. The bubble bar's Refresh, Sort,
 * Search, First, End and Exit buttons route to the matching helpers. The binding list
 * AListVShowEtebarHesab is the grid's data source and the state that every step shares.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Utilities;

#endregion

namespace Elsanex {
    public class BrowseShowEtebarHesab : Amin8Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base form handles the rest.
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseShowEtebarHesab));
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.AListVShowEtebarHesab = new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewShowEtebarHesab>(this.components);
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8BubbleBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(199)))));
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.DrawTitleBox = false;
            this.newAmin8GroupPanel1.FlatBorder = true;
            this.newAmin8GroupPanel1.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.newAmin8GroupPanel1, "newAmin8GroupPanel1");
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(0)))), ((int)(((byte)(79)))));
            this.newAmin8GroupPanel1.HorizontalSpacing = 0;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Reverse = true;
            this.newAmin8GroupPanel1.STAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.newAmin8GroupPanel1.ThemeAware = true;
            this.newAmin8GroupPanel1.VerticalSpacing = 0;
            this.newAmin8GroupPanel1.VisualStyle = UserControls.UCGroupPanelVisualStyle.Office2007;
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.DataSource = this.AListVShowEtebarHesab;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // lblSearch
            // 
            this.lblSearch.backColor = System.Drawing.Color.Transparent;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.color1 = System.Drawing.Color.White;
            this.lblSearch.color2 = System.Drawing.Color.Red;
            this.lblSearch.ControlKey = "";
            this.lblSearch.EffectLevel = 30;
            this.lblSearch.Enable3dEffect = true;
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.ForeColor = System.Drawing.Color.Blue;
            this.lblSearch.IsLable = false;
            this.lblSearch.Name = "lblSearch";
            // 
            // AListVShowEtebarHesab
            // 
            this.AListVShowEtebarHesab.AddNewEvent = null;
            this.AListVShowEtebarHesab.cmd = null;
            this.AListVShowEtebarHesab.CurrentItem = null;
            this.AListVShowEtebarHesab.CurrentItemPropertyChanged = null;
            this.AListVShowEtebarHesab.Fetch = null;
            this.AListVShowEtebarHesab.IsSynced = false;
            this.AListVShowEtebarHesab.ViewName = null;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Active = true;
            this.bubbleBarTab1.Category = "";
            resources.ApplyResources(this.bubbleBarTab1, "bubbleBarTab1");
            this.bubbleBarTab1.TabAlignment = DevComponents.DotNetBar.eBubbleButtonAlignment.Near;
            // 
            // amin8BubbleBar1
            // 
            resources.ApplyResources(this.amin8BubbleBar1, "amin8BubbleBar1");
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.ButtonStyle = DevComponents.DotNetBar.eBubbleButtonStyle.Text;
            this.amin8BubbleBar1.Expanded = true;
            this.amin8BubbleBar1.ExpandFill = true;
            this.amin8BubbleBar1.ExpandOnClick = true;
            this.amin8BubbleBar1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.amin8BubbleBar1.ItemWidth = 100;
            this.amin8BubbleBar1.ListenForNavigation = true;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Orientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.amin8BubbleBar1.ParentMenuBubble = null;
            this.amin8BubbleBar1.RecentlyUsedSize = 2;
            this.amin8BubbleBar1.StartButtonAlignment = DevComponents.DotNetBar.eStartButtonAlignment.EndOfBubbleBar;
            this.amin8BubbleBar1.StartButtonVisible = false;
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {this.bubbleBarTab1});
            this.amin8BubbleBar1.TooltipAnimation = DevComponents.DotNetBar.eTooltipAnimation.Fade;
            this.amin8BubbleBar1.TooltipDuration = 20;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // BrowseShowEtebarHesab
            // 
            this.AutoCloseWindow = true;
            this.AutoSaveToINI = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this.CanResizeFrm = true;
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.DrawMainTitle = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BrowseShowEtebarHesab";
            this.ShowUserAccount = false;
            this.TabOrded = false;
            this.Load += new System.EventHandler(this.BrowseGroup_Load);
            this.Shown += new System.EventHandler(this.BrowseGroup_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.amin8BubbleBar1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
		private UserControls.UCLabel lblSearch;
		private NewAmin8DataGridView dataGridView1;
		private Amin8BubbleBar amin8BubbleBar1;
		private BubbleBarTab bubbleBarTab1;
		/// <summary>
		/// Grid data source, set in the designer; filter, command and view name are attached to it
		/// at load time.
		/// </summary>
		private Amin8BindingList<clsViewShowEtebarHesab> AListVShowEtebarHesab;
		private ClsColumnProperties ColPro__Code;
		private ClsColumnProperties ColPro__onvan;
		private ClsColumnProperties ColPro__StrTypeEtebar;
		private ClsColumnProperties ColPro__Etebar;
		private ClsColumnProperties ColPro__ShAghtsadi;
		/// <summary>
		/// Codes the rows are restricted to; an empty list yields a filter that matches nothing.
		/// </summary>
		private List<decimal> ListCodeHesab;



        [MethodImpl(MethodImplOptions.NoInlining)]
        public BrowseShowEtebarHesab(EnSetrr pESetrr, user pCurrentUsers, List<decimal> pListCodeHesab)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
			// The reference is kept and read at Load, so changes the caller makes to the list
			// before the form loads still affect the filter.
			ListCodeHesab = pListCodeHesab;
			CanResizeFrm = true;
			DrawMainTitle = true;
			Title = "مانده حساب";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseGroup_Load(object sender, EventArgs e) {
            SetGrid();
            // Without ProRefrence there is no connection, so the grid keeps its columns but no
            // filter, fetch or key setup happens.
            if (ProRefrence == null) return;

            try {
                // The In branch of filterMethod ignores the bracketed string built here and reads
                // ListCodeHesab directly. For codes {101, 205} the filter becomes VSMSPattern =>
                // VSMSPattern.CodeHesab == 101 || VSMSPattern.CodeHesab == 205. A null list throws
                // in Select, which lands in the catch below.
                AListVShowEtebarHesab.SimpleFilter = filterMethod("CodeHesab", "( " + String.Join(",", ListCodeHesab.Select(a => a.ToString()).ToArray()) + " )",
                                                                       FilterOperand.In);
                // Deferred: the select runs only when fetch calls ExecuteSelect, passing the
                // current user value as the Just parameter.
                Fetch = () => AListVShowEtebarHesab.Fetch(new { Just  = ProRefrence.EnSeda.T_Karbar.ToString() });
            } catch (Exception se) {
                UserControls.UCMessageBox.Show(
                                      "متن خطا :‌" + " " + se.Message + " " + "رخ داده است ، لطفا به بخش پشتیبانی اطلاع دهید",
                                      "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            AListVShowEtebarHesab.ViewName = "ShowEtebarHesab";
            SetDefaultValue();
            DefineKey();
            fetch(true);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseGroup_Shown(object sender, EventArgs e) {
            // Selects every row once the form is first displayed.
            dataGridView1.SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e) {
            ButtonItem buttonItem = e.ButtonItem;
            if (buttonItem == null) return;
            // Unknown names and the addnew, edit, Delete and LockDataRecord buttons do nothing.
            switch (buttonItem.Name) {
                case "addnew":
                    break;
                case "edit":
                    break;
                case "Delete":
                    break;
                case "Refresh":
                    // Passes false so the refresh takes the same path as the initial load, just
                    // flagged as not the load.
                    fetch(false);
                    break;
                case "LockDataRecord":
                    break;
                case "Sort":
                    DoSort();
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "First":
                    DoHome();
                    break;
                case "End":
                    DoEnd();
                    break;
                case "Exit":
                    DoExit();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch(bool isLoade) {
            if (ProRefrence == null) return;
            // List-change notifications stay off while the list is reconfigured and filled, so the
            // grid does not redraw for each row; they are turned back on after the select.
            AListVShowEtebarHesab.RaiseListChangedEvents = false;
            AListVShowEtebarHesab.AllowEdit = true;
            AListVShowEtebarHesab.AllowNew = true;
            // Removal is enabled just below, so every call after the first clears the old
            // controller before the list is rebuilt.
            if (AListVShowEtebarHesab.AllowRemove) {
                AListVShowEtebarHesab.RemoveControler();
            }
            AListVShowEtebarHesab.AllowRemove = true;
            // A fresh command is created on each fetch, so a refresh never reuses the previous
            // one.
            AListVShowEtebarHesab.cmd = ProRefrence.UConnector.CreateCommand();

            // Here Fetch is null only when the filter setup threw. In that case
            // a command is attached but nothing is selected.
            if (Fetch == null) return;
            AListVShowEtebarHesab.ExecuteSelect();
            DeleteControler(typeof(clsViewExitHesab).Name + "0");
            AListVShowEtebarHesab.RaiseListChangedEvents = true;
            dataGridView1.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewShowEtebarHesab, Boolean>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand) {
            // The parameter name appears only inside the built lambda; it has no effect on
            // matching.
            var pattern = Expression.Parameter(typeof (clsViewShowEtebarHesab), "VSMSPattern");

            Expression condition = null;

            if (propertyName != null) {
                Expression operand;
                switch (filterOperand)
                {
                    case FilterOperand.Equals:
                        // The filter text is converted to the property's own type so that
                        // Expression.Equal compares values of the same type.
                        operand = Expression.Equal(Expression.Property(pattern, propertyName), Expression.Constant(ConverterStrToEntitiType(propertyName, filterString, typeof(clsViewShowEtebarHesab))));
                        break;
                    case FilterOperand.Contains:
						// Builds a call to string.Contains with the lowercased text, so
						// propertyName must name a string property.
						operand = Expression.Call(Expression.Property(pattern, propertyName), typeof(string).GetMethod("Contains", new[] { typeof(string) }), Expression.Constant(filterString.ToLower()));
						break;
					case FilterOperand.In:
						List<Expression> ListOr = new List<Expression>();
						Expression ExpreOr = null;
						foreach (object ob in ListCodeHesab)
						{
							// Each boxed code is typed as decimal, so the CodeHesab property must
							// be decimal for Expression.Equal to build.
							ListOr.Add(Expression.Equal(Expression.Property(pattern, propertyName), Expression.Constant(ob, typeof(decimal))));
						}
						foreach (Expression ExpressionOfList in ListOr) {
							ExpreOr = ExpreOr == null ? ExpressionOfList : Expression.OrElse(ExpreOr, ExpressionOfList);
						}
						// With no codes, the constant false filter makes the select return no rows
						// instead of every row.
						operand = ExpreOr ?? Expression.Constant(false);
						break;
					case FilterOperand.None:
                        throw new Amin8Exception(BaseAmin8ExceptionMode.ErrorInFilterOperand);
                    default:
                        throw new Amin8Exception(BaseAmin8ExceptionMode.ErrorInFilterOperand);
                }
				condition = operand;
			}

			// A null propertyName leaves condition null, and Expression.Lambda then throws because
			// a lambda needs a body.
			return Expression.Lambda<Func<clsViewShowEtebarHesab, Boolean>>(condition, pattern);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid() {
            // Clearing the columns and the property list first means a repeat call rebuilds the
            // grid from scratch and does not add duplicate columns.
            dataGridView1.Columns.Clear();
            dataGridView1.AListPropertyName = new List<KeyValuePair<string, Type>>();
            SetdataGridView<clsViewShowEtebarHesab>(dataGridView1, AListVShowEtebarHesab, ClsCol__Sanad);

            // Each column property is joined with an always-true predicate, so the setting applies
            // to every row.
            ColPro__Code.Join(AListVShowEtebarHesab.ColPro("Code"), x => { return true; }, false);
            ColPro__onvan.Join(AListVShowEtebarHesab.ColPro("onvan"), x => { return true; }, false);
            ColPro__StrTypeEtebar.Join(AListVShowEtebarHesab.ColPro("StrTypeEtebar"), x => { return true; }, false);
            ColPro__Etebar.Join(AListVShowEtebarHesab.ColPro("Etebar"), x => { return true; }, false);
			ColPro__ShAghtsadi.Join(AListVShowEtebarHesab.ColPro("ShAghtsadi"), x => { return true; }, false);
			ColPro__Code.HeaderText = ClsMain.GetResourceStr("CodeHesab");
			ColPro__onvan.HeaderText = "عنوان حساب";
			// Columns are looked up by name, so renaming a view property here or in the class
			// breaks these lines with a null column.
			dataGridView1.Columns["Mandeh"].HeaderText = "مانده";
			// "#,0" groups thousands and drops decimals, so 1234567.8 is shown as 1,234,568.
			dataGridView1.Columns["Mandeh"].DefaultCellStyle.Format = "#,0";
			dataGridView1.Columns["Etebar"].DefaultCellStyle.Format = "#,0";
			// CodeHesab drives the filter but stays hidden in the grid.
			dataGridView1.Columns["CodeHesab"].Visible = false;


			ColPro__ShAghtsadi.EndOfGroupColumn = true;


		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDefaultValue()
        {
            // Clears stale rows only when the list is flagged not to load; otherwise the rows are
            // left for fetch to replace.
            if (!AListVShowEtebarHesab.DoNotload) return;
			if (AListVShowEtebarHesab.Count > 0) AListVShowEtebarHesab.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome() {
            if (AListVShowEtebarHesab.Count == 0) return;
            dataGridView1.CurrentItem = AListVShowEtebarHesab[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd() {
            if (dataGridView1.RowCount == 0 || AListVShowEtebarHesab.Count == 0) return;
            // Uses the grid's row count as an index into the list: with 5 rows the current item
            // becomes list item 4. This holds only while the grid shows the list in the same order
            // and length.
            dataGridView1.CurrentItem = AListVShowEtebarHesab[dataGridView1.RowCount - 1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit() {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort() {
            dataGridView1.DoSort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch() {
            dataGridView1.DoSearch();
        }
   
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEdit() {
            dataGridView1.DoEdit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit(DialogResult DResult) {
            dataGridView1.DoExit(DResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey() {
            // Shortcut keys are registered only when the setting mode is networked.
            if (Setrr.EnSetrrMode != EnSetrrMode.NotConnectToNetwork) {
                object pShowKeyCustomSetting = ProRefrence.LSetrr.ShowKeyCustomSettings[Setrr.SetrrKey];
                // The stored setting becomes a shortcut that calls DoEdit only if it is numeric;
                // any other value registers nothing.
                if (ProSecurtystm.IsNumeric(pShowKeyCustomSetting)) {
                    dataGridView1.DefineShortKey(Convert.ToInt32(pShowKeyCustomSetting), DoEdit, ProRefrence.UConnector);
                }
                // The key is released whenever the networked branch runs, whether or not a
                // shortcut was defined.
                ProSecurtystm.ReleaseKey();
            }
        }
    }
}
