using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Utilities;
using DataBaseControlers;
using RichTextBoxExtended;
using UserControls;

namespace Elsanex
{
    public partial class Browse_SelectSynehKar : Fennotro8Form
    {
        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel lblSearch;
        Fennotro8DataGridView dataGridView1;
        UserControls.NewUCGroupPanel gp;
        Fennotro8BubbleBar fennotro8BubbleBar1;
        DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        public System.Data.DataView dv;
        private string searchExpr;
        private string[] searchFields;
        private string finalFilter;
        System.Data.DataTable dtSynehKar;
        /// <summary>
        /// codeSynehKar, nameSynehKar and RecordID are public so the caller can read the chosen
        /// record after the dialog closes.
        /// </summary>
        public int codeSynehKar;
        public string nameSynehKar;
        public System.Guid RecordID;
        Enssharh Essharh;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Browse_SelectSynehKar(Enssharh Essharh, user pCurrentUser, EnSetrr pESetrr)
        {
            // When ArshadKade is false, the first three bubble bar items are disabled by position.
            // Those buttons must stay at indexes 0 to 2, and the bar needs at least three items
            // for this to work.
            if (!ArshadKade)
            {
                fennotro8BubbleBar1.Items[0].Enabled = false;
                fennotro8BubbleBar1.Items[1].Enabled = false;
                fennotro8BubbleBar1.Items[2].Enabled = false;
            }
            // DefineKey runs before the Essharh field is assigned below, so it cannot rely on that
            // field.
            DefineKey();
            this.Essharh = Essharh;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSort()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoDelete()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEdit()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoAdd()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoExit()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEnter()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoHome()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_SelectSynehKar_Load(object sender, EventArgs e)
        {
            SetGrid();
            SetGridSize();
            // Width follows the primary monitor, not the one the form opens on; a 1920-pixel-wide
            // primary screen gives 1820. SetGridSize has already run, so it sees the width from
            // before this line.
            this.Width = SystemInformation.PrimaryMonitorSize.Width - 100;
            SetStyle();
            fetch();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGridSize()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fetch()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_SelectSynehKar_Shown(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
