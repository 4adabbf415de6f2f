/*
 * Declares a Windows Forms window, derived from Fennotro8Form, built from a long codeHesab with
 * its OnvanHesab text, an int codeAnbar with its nameAnbar text, and two strings, pAzTarikh and
 * pTaTarikh. Each of these goes into a field of its own. A DataView and the strings searchExpr,
 * searchFields and finalFilter sit behind a Fennotro8DataGridView. Count and amount labels sit in
 * three table layout panels. Print (with and without preview), row selection, search and sort are
 * split into private methods. These sit beside handlers for load, resize end, shown, bubble bar
 * clicks and grid data source changes.
 */
namespace Elsanex
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using UserControls;

    public class browseReportTakh14 : Fennotro8Form
    {
        private DataView dv;
        private string searchExpr;
        /// <summary>
        /// This is a string array that starts null, so it must be assigned before it is looped over
        /// or indexed.
        /// </summary>
        private string[] searchFields;
        private string finalFilter;
        /// <summary>
        /// codeHesab is a long while codeAnbar is an int. So a value such as 3,000,000,000 fits the
        /// first but would overflow the second, whose limit is 2,147,483,647.
        /// </summary>
        private long codeHesab;
        private string OnvanHesab;
        private int codeAnbar;
        private string nameAnbar;
        /// <summary>
        /// Both values are held as plain strings rather than DateTime, so assigning them runs no
        /// format or range check.
        /// </summary>
        private string AzTarikh;
        private string TaTarikh;
        /// <summary>
        /// This int starts at 0 until some method assigns it.
        /// </summary>
        private int column;
        private IContainer components;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel labTedadKol;
        private UCLabel fennotro8Label3;
        private UCLabel labTedadSele;
        private UCLabel fennotro8Label1;
        public UCLabel lblSearch;
        private Fennotro8DataGridView fennotro8DataGridView1;
        private UCTableLayoutPanel tableLayoutPanel2;
        private UCLabel labCode_kf;
        private UCLabel fennotro8Label6;
        private UCLabel labKh_for;
        private UCLabel fennotro8Label8;
        private UCTableLayoutPanel tableLayoutPanel3;
        private UCLabel labMablagKolTakh;
        private UCLabel labMablagKol;
        private UCLabel labPercentTakh;
        private UCLabel fennotro8Label12;
        private UCLabel fennotro8Label14;
        private UCLabel fennotro8Label13;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newFennotro8GroupPanel1;

        /// <summary>
        /// NoInlining keeps each method here as its own stack frame. The argument order here is
        /// EnSetrr first and then user, the reverse of the other two forms. The parameters
        /// codeHesab and OnvanHesab hide the fields of the same names, so storing them needs
        /// this-qualified targets. pAzTarikh and pTaTarikh do not clash with any field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public browseReportTakh14(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, long codeHesab, string OnvanHesab, int codeAnbar, string nameAnbar, string pAzTarikh, string pTaTarikh)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void browseReportTakh14_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void browseReportTakh14_ResizeEnd(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void browseReportTakh14_Shown(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fennotro8DataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With disposing false, as from a finalizer, managed members such as components must be
        /// left alone. Only the true path, through Dispose(), may release them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrint(bool Preview)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithOutPreview()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithPreview()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoReverseSelect()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectAll()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectRow()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGridSize()
        {
        }
    }
}
