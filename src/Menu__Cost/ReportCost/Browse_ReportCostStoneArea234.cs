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
	public partial class Browse_ReportCostStoneArea234 : Amin8Form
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
		protected override void Dispose(bool disposing)
		{
		}
		private void InitializeComponent()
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
		private void DoPrintWithPreview()
		{
		}
		private void DoPrintWithOutPreview()
		{
		}
	}
}
