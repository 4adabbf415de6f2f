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
	/// <summary>
	/// Form with two grids, stone-area costs and comparisons between cost domains. Each grid has
	/// its own binding list and its own filter builder.
	/// </summary>
	public class Browse_ReportCostStoneArea234 : Amin8Form
	{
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
		private bool showGotr = true;
		/// <summary>
		/// Has no initializer, so it is null until assigned.
		/// </summary>
		private List<clsViewCostDomain> ListViewCostDomain;
		private Amin8BindingList<clsViewCostStoneArea234> lstbndKalaForoushBazaryab = new Amin8BindingList<clsViewCostStoneArea234>();
		private Amin8BindingList<clsViewComparCostBetweenDomain> ABListComparCostBetweenDomain = new Amin8BindingList<clsViewComparCostBetweenDomain>();
		private clsViewCostStoneArea234 view = new clsViewCostStoneArea234();
		private clsViewComparCostBetweenDomain viewComparCostBetweenDomain = new clsViewComparCostBetweenDomain();
		private string title = "";
		private int CostDomain_ID = 0;
		private string nameDomain = "";
		private clsViewCostWorkStation ViewCostWorkStation = new clsViewCostWorkStation();
		protected override void Dispose(bool disposing)
		{
		}
		private void InitializeComponent()
		{
		}
		public Browse_ReportCostStoneArea234(EnSetrr pESetrr, user pCurrentUsers, int CostDomain_ID, string nameDomain, clsViewCostWorkStation ViewCostWorkStation)
		{
		}
		private void Browse_ReportCostStoneArea234_Load(object sender, EventArgs e)
		{
		}
		private void Browse_ReportCostStoneArea234_Shown(object sender, EventArgs e)
		{
		}
		public void setGridCostStoneArea234()
		{
		}
		private void fetchCostStoneArea234()
		{
		}
		/// <summary>
		/// Filter builder for the stone-area grid. It follows the same rules as the comparison
		/// grid's filterMethod.
		/// </summary>
		public System.Linq.Expressions.Expression<Func<clsViewCostStoneArea234, bool>> filterMethodCostStoneArea234(string propertyName, string filterString, FilterOperand filterOperand)
		{
			var parameter = Expression.Parameter(typeof(clsViewCostStoneArea234), "view");
			// propertyName must match a public property of clsViewCostStoneArea234 exactly,
			// including case. Otherwise GetProperty yields null and building the expression
			// throws.
			var left = Expression.Property(parameter, typeof(clsViewCostStoneArea234).GetProperty(propertyName));
			Expression body = null;
			{
				filterString = System.Convert.ToString(filterString);
				//ADD QUOTE FOR STRING
				for (int i = 0; i < filterString.Length; i++)
				{
					System.Char c = filterString[i];
					switch (c)
					{
						case '\'':
							// A quote is doubled before the text becomes the constant, so "it's"
							// is matched as "it''s". The extra i++ moves past the new quote so the
							// original one is not doubled again without end.
							filterString = filterString.Insert(i, "'");
							i++;
							break;
					}
				}
				var right = Expression.Constant(filterString);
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
							// An exact, case-sensitive match through the string equality operator.
							// NotEqualTo is its negation.
							body = Expression.Equal(left, right);
							break;
						}

					case FilterOperand.GreaterThan:
						{
							// In ordinal order "B" is less than "a", since uppercase letters have
							// lower codes, and "100" is less than "20". Only the sign of the
							// result decides the match, not its size.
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
							// A culture-sensitive prefix test, unlike Contains, which matches
							// ordinally.
							var method = typeof(System.String).GetMethod("StartsWith", new Type[] {typeof(System.String)});
							body = Expression.Call(left, method, right);
							break;
						}
				}
			}
			// body stays null for any other operand, and Lambda throws ArgumentNullException.
			return Expression.Lambda<Func<clsViewCostStoneArea234, bool>>(body, parameter);
		}
		private void DoCompare()
		{
		}
		public void setGridComparCostBetweenDomain()
		{
		}
		private void fetchComparCostBetweenDomain(bool WithSetGrid)
		{
		}
		/// <summary>
		/// Evaluate count , sum , avg , and .... of column
		/// </summary>
		private void Amin8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
		{
		}
		/// <summary>
		/// return a expression to filtered
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="filterString"></param>
		/// <param name="filterOperand"></param>
		public System.Linq.Expressions.Expression<Func<clsViewComparCostBetweenDomain, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
		{
			// Builder for the comparison grid, typed to clsViewComparCostBetweenDomain.
			var parameter = Expression.Parameter(typeof(clsViewComparCostBetweenDomain), "view");
			// Throws when propertyName is not a public property of the comparison view. The string
			// operands also require a string property.
			var left = Expression.Property(parameter, typeof(clsViewComparCostBetweenDomain).GetProperty(propertyName));
			Expression body = null;
			{
				filterString = System.Convert.ToString(filterString);
				//ADD QUOTE FOR STRING
				for (int i = 0; i < filterString.Length; i++)
				{
					System.Char c = filterString[i];
					switch (c)
					{
						case '\'':
							// The same quote doubling applies here: "a'b" is compared as "a''b".
							filterString = filterString.Insert(i, "'");
							i++;
							break;
					}
				}
				var right = Expression.Constant(filterString);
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
							// The result is compared with zero because CompareOrdinal may return
							// any magnitude. In this order "Z" sorts before "a".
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
			// If no case matches, body is left null and the lambda cannot be built.
			return Expression.Lambda<Func<clsViewComparCostBetweenDomain, bool>>(body, parameter);
		}
		public void DoPrint(bool Preview)
		{
		}
		private void DoPrintWithPreview()
		{
		}
		private void DoPrintWithOutPreview()
		{
		}
		/// <summary>
		/// close page
		/// </summary>
		private void DoExit()
		{
		}
		/// <summary>
		/// Moves the home.
		/// </summary>
		private void DoHome()
		{
		}
		/// <summary>
		/// Moves the end.
		/// </summary>
		private void DoEnd()
		{
		}
		/// <summary>
		/// sorting list
		/// </summary>
		private void DoSort()
		{
		}
		/// <summary>
		/// search in grid
		/// </summary>
		private void DoSearch()
		{
		}
		/// <summary>
		/// Does the select row.
		/// </summary>
		private void DoSelectRow()
		{
		}
		/// <summary>
		/// Does the select all.
		/// </summary>
		private void DoSelectAll()
		{
		}
		/// <summary>
		/// Does the reverse selection
		/// </summary>
		private void DoReverseSelect()
		{
		}
		/// <summary>
		/// Defines the key.
		/// </summary>
		private void DefineKey()
		{
		}
		private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
		{
		}
		private void BtnShow_Click(object sender, EventArgs e)
		{
		}
	}
}
