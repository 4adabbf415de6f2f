/*
 * Lists one of two kinds of templates in a grid and lets the user open the matching editor. The
 * kind is fixed in the constructor, and three places read it: Fetch picks the data source,
 * DoDesign picks the editor, and the Load handler picks the title. Load runs the setup in a fixed
 * order: culture, grid structure, key handling, then the first fetch. Each later fetch replaces
 * the bound table and clears SetPreviosPass. Every handler catches its own exceptions and reports
 * the stack trace instead of letting them escape.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using UserControls;
using Utilities;
using DataBaseControlers;

#endregion

namespace Elsanex
{
    public partial class BrowseBayganiTemplate : Amin8Form
    {
        #region Fields

        /// <summary>
        /// Set from the optional constructor argument and exposed through SelectedRows; it stays
        /// null when the caller omits it.
        /// </summary>
        private List<int> m_SelectedRows;
        private DataTable m_dtSelected;
        /// <summary>
        /// Holds the table most recently loaded by Fetch, which is also the grid's DataSource; each
        /// Fetch replaces it.
        /// </summary>
        private DataTable m_dtBayganiTemplate;
        private DataView dv;

        #endregion

        #region Properties

        public List<int> SelectedRows
        {
            get
            {
                return m_SelectedRows;
            }
            set
            {
                m_SelectedRows = value;
            }
        }

        public DataTable dtSelected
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

        public DataTable DTBayganiTemplate
        {
            get
            {
                return m_dtBayganiTemplate;
            }
            set
            {
                m_dtBayganiTemplate = value;
            }
        }

        private int m_BayganiTemplate_ID;

        public int BayganiTemplate_ID
        {
            get
            {
                return m_BayganiTemplate_ID;
            }
            set
            {
                m_BayganiTemplate_ID = value;
            }
        }

        /// <summary>
        /// Rebuilt as an empty dictionary on every Fetch, so any entries in it last only until the
        /// list is next reloaded.
        /// </summary>
        private Dictionary<long, bool> SetPreviosPass;

        #endregion
        
        /// <summary>
        /// Set once in the constructor; any value other than BayganiTemplate takes the Sana branch
        /// in Fetch, DoDesign and the Load handler.
        /// </summary>
        private Utilities.EnTemplateType ETemplateType;

        #region Methods

        
        /// <summary>
        /// InitializeComponent must run first because it creates the grid and bubble bar that later
        /// code uses. The Title argument shows only until Load, which replaces Text with one of two
        /// fixed titles based on the template type.
        /// </summary>
        public BrowseBayganiTemplate(DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr, string Title, Utilities.EnTemplateType pETemplateType, List<int> pSelectedRows = null)
        {
            try
            {
                InitializeComponent();

                CurrentUser = pCurrentUser;
                ESetrr = pESetrr;

                ETemplateType = pETemplateType;
                m_SelectedRows = pSelectedRows;

                this.Text = Title;
            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }

        }

        /// <summary>
        /// With KeyPreview on, the form's KeyDown fires before the focused control's. A key pressed
        /// in the grid therefore reaches KeyPressHandler through both subscriptions unless the
        /// first call marks it handled. The grid is looked up by name through all nested controls,
        /// and nothing is attached if it is not found.
        /// </summary>
        private void DefineKey()
        {
            KeyPreview = true;

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyPressHandler);

            Control[] byArry = this.Controls.Find("grdBayGani", true);
            if (byArry.Length > 0)
                byArry[0].KeyDown += new System.Windows.Forms.KeyEventHandler(KeyPressHandler);
        }

        /// <summary>
        /// The fetching flag is cleared both before the load and in the catch, so a failure cannot
        /// leave it set.
        /// </summary>
        private void DoEnter()
        {
            try
            {
                fetching = false;
                Fetch();
            }
            catch (Exception ex)
            {
                fetching = false;
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        /// <summary>
        /// DataTable.Copy gives the grid its own table, separate from the one the data layer
        /// returns. Rebinding DataSource also raises the grid's DataSourceChanged event.
        /// </summary>
        private void Fetch()
        {
            try
            {
                if (ETemplateType == Utilities.EnTemplateType.BayganiTemplate)
                {
                    m_dtBayganiTemplate = user_BayganiTemplate.getBayganiTemplate().Copy();
                }
                else
                {
                    m_dtBayganiTemplate = user_BayganiTemplate.getSanaTemplate().Copy();
                }

                grdBayGani.DataSource = m_dtBayganiTemplate;

                SetPreviosPass = new Dictionary<long, bool>();
            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        /// <summary>
        /// Worked example with RowCount 10: the threshold is 150 + 150 + 170 = 470. A form 500 high
        /// gets 10 * 20 + 200 = 400, while one 400 high gets 400 - 150 = 250. The test allows 15
        /// per row, but the other branch allows 20. The width is always the form width less 50.
        /// </summary>
        private void SetGridSize()
        {
            int gheight;

            if (this.Height <= 150 + (grdBayGani.RowCount * 15) + 170)
                gheight = this.Height - 150;
            else
                gheight = (grdBayGani.RowCount * 20) + 200;
                        
            grdBayGani.Width = this.Width - 50;
            grdBayGani.Height = gheight;
            
            grdBayGani.HideActiveControl();
        }

        /// <summary>
        /// Called in Load before DoEnter, so the grid is set up before any data is bound to it.
        /// </summary>
        private void SetGrid()
        {
            IniGridUser(grdBayGani);
            GridStruct(ref this.grdBayGani);
        }

        
        #region Action

        #region Navigate

        private void DoHome()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        private void DoEnd()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }

        }
       
        #endregion

        #region Basic

        private void DoExit()
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }

        }

        private void DoAdd()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        private void DoEdit()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        private void DoDelete()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        #endregion

        #region SORT

        private void DoSort()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }


        #endregion

        #region Filter

        private void DoSearch()
        {
            try
            {
               
            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }

        }

        #endregion

        #region Menu

        private void DoDesign()
        {
            try
            {
                // This uses the same template-type test as Fetch, so the editor opened matches the
                // listed templates. It is shown modally, and the list is read again after it.
                if(ETemplateType == Utilities.EnTemplateType.BayganiTemplate)
                {
                    BayganiTemplateEditor frm = new BayganiTemplateEditor();
                    frm.ShowDialog();
                }
                else
                {
                    SanaTemplateEditor frm = new SanaTemplateEditor();
                    frm.ShowDialog();
                }                
                Fetch();
            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        #endregion

        #endregion

        #region Event

        #region Form

        /// <summary>
        /// form_load stays true for the whole setup sequence and is cleared on both the normal path
        /// and the error path. SetGrid must come before DoEnter, because DoEnter binds the data
        /// that the prepared grid displays.
        /// </summary>
        private void BrowseBayganiTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                form_load = true;

                if (ETemplateType == Utilities.EnTemplateType.BayganiTemplate)
                {
                    this.Text = "فرمهای بایگانی";
                }
                else
                {
                    this.Text = "فرمهای صنعت ثنا";
                }

                Validations.SetPersianCulture(this);
                SetGrid();
                DefineKey();
                DoEnter();

                form_load = false;

            }
            catch (Exception ex)
            {
                form_load = false;
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }

        }

        /// <summary>
        /// Runs after Load, once the grid holds data. Positioning happens only when there are rows,
        /// so an empty list just receives focus.
        /// </summary>
        private void BrowseBayganiTemplate_Shown(object sender, EventArgs e)
        {
            try
            {
                grdBayGani.Select();

                if (grdBayGani.RowCount > 0)
                {
                    grdBayGani.MoveTo(0);
                    grdBayGani.SetActiveRowIndex(-1);
                }
            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        private void grdBayGani_DataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the RowCount at the moment of resizing, so the grid's height changes only when the
        /// form is resized, not when Fetch reloads the list.
        /// </summary>
        private void BrowseBayganiTemplate_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                SetGridSize();

            }
            catch (Exception ex)
            {
                ErrorLib.Base.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        #endregion

        #region Menu

        /// <summary>
        /// The tag is lowercased and its ampersands are removed, so the designer tag "m&amp;design"
        /// matches "mdesign". Tags matching neither case do nothing. Errors here are reported
        /// through CurrentUser.ShowError rather than ErrorLib.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            try
            {
                switch (e.Button.Tag.ToString().ToLower().Replace("&", ""))
                {
                    case "mexit":
                        DoExit();
                        break;
                    case "mdesign":
                        DoDesign();
                        break;
                }
            }
            catch (Exception ex)
            {
                CurrentUser.ShowError(this.PointToScreen(new Point(0, 0)), Utilities.EnVer.System, Utilities.EnShowErrors.Exit, ex.StackTrace);
            }
        }

        #endregion

        #endregion

        #endregion

    }
}
