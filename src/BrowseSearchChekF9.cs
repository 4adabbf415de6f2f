/*
 * Declares the check-browsing form, which derives from Amin8Form and keeps a list of
 * TFViewAmaliatChekResult rows, a current row and grid column settings. Its designer half hooks
 * the Load and Shown events, the grid's CurrentCellChanged and the checkbox's CheckedChanged to
 * the handlers here. Dispose releases CoreDataBase and the designer container.
 */
#pragma warning disable 108
#pragma warning restore 108
namespace Elsanex
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Utilities;
	using DataBaseControlers;

	
	public partial class BrowseSearchChekF9 : Amin8Form
	{
		private List<TFViewAmaliatChekResult> ListViewChekF9;
		private TFViewAmaliatChekResult Currentchek;
		
		
		/// <summary>
		/// Eleven column-setting objects: one three-field group for each of levels 1 to 3, plus two
		/// standalone settings.
		/// </summary>
		private Utilities.ClsColumnProperties ColPro__san_noAmaliat;
		private Utilities.ClsColumnProperties ColPro__onvanTypeAfloat_l1;
		private Utilities.ClsColumnProperties colpro__ConcatLevel1;
		private Utilities.ClsColumnProperties ColPro__nameLevelAfloat_l1;
		private Utilities.ClsColumnProperties ColPro__onvanTypeAfloat_l2;
		private Utilities.ClsColumnProperties colpro__ConcatLevel2;
		private Utilities.ClsColumnProperties ColPro__nameLevelAfloat_l2;
		private Utilities.ClsColumnProperties ColPro__onvanTypeAfloat_l3;
		private Utilities.ClsColumnProperties colpro__ConcatLevel3;
		private Utilities.ClsColumnProperties ColPro__nameLevelAfloat_l3;
		private Utilities.ClsColumnProperties ColPro__ElectronicCheck;
		
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<در حال انتظار>")]
		public BrowseSearchChekF9(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, TFViewAmaliatChekResult Pchek)
		{
			
		}
		
		/// <summary>
		/// Runs on the form's Load event, as attached in InitializeComponent; Shown fires later,
		/// once the form is first displayed.
		/// </summary>
		private void BrowseSearchChekF9_Load(object sender, System.EventArgs e)
		{
		}
		
		
		private void BrowseSearchChekF9_Shown(object sender, System.EventArgs e)
		{
		}
		
		
		protected override void DoSetHotkeyParams()
		{
		}
		
		private void DoShowSanad()
		{
		}
		
		private void DoEnter()
		{
		}
		
		private void DoSpace()
		{
		}

		private void DoExit()
		{
		}
		
		private void DoDelete()
		{
		}
		
		private void DoEdit()
		{
			
		}
		
		private void dataGridView1_CurrentCellChanged(object sender, System.EventArgs e)
		{
		}
		
		private void chBoxDelEdit_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		
		private void fetch()
		{
		}

		
		private void Bindings()
		{
		}
		
		private void SetGrid()
		{			
		}
		
		private void DefineKey()
		{
		}
		
		private void labChekSerial_Click(object sender, EventArgs e)
		{
		}
		
		protected override void Dispose(bool disposing)
		{
			// The disposing branch runs only on an explicit Dispose, not on finalization;
			// components stays null until InitializeComponent assigns it, hence the check.
			if (disposing) {
				CoreDataBase.Dispose();
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs in both cases so the form's own resources are always freed.
			base.Dispose(disposing);
		}

	}

}
