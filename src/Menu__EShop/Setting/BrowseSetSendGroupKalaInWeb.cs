/*
 * Lists ClsViewSetSendGroupKalaInWeb rows in dataGridView1, with a toolbar above and a count and
 * hidden search label below, all laid out by the designer half of this partial class. filterMethod
 * turns a property name, a text and a FilterOperand into a predicate over those rows. It compares
 * strings, orders them ordinally, and throws for an unknown property or an unmatched operand.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Anbar.View;
using DataBaseControlers.Class.F_E_Commerce;
using DataBaseControlers.Class.F_Setting;
using DevExpress.XtraPrinting;
using UserControls;
using Utilities;
namespace Elsanex.Menu__EShop.Setting
{
	public partial class BrowseSetSendGroupKalaInWeb : Amin8Form
	{
		/// <summary>
		/// The designer creates this button hidden and adds it to the toolbar after the fixed
		/// buttons, so it is present but not shown until made visible.
		/// </summary>
		private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
		private NewUCGroupPanel amin8GroupPanel1;
		private Panel panel1;
		private UCTableLayoutPanel tableLayoutPanel1;
		private UCLabel laStatus;
		private UCLabel labSumCount;
		/// <summary>
		/// Public, unlike the other controls, so code outside the form can reach it; the designer
		/// creates it hidden.
		/// </summary>
		public UCLabel lab_Search;
		private NewAmin8DataGridView dataGridView1;
		private BindingSource bindingSource1;
		private Amin8BubbleBar amin8BubbleBar1;
		private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		private ClsViewSetSendGroupKalaInWeb currentView = new ClsViewSetSendGroupKalaInWeb();
		/// <summary>
		/// return a expression to filtered
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="filterString"></param>
		/// <param name="filterOperand"></param>
		public System.Linq.Expressions.Expression<Func<ClsViewSetSendGroupKalaInWeb, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
		{
			// Builds view => view.<propertyName> <op> filterString; for example (p, "x", EndsWith)
			// gives view => view.p.EndsWith("x").
			var parameter = Expression.Parameter(typeof(ClsViewSetSendGroupKalaInWeb), "view");
			var left = Expression.Property(parameter, typeof(ClsViewSetSendGroupKalaInWeb).GetProperty(propertyName));
			Expression body = null;
			{
				// Convert.ToString leaves a null string null, so the Length read in the loop
				// throws for a null filterString.
				filterString = System.Convert.ToString(filterString);
				var searchText = filterString;
				//ADD QUOTE FOR STRING
				for (int i = 0; i < filterString.Length; i++)
				{
					System.Char c = filterString[i];
					switch (c)
					{
						case '\'':
							// Each single quote is doubled, so "a'b" becomes "a''b", while the
							// comparison uses the text as entered. The extra i++ steps past
							// the inserted quote; without it the loop would meet the same quote
							// again and never end.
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
							// right is a string constant, so Equal needs a string property; with
							// any other property type, building the expression throws
							// InvalidOperationException.
							body = Expression.Equal(left, right);
							break;
						}

					case FilterOperand.GreaterThan:
						{
							// Ordering is by char code: property "B" against text "a" gives a
							// negative result because 'B' (66) is below 'a' (97), so GreaterThan
							// drops that row.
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
			// An operand outside the listed cases leaves body null, and Expression.Lambda then
			// throws ArgumentNullException.
			return Expression.Lambda<Func<ClsViewSetSendGroupKalaInWeb, bool>>(body, parameter);
		}
		private void DoPrintWithPreview()
		{
		}
		private void DoPrintWithOutPreview()
		{
		}
	}
}
