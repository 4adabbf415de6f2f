/*
 * Declares a Windows Forms window, derived from Fennotro8Form, whose constructor takes a TaTarikh
 * string, the decimals AzCodeKala, TaCodeKala and CodeGorouhKala, the name text NameGorouhKala, an
 * int CodeAnbar with its NameAnbar text, and two enum settings. Each of these has a matching
 * field. Results sit in the DataTable m_dtCalaMogh, which the DTCalaMogh property exposes, with a
 * DataView dv beside it and a Fennotro8DataGridView named grdCalaMogh. Private methods for search,
 * sort, print, navigation and closing sit beside handlers for load, shown and bubble bar clicks.
 */
namespace Elsanex
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public class frmBrowseCalaMogh : Fennotro8Form
    {
        private IContainer components;
        private Panel panel1;
        public UCLabel lblSearch;
        private NewUCGroupPanel fennotro8GroupPanel1;
        private Fennotro8DataGridView grdCalaMogh;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DataTable m_dtCalaMogh;
        private DataView dv;
        private string TaTarikh;
        /// <summary>
        /// These codes are decimal, so they compare exactly and keep up to 28 or 29 significant
        /// digits. The fields themselves do not require AzCodeKala to be at most TaCodeKala.
        /// </summary>
        private decimal AzCodeKala;
        private decimal TaCodeKala;
        private decimal CodeGorouhKala;
        private string NameGorouhKala;
        private int CodeAnbar;
        private string NameAnbar;
        /// <summary>
        /// Both enum fields hold the member whose value is 0 until the constructor assigns them.
        /// </summary>
        private EnSetPriceInListKala ESetPriceInListKala;
        private EnOperation EOperation;

        /// <summary>
        /// Every parameter carries a p prefix, so none of them hides a field and the fields can be
        /// assigned without this. The argument order, user and then EnSetrr, matches
        /// BrowsePreviewReports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmBrowseCalaMogh(DataBaseControlers.user pCurrentUsers, EnSetrr pESetrr, string pTaTarikh, decimal pAzCodeKala, decimal pTaCodeKala, decimal pCodeGorouhKala, string pNameGorouhKala, int pCodeAnbar, string pNameAnbar, EnSetPriceInListKala pESetPriceInListKala, EnOperation pEOperation)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseForm()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
        }

        /// <summary>
        /// The disposing flag separates a call through Dispose(), where managed members may be
        /// released, from a finalizer call, where they must not be touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnter()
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
        private void DoSearch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmBrowseCalaMogh_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmBrowseCalaMogh_Shown(object sender, EventArgs e)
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

        /// <summary>
        /// Exposes m_dtCalaMogh without a copy, so the caller and the form share one DataTable. The
        /// setter accepts null and leaves dv unchanged.
        /// </summary>
        public System.Data.DataTable DTCalaMogh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_dtCalaMogh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_dtCalaMogh = value;
            }
        }
    }
}
