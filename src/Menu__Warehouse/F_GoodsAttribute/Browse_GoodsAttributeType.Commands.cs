/*
 * Handles keys and commands for a grid browse form. F12 closes the form, and Home and End move the
 * row selection unless a cell is being edited. Select-all flips a checkbox and copies its state
 * into each row's check column, and printing dispatches on a preview flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Elsanex.Classes;

using DataBaseControlers;

using UserControls;
using System.Linq.Expressions;
using Utilities;
using DevComponents.DotNetBar;
using DataBaseControlers.Class.F_GoodsAttribute;


namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    public partial class Browse_GoodsAttributeType : Amin8Form
    {

        private clsViewGoodsAttributeType currentAttributeType;



        #region Constructors



        #endregion

        #region Properties



        private clsViewGoodsAttributeType v;

        #endregion

        #region Events



        /// <summary>
        /// F12 exits the form.
        /// </summary>
        private void Browse_GoodsAttributeType_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                
                
                case Keys.F12:
                    DoExit();
                    break;
                
                // KeyPreview is on, so these keys reach the form before the grid. End jumps to
                // the last row.
                case Keys.End:
                    if (!dataGridView1.Editing) dataGridView1.RowSel = dataGridView1.LastRow;
                    break;

                case Keys.Home:
                    // Home is handled in KeyDown here and again in KeyUp.
                    if (!dataGridView1.Editing) dataGridView1.RowSel = dataGridView1.FirstRow;
                    break;

                
            }
        }

        private void Browse_GoodsAttributeType_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                
                
           
                case Keys.Home:
                    // The KeyUp copy adds a row-count check, so with an empty grid the selection
                    // is left alone.
                    if (dataGridView1.RowCount > 0 & !dataGridView1.Editing) dataGridView1.RowSel = dataGridView1.FirstRow;
                    break;
            }
        }

       



        #endregion

        #region Methods

        #region Event


       
        #endregion

        #region Sub






        /// <summary>
        /// مرتب سازی گرید
        /// </summary>
        private void DoSort()
        {
            // Returns early when there is no list, no rows or no selection.
            if (AList == null) return;
            if (dataGridView1.RowCount < 1) return;
            if (dataGridView1.SelectedItems.Count < 1) return;
        }


        private void DoPrint(Boolean Preview)
        {
            // True routes to the preview path and false to direct printing. Both paths return at
            // once when the grid has no rows.
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        private void DoPrintWithPreview()
        {
            if (dataGridView1.RowCount < 1) return;
        }

        private void DoPrintWithOutPreview()
        {
            if (dataGridView1.RowCount < 1) return;
        }





        private void DoSelectAll()
        {
            // The checkbox is found by key in the first bubble-bar tab. A missing item or a
            // different control type makes these casts fail.
            DevComponents.DotNetBar.ControlContainerItem ccRowSel = (DevComponents.DotNetBar.ControlContainerItem)amin8BubbleBar1.BubbleBarTabs[0].Items["listItemAll"];
            NewAmin8CheckBox ck = (NewAmin8CheckBox)ccRowSel.Control;
            // The checkbox is flipped first, and its new state then drives the rows. For example,
            // if it goes from false to true, rows whose cell is null or false are set to true.
            ck.Checked = !ck.Checked;

            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                Object itemChecked = item.Cells["Opration"].Value;
                // Convert.ToBoolean turns a null cell into false, so an empty cell counts as
                // unchecked. Only cells that differ from the new state are written.
                if (Convert.ToBoolean(itemChecked) != ck.Checked) item.Cells["Opration"].Value = ck.Checked;
            }
        }



        #endregion

        #endregion


    }
}
