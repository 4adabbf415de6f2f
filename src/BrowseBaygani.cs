namespace Elsanex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using Microsoft.VisualBasic;
    using UserControls;
    using Utilities;
    using Elsanex;

    public partial class BrowseBaygani : Amin8Form
    {
/// <summary>
/// pselectedRow is optional and defaults to null, so any caller may omit it and every use of it has
/// to allow for null.
/// </summary>
public BrowseBaygani(
	user pCurrentUser, 
	EnSetrr pESetrr, 
	int PTemplate_ID, 
	string PAzDate, 
	string PTaDate, 
	int PAzNumber, 
	int PTaNumber, 
	string PTtype, 
	string PValue, 
	List<int> pselectedRow = null)
            {
			}
            private void DefineKey ()
            {
			}
            private void DoPrintPreviesF2 ()
            {
			}
            private void DoPrintF2 ()
            {
			}
            private void Fetch ()
            {
			}
            /// <summary>
            /// Preview picks between the two print paths, which are reached through
            /// DoPrintPreviesF2 and DoPrintF2.
            /// </summary>
            private void Print (bool Preview)
            {
			}
            private void CloseForm ()
            {
			}
            private void SetGridSize ()
            {
			}
            private void SetGrid ()
            {
			}
            private void DoHome ()
            {
			}
            private void DoEnd ()
            {
			}
            private void DoExit ()
            {
			}
            private void DoAdd ()
            {
			}
            private void DoEdit ()
            {
			}
            private void DoDelete ()
            {
			}
            private void DoSort ()
            {
			}
            private void DoSearch ()
            {
			}
            private void DoDesign ()
            {
			}
            private void DoSetValue ()
            {
			}
            private void DoPrint ()
            {
			}
            private void BrowseBaygani_Load (object sender, EventArgs e)
            {
			}
            private void BrowseBaygani_Shown (object sender, EventArgs e)
            {
			}
            private void grdBayGani_DataSourceChanged (object sender, EventArgs e)
            {
			}
            private void BrowseBaygani_SizeChanged (object sender, EventArgs e)
            {
			}
            private void amin8BubbleBar1_ButtonClick (object sender, ClickEventArgs e)
            {
			}
            private void BrowseBaygani_FormClosing (object sender, FormClosingEventArgs e)
            {
			}
            private void amin8GroupPanel1_SplitterMoved (object sender, SplitterEventArgs e)
            {
			}
    }
}
