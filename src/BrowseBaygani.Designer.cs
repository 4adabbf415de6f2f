namespace Elsanex
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using UserControls;
    using Utilities;

    public partial class BrowseBaygani : Amin8Form
    {
        private IContainer components;
        private NewUCGroupPanel amin8GroupPanel1;
        private UCLabel lblSearch;
        private Amin8DataGridView grdBayGani;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private DataTable m_dtBaygani;
        private DataTable m_dtSelected;
        private int m_Baygani_ID;
        private DataView dv;
        private int Template_ID;
        private string AzDate;
        private string TaDate;
        private int AzNumber;
        private int TaNumber;
        private string Ttype;
        private string Value;
        private List<int> selectedRow;

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        public DataTable DTBaygani
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public DataTable DtSelected
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public int Baygani_ID
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
    }
}
