/*
 * Lists goods prices in a grid and prints them. Load applies the column layout and calls Fetch.
 * Fetch fills four price group lists in vPriceKala2 and loads the price rows for the site date and
 * currency into a DataTable bound to the grid. Refresh, search and sort all reload everything
 * through Fetch. Printing sends that same DataTable to PrintForm, with a filter line built from
 * the search label and the group lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;

using Debug = System.Diagnostics.Debug;

using Utilities;
using UserControls;
using DataBaseControlers;

namespace Elsanex
{
    public partial class Browse_PriceKala2 : Amin8Form
    {
        /// <summary>
        /// One data context owned by this form instance and reused for every Fetch.
        /// </summary>
        LinqDataBaseDataContext db = new LinqDataBaseDataContext();
        /// <summary>
        /// Holds the group lists filled by Fetch; DoPrint reads group names from it for the filter
        /// line.
        /// </summary>
        clsViewPriceKala2 vPriceKala2 = new clsViewPriceKala2();
        /// <summary>
        /// Replaced on every Fetch and printed as is, so the report matches the last load.
        /// </summary>
        DataTable dtPriceKala2=new DataTable();

        private System.ComponentModel.IContainer components = null;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel grpTakhfifat;
        private Amin8DataGridView dgv;
        public UCLabel lblSearch;


        public Browse_PriceKala2(EnSetrr pESetrr, user pCurrentUser)
        {
            InitializeComponent();

            ///مقدار دهی به این متغیر باعث میشود که حساب و کتاب در این فرم درست انجام شود
            SetLanguage = enLanguage.fa;

            // User and settings are stored in the shared setting object before any hotkey or print
            // option is read from it.
            setting.curUser = pCurrentUser;
            setting.SetSetting(pESetrr);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Events
        /// <summary>
        /// The column layout is set first, then the data is loaded, then the group title font is
        /// rebuilt through Managers.PersistentFont.
        /// </summary>
        private void Browse_PriceKala2_Load(object sender, EventArgs e)
        {
            SetGrid();
            Fetch();
            grpTakhfifat.TitleStyle.Font = Managers.PersistentFont(grpTakhfifat.TitleStyle.Font.ToString(),
                 grpTakhfifat.TitleStyle.Font.Size);

        }
        /// <summary>
        /// Both Refresh and Search only reload data. Print opens the preview path and
        /// PrintWithOutPreview goes through DoPrint(false).
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            string tag = ((BubbleBarButton)e.Item).Tag.ToString();

            switch (tag)
            {
                case "Refresh":
                    DoSearch();
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "Sort":
                    DoSort();
                    break;
                case "Exit":
                    DoExit();
                    break;
                case "End":
                    DoEnd();
                    break;
                case "Home":
                    DoHome();
                    break;
                case "Print":
                    DoPrintPrevies();
                    break;
                case "PrintWithOutPreview":
                    DoPrint();
                    break;
              
            }

        }

        private void DoSearch()
        {
            Fetch();
        }
        private void DoSort()
        {

            NewSortForm SortForm = new NewSortForm(dgv);

            // When the sort dialog returns OK, all five procedures run again and the grid is
            // rebound.
            if (SortForm.ShowDialog() == DialogResult.OK)
                Fetch();
        }
        private void DoExit()
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// The wait cursor is reset to default on both the empty-grid path and the normal path.
        /// </summary>
        private void DoEnd()
        {

            Cursor = Cursors.WaitCursor;
            dgv.Focus();
            if (dgv.Rows.Count == 0)
            {
                Cursor = Cursors.Default;
                return;
            }
            dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells[dgv.CurrentCell.ColumnIndex];

            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Moves to the first row in the current column; an empty grid only gets focus.
        /// </summary>
        private void DoHome()
        {
            Cursor = Cursors.WaitCursor;
            dgv.Focus();
            if (dgv.Rows.Count == 0)
            {
                Cursor = Cursors.Default;
                return;
            }
            dgv.CurrentCell = dgv.Rows[0].Cells[dgv.CurrentCell.ColumnIndex];
            Cursor = Cursors.Default;

        }

        #endregion
        #region Methods


        private void SetGrid()
        {
            columnManager1.SetPreDefinedDataGridView("PriceKala2");
            

        }
        /// <summary>
        /// Every call reruns the four group procedures and the price procedure for Basecfg.DateSite
        /// and Basecfg.Curr. The grid is then bound to the new table.
        /// </summary>
        private void Fetch()
        {
            vPriceKala2.PriceGroupKalas = db.sp_PriceGroupKala().ToList();
            vPriceKala2.PriceGroup1s = db.sp_PriceGroup1().ToList();
            vPriceKala2.PriceGroup2s = db.sp_PriceGroup2().ToList();
            vPriceKala2.PriceGroup3s =db.sp_PriceGroup3().ToList();
            dtPriceKala2=db.sp_PriceKala2(Basecfg.DateSite, Basecfg.Curr).ToDataTable();
            dgv.DataSource = dtPriceKala2;


        }
        /// <summary>
        /// Copies the key and modifier for five buttons from setting.
        /// </summary>
        private void DefineKey()
        {
            btnEnd.Hotkey.HotKey = setting.KEnd;
            btnEnd.Hotkey.HotKeyModifiers = setting.AltEnd;

            btnHome.Hotkey.HotKey = setting.KHome;
            btnHome.Hotkey.HotKeyModifiers = setting.AltHome;

            btnSort.Hotkey.HotKey = setting.KSort;
            btnSort.Hotkey.HotKeyModifiers = setting.AltSort;

            btnFind.Hotkey.HotKey = setting.KFind;
            btnFind.Hotkey.HotKeyModifiers = setting.AltFind;

            btnExit.Hotkey.HotKey = setting.KExit;
            btnExit.Hotkey.HotKeyModifiers = setting.AltExit;

        }
        /// <summary>
        /// Closes the form the same way as Exit.
        /// </summary>
        private void DoEnter()
        {
            DoExit();
        }

        //for print
        private void DoPrintPrevies()
        {
            DoPrint(true);
        }
        private void DoPrint()
        {
            DoPrint(false);
        }


        /// <summary>
        /// With an empty search label the filter line is fixed text. Otherwise it joins the label
        /// text with the first name from the group 3 and group 2 lists and the first entry's
        /// PriceGroup1; an empty list gives null from FirstOrDefault, which prints as empty text.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            if (vPriceKala2 == null)
                return;
            string searchFilter = "";
            if (string.IsNullOrEmpty(lblSearch.Text))
                searchFilter = "بدون فیلتر";
            else
                searchFilter = string.Format(
                             "مشخصات کالا:{0} || نام گروه درجه3:{1} || نام گروه درجه2:{2} || نام گروه درجه1:{3} "
                             , lblSearch.Text, vPriceKala2.PriceGroup3s.Select(s => s.Name).FirstOrDefault(),
                             vPriceKala2.PriceGroup2s.Select(s => s.Name).FirstOrDefault(),
                             vPriceKala2.PriceKalas.ToList()[0].PriceGroup1);
            using (DataSources.MasterClass _MasterClass = new DataSources.MasterClass("Browse_PriceKalas", searchFilter,
               "", string.Format(PersianCulture.Instance, "تاریخ {0}", DateTime.Now), lblTitle.Text, "तकला तकला तकला", "", "", "", "", ""))
            {
                PrintForm prnFrm = new PrintForm(PreviewZoom.PageWidth);
                prnFrm.SetDataTable(dtPriceKala2);
                prnFrm.SetBaseData(Basecfg, _MasterClass);
                prnFrm.SetDictionary("PriceKala2", "DAL.Frm_Print.PriceKala2.xml");
                prnFrm.FormName = this.Name;
                // When Preview is false, UsePreview is called with two margin strings and
                // MaxNoOfPages is set to 80. The preview path keeps PrintForm's defaults.
                if (!Preview)
                {
                    prnFrm.UsePreview("0.6cm", "0.2cm");
                    prnFrm.MaxNoOfPages = 80;
                }
                prnFrm.ShowDialog(this);
            }
        }





        #endregion
    }
}
