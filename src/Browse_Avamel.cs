using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// Browse form listing cost factors in a grid, with search and sort, and a Select action for
    /// picking entries.
    /// </summary>
    public class Browse_Avamel : Amin8Form
    {
        #region VarAndCons
        private System.ComponentModel.IContainer components;
        public UCLabel lblSearch;
        private Amin8DataGridView grdAvamel;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel gp;
        private List<int> lst;
        private int Title_Code;
        private bool IsEjbar;
        private String SelectCode;
        private System.Data.DataTable m_dtAvamel;
        private System.Data.DataTable m_dtSelected;
        private System.Data.DataView dv;

        #endregion VarAndCons

        #region InitializeComoponent
        protected override void Dispose(bool disposing)
        {
        }
        private void InitializeComponent()
        {
        }

        #endregion InitializeComoponent

        #region Properties

        /// <summary>
        /// The getter and setter hand over the DataTable reference itself. The caller and this form
        /// share one instance, so changes made through either side are seen by both.
        /// </summary>
        public System.Data.DataTable DTAvamel
        {
            get
            {
                return m_dtAvamel;
            }
            set
            {
                m_dtAvamel = value;
            }
        }
        /// <summary>
        /// Like DTAvamel, this exposes the stored table reference directly rather than a copy.
        /// </summary>
        public System.Data.DataTable dtSelected
        {
            get
            {
                return m_dtSelected;
            }
            set
            {
                m_dtSelected = value;
            }
        }
        #endregion Properties

        #region Constractor
        /// <summary>
        /// Plst defaults to null, PTitle_Code to 0 and PIsEjbar to false, so callers may leave them
        /// out. C# copies optional default values into each call site at compile time. Changing a
        /// default here therefore only affects callers once they are recompiled.
        /// </summary>
        public Browse_Avamel(String pTitle, FormState PFS, DataBaseControlers.user PCurrentUser, EnSetrr pESetrr, List<Int32> Plst = null, Int32 PTitle_Code = 0, Boolean PIsEjbar = false)
        {
        }
        #endregion Constractor

        #region Metohd
        private void DefineKey()
        {
        }

        private void CloseForm()
        {
        }

        private void Fetch()
        {
        }

        private void SetGridSize()
        {
        }

        private void SetGrid()
        {
        }

        private void DoExit()
        {
        }

        private void DoHome()
        {
        }

        private void DoEnd()
        {
        }

        private void DoEnter()
        {
        }

        private void DoSelect()
        {
        }

        private void DoAdd()
        {
        }

        private void DoEdit()
        {
        }

        private void DoDelete()
        {
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }
        #endregion Metohd

        #region Events

        private void Browse_Avamel_Load(object sender, System.EventArgs e)
        {
        }

        private void Browse_Avamel_Shown(object sender, System.EventArgs e)
        {
        }

        private void Browse_Avamel_SizeChanged(object sender, System.EventArgs e)
        {
        }

        private void Browse_Avamel_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void grdAvamel_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void grdAvamel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Toolbar dispatch by button Name covers nine actions, including Sort, Search and Select,
        /// which the template browser does not have. Unmatched names are ignored.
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
                case "_Sort":
                    DoSort();
                    break;
                case "_Search":
                    DoSearch();
                    break;
                case "_Home":
                    DoHome();
                    break;
                case "_End":
                    DoEnd();
                    break;
                // Select is a separate action from Edit and is routed to its own method, DoSelect.
                case "_Select":
                    DoSelect();
                    break;
                case "_Exit":
                    DoExit();
                    break;
            }
        }
        #endregion Events
    }
}
