using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Linq.Expressions;

using DataBaseControlers;

using DevComponents.DotNetBar;

using Utilities;

using UserControls;

namespace Elsanex
{
    /// <summary>
    /// Browse screen for the monthly journal ledger over a date and voucher range, with sorting,
    /// search and printing.
    /// </summary>
    public class Browse_DaftarhRooznamehMonth : Amin8Form
    {
        // Field
        private Amin8BindingList<clsViewDaftarhRooznamehMonth> AListDaftarhRooznamehMonth;
        private IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        public UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private Panel panel1;
        private NewUCGroupPanel amin8GroupPanel1;


        // Properties
        public clsViewDaftarhRooznamehMonth ViewDaftarhRooznamehMonth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Plain auto-property. Nothing shown here gives it a default other than 0.
        /// </summary>
        public int ColorID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// The date bounds are kept as strings rather than DateTime values.
        /// </summary>
        public string AzTarikh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string TaTarikh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// The voucher bounds are decimal, unlike the string date bounds.
        /// </summary>
        public decimal AzSanad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public decimal TaSanad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Plain auto-property. It defaults to 0 unless it is assigned.
        /// </summary>
        public int RowCountInPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public bool WithEfEkh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Browse_DaftarhRooznamehMonth(EnSetrr pESetrr, user pCurrentUser,
            string AzTarikh, string TaTarikh, decimal AzSanad, decimal TaSanad, int RowCountInPage, bool WithEfEkh)
          {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_Shown(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_KeyUp(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_DaftarhRooznamehMonth_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Each button name maps to exactly one action. Any name not listed is ignored.
            switch (e.Item.ButtonName)
            {
                case "mbtnSort":
                    this.DoSort();
                    break;

                case "mbtnSearch":
                    this.DoSearch();
                    break;

                // The plain print button prints straight away. mbtnPrintViewer is the one that
                // opens a preview.
                case "mbtnPrint":
                    this.DoPrintWithOutPreview();
                    break;

                case "mbtnPrintViewer":
                    this.DoPrintWithPreview();
                    break;

                case "mbtnEvaluate":
                    this.Evaluate();
                    break;

                case "mbtnExit":
                    this.DoExit();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Evaluate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewDaftarhRooznamehMonth, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrint(bool Preview)
        {
            }

        /// <summary>
        /// Thin wrapper, so the preview and direct-print paths share the single DoPrint body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithPreview()
        {
            this.DoPrint(true);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithOutPreview()
        {
            this.DoPrint(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectRow()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectAll()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoReverseSelect()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose. The base class always
            // runs its own cleanup.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }


}
