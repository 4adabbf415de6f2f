using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DataBaseControlers;

using DevComponents.DotNetBar;

using Utilities;

using UserControls;

namespace Elsanex
{
    /// <summary>
    /// Browse screen listing the cheques involved in a cheque operation, with counts and sums of
    /// all cheques and of the selected ones.
    /// </summary>
    public class BrowseListChekInAmaliat : Amin8Form
    {
        // Field
        private bool showLevel1;
        internal string OnvanLevel1;
        private bool showLevel2;
        internal string OnvanLevel2;
        private bool showLevel3;
        internal string OnvanLevel3;
        private clsUTChekDaftar objUTChekDaftar;
        private clsUTChekHeader objUTChekHeader;
        private clsDravirix objDravirix;
        internal List<TFViewAmaliatChekResult> ListChekSelected;
        private IContainer components;
        private Amin8BindingList<TFViewAmaliatChekResult> ListChek;
        private NewAmin8DataGridView dataGridView1;
        private TFViewAmaliatChekResult VAmaliatChek;
        private ClsColumnProperties ColPro__recIndex;
        private ClsColumnProperties ColPro__Shobe;
        private ClsColumnProperties ColPro__Sh_hesab;
        private ClsColumnProperties ColPro__code_kf;
        private ClsColumnProperties ColPro__Date_pa_vo;
        private ClsColumnProperties ColPro__Mem;
        private ClsColumnProperties ColPro__NameAmaliatChek;
        private ClsColumnProperties ColPro__san_pa_vo;
        private ClsColumnProperties ColPro__San_no;
        private ClsColumnProperties ColPro__ED_P;
        private ClsColumnProperties ColPro__onvan;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l1;
        private ClsColumnProperties ColPro__nameLevelAfloat_l1;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l2;
        private ClsColumnProperties ColPro__nameLevelAfloat_l2;
        private ClsColumnProperties ColPro__onvanTypeAfloat_l3;
        private ClsColumnProperties ColPro__nameLevelAfloat_l3;
        private Amin8BubbleBar amin8BubbleBar1;
        private UCLabel amin8Label2;
        private UCLabel labCode_bank;
        private UCLabel labMem;
        private UCLabel amin8Label3;
        private UCTableLayoutPanel tableLayoutPanel2;
        private UCLabel amin8Label5;
        private UCLabel amin8Label4;
        private UCLabel labSh_hesab;
        private UCLabel labShobe;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel labMablag;
        private UCLabel laStatus;
        private UCLabel amin8Label1;
        private UCLabel labStatus;
        private UCLabel labTedadSelect;
        private UCLabel labTedad;
        private UCLabel laMablag;
        private UCLabel amin8Label6;
        private UCLabel labMablagSelect;
        private UCLabel laTedad;
        private EventHandler dataGridView1_DataSourceChanged;
        private ClsColumnProperties ColumnProperties__onvanDaftar;
        private EnAmaliatChek EAmaliatChek;
        private EnD_P ED_P;
        private UCTableLayoutPanel TLPnlShowOthereChek;
        private MyCheckBox ChBoxShowOtherChek;
        private UCLabel lblSearch;
        private DstFactor DstBodySanad;
        private long Number;
        private MyCheckBox ChBoxShowOtherChek2;

        // Properties
        public bool ShowOtherChek
        {
            // No backing field: the getter reads the checkbox's current Checked state, and the
            // setter ticks or clears the box, which raises its CheckedChanged event when the value
            // actually changes.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ChBoxShowOtherChek.Checked;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ChBoxShowOtherChek.Checked = value;
            }
        }

        /// <summary>
        /// Mirrors the second checkbox in the same way as ShowOtherChek, so the two flags can
        /// differ.
        /// </summary>
        public bool ShowOtherChek2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ChBoxShowOtherChek2.Checked;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ChBoxShowOtherChek2.Checked = value;
            }
        }

        /// <summary>
        /// Read-only from outside; showLevel1 can only be changed inside this class.
        /// </summary>
        public bool ShowLevel1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showLevel1;
            }
        }

        public bool ShowLevel2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showLevel2;
            }
        }

        public bool ShowLevel3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showLevel3;
            }
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BrowseListChekInAmaliat(EnSetrr pESetrr, user pCurrentUsers, EnAmaliatChek EAmaliatChek, EnD_P ED_P,DstFactor DstBodySanad, List<TFViewAmaliatChekResult> ListChek = null, long number = 0L)
        {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseListChekInAmaliat_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseListChekInAmaliat_Shown(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChBoxShowOtherChek_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Bindings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<TFViewAmaliatChekResult, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        /// <summary>
        /// The kind of call in CallAs is not consulted. Every list change triggers the same
        /// recalculation, with null passed for every count and sum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            this.SetCalculate(null, null, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCalculate(int? Count, decimal? SumMablag, int? CountSelect, decimal? SumMablagSelect)
        {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoShowSanad()
        {
        }

        /// <summary>
        /// Closes the form without any other step. DoEnter does the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
        }

        /// <summary>
        /// Ends exactly like DoExit, so Enter and Exit close the form the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnter()
        {
            base.Close();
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
        private void DoPrintPreviesF2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintF2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrint(bool Preview)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Button names not listed here fall through and do nothing. Each button reaches its
            // action only through the name matched here.
            switch (e.Item.ButtonName)
            {
                case "mbtnSort":
                    this.DoSort();
                    break;

                case "mbtnSearch":
                    this.DoSearch();
                    break;

                case "mbtnExit":
                    this.DoExit();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // There is no current cell when the grid is empty or is being rebound, so nothing is
            // read then.
            if (this.dataGridView1.CurrentCell == null)
            {
                return;
            }
            // The status message is only updated while the first column uses automatic sorting.
            // Otherwise the previous message stays.
            if (this.dataGridView1.Columns[0].SortMode == DataGridViewColumnSortMode.Automatic)
            {
                if (this.dataGridView1.Columns.Contains("RecIndex"))
                {
                    this.Message = this.dataGridView1.CurrentCell.Value.ToString();
                }
                else if (this.dataGridView1.CurrentCell.Value != null)
                {
                    this.Message = this.dataGridView1.CurrentCell.Value.ToString();
                }
                else
                {
                    this.Message = "";
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            }

        /// <summary>
        /// Hotkey setup for this form is handed entirely to the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoSetHotkeyParams()
        {
            this.dataGridView1.DoSetHotkeyParams();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose. The base class is
            // always given the chance to release its own resources.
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
