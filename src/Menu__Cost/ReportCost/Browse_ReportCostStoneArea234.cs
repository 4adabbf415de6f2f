/*
 * Shows a report form that stacks two grids in a horizontal split. ADGVCostStoneArea234 sits on
 * top and is fed by BSCostStoneArea234. ADGVViewComparCostBetweenDomain sits below and is fed by
 * bSViewComparCostBetweenDomain. A bottom strip holds a hidden search label and BtnShow.
 * InitializeComponent builds this layout and hooks the toolbar, button, list-change, Load and
 * Shown events. filterMethodCostStoneArea234 and filterMethod turn a property name, a text and a
 * FilterOperand into a predicate expression over clsViewCostStoneArea234 and
 * clsViewComparCostBetweenDomain rows, and the two print wrappers differ only in the preview flag
 * they pass to DoPrint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Anbar;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers.Class.F_Cost.View;
using DataBaseControlers.Class.F_Costing;
using DataBaseControlers.Class.F_Setting;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using UserControls;
using Utilities;
namespace Elsanex.Menu__Cost.ReportCost
{
	public partial class Browse_ReportCostStoneArea234 : Amin8Form
	{
		/// <summary>
		/// The toolbar tab and both BindingSources are created with this container in
		/// InitializeComponent, so disposing it releases them too; it stays null until
		/// InitializeComponent runs.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private NewAmin8DataGridView ADGVCostStoneArea234;
		private UCLabel lab_search;
		private Amin8BubbleBar amin8BubbleBar1;
		private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		private NewUCGroupPanel newAmin8GroupPanel1;
		private BindingSource BSCostStoneArea234;
		private SplitContainer splitContainer1;
		private UCTableLayoutPanel ucTableLayoutPanel1;
		private UCLabel ucLabel1;
		private UCLabel ucLabel2;
		private UCLabel ucLabel3;
		private UCLabel ucLabel4;
		private UCLabel ucLabel5;
		private UCLabel ucLabel6;
		private NewAmin8DataGridView ADGVViewComparCostBetweenDomain;
		private UCLabel ucLabel7;
		private UCButton BtnShow;
		private BindingSource bSViewComparCostBetweenDomain;
		protected override void Dispose(bool disposing)
		{
			// disposing is false when reached from a finalizer, where other managed objects must
			// not be touched, so the container is released only on an explicit Dispose; the null
			// check covers a form disposed before InitializeComponent created the container.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Layout is suspended on the form, group panel and split container while children are
		/// added, then resumed once at the end so docking is computed with everything in place.
		/// Controls added later are docked first: the toolbar takes the top edge before the group
		/// panel fills the rest, and inside the panel the bottom strip is placed before the split
		/// container fills what is left. Swapping these Add calls would let a Fill control cover
		/// the others.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.newAmin8GroupPanel1 = new NewUCGroupPanel();
			this.splitContainer1 = new SplitContainer();
			this.ADGVCostStoneArea234 = new NewAmin8DataGridView();
			this.ADGVViewComparCostBetweenDomain = new NewAmin8DataGridView();
			this.BSCostStoneArea234 = new BindingSource(this.components);
			this.bSViewComparCostBetweenDomain = new BindingSource(this.components);
			this.ucTableLayoutPanel1 = new UCTableLayoutPanel();
			this.lab_search = new UCLabel();
			this.BtnShow = new UCButton();
			this.newAmin8GroupPanel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bubbleBarTab1
			// 
			this.bubbleBarTab1.Name = "bubbleBarTab1";
			this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "mbtnSearch", Text = "جستجو" });
			this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "mbtnSortGrid", Text = "مرتب سازی" });
			this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "mbtnPrintPriview", Text = "پیش نمایش چاپ" });
			this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "mbtnPrint", Text = "چاپ" });
			this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "mbtnExit", Text = "خروج" });
			// 
			// amin8BubbleBar1
			// 
			this.amin8BubbleBar1.Dock = DockStyle.Top;
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
			// 
			// ADGVCostStoneArea234: one region's breakdown; ADGVViewComparCostBetweenDomain: the comparison with the other regions
			// 
			this.ADGVCostStoneArea234.DataSource = this.BSCostStoneArea234;
			this.ADGVCostStoneArea234.Dock = DockStyle.Fill;
			this.ADGVCostStoneArea234.Name = "ADGVCostStoneArea234";
			this.ADGVViewComparCostBetweenDomain.DataSource = this.bSViewComparCostBetweenDomain;
			this.ADGVViewComparCostBetweenDomain.Dock = DockStyle.Fill;
			this.ADGVViewComparCostBetweenDomain.Name = "ADGVViewComparCostBetweenDomain";
			this.ADGVViewComparCostBetweenDomain.OnListChanged += this.Amin8DataGridView1_OnListChanged;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.ADGVCostStoneArea234);
			this.splitContainer1.Panel2.Controls.Add(this.ADGVViewComparCostBetweenDomain);
			// 
			// lab_search, BtnShow
			// 
			this.lab_search.Dock = DockStyle.Fill;
			this.lab_search.Name = "lab_search";
			this.lab_search.Visible = false;
			this.BtnShow.Name = "BtnShow";
			this.BtnShow.Text = "چاپ";
			this.BtnShow.Click += new EventHandler(this.BtnShow_Click);
			// 
			// ucTableLayoutPanel1
			// 
			this.ucTableLayoutPanel1.ColumnCount = 2;
			this.ucTableLayoutPanel1.Controls.Add(this.lab_search, 0, 0);
			this.ucTableLayoutPanel1.Controls.Add(this.BtnShow, 1, 0);
			this.ucTableLayoutPanel1.Dock = DockStyle.Bottom;
			this.ucTableLayoutPanel1.Height = 36;
			this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
			// 
			// newAmin8GroupPanel1
			// 
			this.newAmin8GroupPanel1.Controls.Add(this.splitContainer1);
			this.newAmin8GroupPanel1.Controls.Add(this.ucTableLayoutPanel1);
			this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
			this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
			// 
			// Browse_ReportCostStoneArea234
			// 
			this.Controls.Add(this.newAmin8GroupPanel1);
			this.Controls.Add(this.amin8BubbleBar1);
			this.Name = "Browse_ReportCostStoneArea234";
			this.Text = "قیمت تمام شده مناطق";
			this.Load += new EventHandler(this.Browse_ReportCostStoneArea234_Load);
			this.Shown += new EventHandler(this.Browse_ReportCostStoneArea234_Shown);
			this.newAmin8GroupPanel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Builds view =&gt; view.&lt;propertyName&gt; &lt;op&gt; filterString; for example
		/// ("Name", "ab", StartsWith) gives view =&gt; view.Name.StartsWith("ab"). The result is an
		/// expression tree, so a caller can compile it or pass it to a query provider.
		/// </summary>
		public System.Linq.Expressions.Expression<Func<clsViewCostStoneArea234, bool>> filterMethodCostStoneArea234(string propertyName, string filterString, FilterOperand filterOperand)
		{
			var parameter = Expression.Parameter(typeof(clsViewCostStoneArea234), "view");
			// GetProperty returns null for an unknown or non-public name, and Expression.Property
			// then throws ArgumentNullException before any filter is built.
			var left = Expression.Property(parameter, typeof(clsViewCostStoneArea234).GetProperty(propertyName));
			Expression body = null;
			{
				// The string overload of Convert.ToString returns its argument unchanged, so a
				// null filterString stays null and the Length read in the loop throws.
				filterString = System.Convert.ToString(filterString);
				string searchText = filterString;
				//ADD QUOTE FOR STRING
				for (int i = 0; i < filterString.Length; i++)
				{
					System.Char c = filterString[i];
					switch (c)
					{
						case '\'':
							// A quote is doubled in the working copy only; the constant uses
							// searchText, so "it's" is matched as written. The extra i++ moves past the new quote so the
							// original one is not doubled again without end.
							filterString = filterString.Insert(i, "'");
							i++;
							break;
					}
				}
				// The constant is typed string, so every operand below needs a string property:
				// Equal or NotEqual on a numeric property throws InvalidOperationException, and
				// the method-call cases throw ArgumentException.
				var right = Expression.Constant(searchText);
				switch (filterOperand)
				{
					case FilterOperand.Contains:
						{
							// The Type array picks the overload taking one string, which keeps the
							// lookup unambiguous where String has other Contains overloads.
							var method = typeof(System.String).GetMethod("Contains", new Type[] {typeof(System.String)});
							body = Expression.Call(left, method, right);
							break;
						}

					case FilterOperand.DoesNotContain:
						{
							var method = typeof(System.String).GetMethod("Contains", new Type[] {typeof(System.String)});
							body = Expression.Not(Expression.Call(left, method, right));
							break;
						}

					case FilterOperand.EndsWith:
						{
							var method = typeof(System.String).GetMethod("EndsWith", new Type[] {typeof(System.String)});
							body = Expression.Call(left, method, right);
							break;
						}

					case FilterOperand.EqualTo:
						{
							body = Expression.Equal(left, right);
							break;
						}

					case FilterOperand.GreaterThan:
						{
							// CompareOrdinal compares char codes, not culture order: property "10"
							// against text "9" gives a negative result because '1' (49) is below
							// '9' (57), so "10" is not greater than "9", and "Z" sorts before "a".
							var method = typeof(System.String).GetMethod("CompareOrdinal", new Type[] {typeof(System.String), typeof(System.String)});
							// A null instance is passed because CompareOrdinal is static; the
							// property value is the first argument, so the sign reads as the
							// property compared to the text.
							var result = Expression.Call(null, method, left, right);
							var zero = Expression.Constant(0);
							body = Expression.GreaterThan(result, zero);
							break;
						}

					case FilterOperand.GreaterThanOrEqualTo:
						{
							var method = typeof(System.String).GetMethod("CompareOrdinal", new Type[] {typeof(System.String), typeof(System.String)});
							var result = Expression.Call(null, method, left, right);
							var zero = Expression.Constant(0);
							body = Expression.GreaterThanOrEqual(result, zero);
							break;
						}

					case FilterOperand.LessThan:
						{
							var method = typeof(System.String).GetMethod("CompareOrdinal", new Type[] {typeof(System.String), typeof(System.String)});
							var result = Expression.Call(null, method, left, right);
							var zero = Expression.Constant(0);
							body = Expression.LessThan(result, zero);
							break;
						}

					case FilterOperand.LessThanOrEqualTo:
						{
							var method = typeof(System.String).GetMethod("CompareOrdinal", new Type[] {typeof(System.String), typeof(System.String)});
							var result = Expression.Call(null, method, left, right);
							var zero = Expression.Constant(0);
							body = Expression.LessThanOrEqual(result, zero);
							break;
						}

					case FilterOperand.NotEqualTo:
						{
							body = Expression.NotEqual(left, right);
							break;
						}

					case FilterOperand.StartsWith:
						{
							var method = typeof(System.String).GetMethod("StartsWith", new Type[] {typeof(System.String)});
							body = Expression.Call(left, method, right);
							break;
						}
				}
			}
			// If filterOperand matches none of the cases, body is still null and Expression.Lambda
			// throws ArgumentNullException.
			return Expression.Lambda<Func<clsViewCostStoneArea234, bool>>(body, parameter);
		}
		/// <summary>
		/// return a expression to filtered
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="filterString"></param>
		/// <param name="filterOperand"></param>
		public System.Linq.Expressions.Expression<Func<clsViewComparCostBetweenDomain, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
		{
			// Built exactly as in filterMethodCostStoneArea234, only over
			// clsViewComparCostBetweenDomain rows, so the same property, string-typing, ordinal
			// and exception rules hold here.
			var parameter = Expression.Parameter(typeof(clsViewComparCostBetweenDomain), "view");
			var left = Expression.Property(parameter, typeof(clsViewComparCostBetweenDomain).GetProperty(propertyName));
			Expression body = null;
			{
				filterString = System.Convert.ToString(filterString);
				string searchText = filterString;
				//ADD QUOTE FOR STRING
				for (int i = 0; i < filterString.Length; i++)
				{
					System.Char c = filterString[i];
					switch (c)
					{
						case '\'':
							// The same quote doubling touches only the working copy: "a'b" is compared as written.
							filterString = filterString.Insert(i, "'");
							i++;
							break;
					}
				}
				var right = Expression.Constant(searchText);
				switch (filterOperand)
				{
					case FilterOperand.Contains:
						{
							var method = typeof(System.String).GetMethod("Contains", new Type[] {typeof(System.String)});
							body = Expression.Call(left, method, right);
							break;
						}

					case FilterOperand.DoesNotContain:
						{
							var method = typeof(System.String).GetMethod("Contains", new Type[] {typeof(System.String)});
							body = Expression.Not(Expression.Call(left, method, right));
							break;
						}

					case FilterOperand.EndsWith:
						{
							var method = typeof(System.String).GetMethod("EndsWith", new Type[] {typeof(System.String)});
							body = Expression.Call(left, method, right);
							break;
						}

					case FilterOperand.EqualTo:
						{
							body = Expression.Equal(left, right);
							break;
						}

					case FilterOperand.GreaterThan:
						{
							var method = typeof(System.String).GetMethod("CompareOrdinal", new Type[] {typeof(System.String), typeof(System.String)});
							var result = Expression.Call(null, method, left, right);
							var zero = Expression.Constant(0);
							body = Expression.GreaterThan(result, zero);
							break;
						}

					case FilterOperand.GreaterThanOrEqualTo:
						{
							var method = typeof(System.String).GetMethod("CompareOrdinal", new Type[] {typeof(System.String), typeof(System.String)});
							var result = Expression.Call(null, method, left, right);
							var zero = Expression.Constant(0);
							body = Expression.GreaterThanOrEqual(result, zero);
							break;
						}

					case FilterOperand.LessThan:
						{
							var method = typeof(System.String).GetMethod("CompareOrdinal", new Type[] {typeof(System.String), typeof(System.String)});
							var result = Expression.Call(null, method, left, right);
							var zero = Expression.Constant(0);
							// For example, property "apple" against text "b" gives a negative
							// CompareOrdinal result because 'a' precedes 'b', so LessThan keeps
							// the row.
							body = Expression.LessThan(result, zero);
							break;
						}

					case FilterOperand.LessThanOrEqualTo:
						{
							var method = typeof(System.String).GetMethod("CompareOrdinal", new Type[] {typeof(System.String), typeof(System.String)});
							var result = Expression.Call(null, method, left, right);
							var zero = Expression.Constant(0);
							body = Expression.LessThanOrEqual(result, zero);
							break;
						}

					case FilterOperand.NotEqualTo:
						{
							body = Expression.NotEqual(left, right);
							break;
						}

					case FilterOperand.StartsWith:
						{
							var method = typeof(System.String).GetMethod("StartsWith", new Type[] {typeof(System.String)});
							body = Expression.Call(left, method, right);
							break;
						}
				}
			}
			return Expression.Lambda<Func<clsViewComparCostBetweenDomain, bool>>(body, parameter);
		}
		private void DoPrintWithPreview()
		{
			DoPrint(true);
		}
		private void DoPrintWithOutPreview()
		{
			DoPrint(false);
		}
	}
}
