using System;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Excel;

namespace Elsanex
{
    /// <summary>
    /// Browse form listing saved cheque templates in a grid, with toolbar actions for add, edit,
    /// delete, design, first/last row and exit.
    /// </summary>
    public class Browse_Vosol_Check : Amin8Form
    {
        #region VarAndCons
        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel myPanel1;
        private DataBaseControlers.DstAmin dstAmin;
        private Amin8DataGridView tblChkTemplateDataGridView;
        public UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDesign;
        #endregion VarAndCons

        #region InitiliazeComponents
        protected override void Dispose(bool disposing)
        {

        }
        private void InitializeComponent()
        {
        }
        #endregion InitiliazeComponents

        #region Constractor
        public Browse_Vosol_Check(DataBaseControlers.user pCurrentUser, EnSetrr pESetrr)
        {
        }
        #endregion Constractor


        #region Methods

        private void DoEnter()
        {
        }

        private void DoDesign()
        {
        }

        private void DoDelete()
        {
        }

        private void DoEdit()
        {
        }

        private void DoAdd()
        {
        }

        private void DoExit()
        {
        }

        private void DoEnd()
        {
        }

        private void DoHome()
        {
        }

        private void SetGrid()
        {
        }

        private void SetGridSize()
        {
        }
        #endregion Methods
        #region Events

        private void Browse_Vosol_Check_Load(object sender, System.EventArgs e)
        {
        }

        private void Fetch()
        {
        }

        private void Browse_Vosol_Check_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void tblChkTemplateBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        private void Browse_Vosol_Check_Shown(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Each toolbar button Name maps to exactly one Do* method. Names not listed fall through
        /// and do nothing, so a button added in the designer needs a matching case here.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "_New":
                    DoAdd();
                    break;
                case "_Edit":
                    DoEdit();
                    break;
                case "_Delete":
                    DoDelete();
                    break;
                case "_Home":
                    DoHome();
                    break;
                case "_End":
                    DoEnd();
                    break;
                case "_Exit":
                    DoExit();
                    break;
                // Design is a separate toolbar action from Edit and is routed to its own method,
                // DoDesign.
                case "_Design":
                    DoDesign();
                    break;
            }
        }

        private void tblChkTemplateDataGridView_SizeChanged(object sender, EventArgs e)
        {
        }

        private void tblChkTemplateDataGridView_DataSourceChanged(object sender, EventArgs e)
        {
        }
        #endregion Events
    }
}
