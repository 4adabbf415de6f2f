/*
 * Shows the rows GetInLineWorkStation_Zayat returns for one CostDomain_ID, with four totals taken
 * from a clsViewCostWorkStation the caller passes in. The constructor fills the total labels right
 * after InitializeComponent; the Load handler fetches the rows and setGrid binds them through
 * BindingSource1 to the grid. Bubble bar buttons dispatch by name to navigation, selection, sort,
 * search, print and exit helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;
using UserControls;
using System.Linq;
using DevComponents.DotNetBar;
using DataBaseControlers;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using Utilities;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DataBaseControlers.Class.F_Cost.View;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers.Class.F_Factor.View;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using DevExpress.XtraCharts.Wizard;
using DevExpress.XtraCharts;
using DevExpress.Utils;

namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_ZayatStonInLineWorkStation : Fennotro8Form
    {
        /// <summary>
        /// The only criterion passed to GetInLineWorkStation_Zayat besides ESetrr.
        /// </summary>
        int CostDomain_ID;
        string nameDomain;
        /// <summary>
        /// Read once in the constructor for the totals; later changes to this object do not reach
        /// the labels.
        /// </summary>
        clsViewCostWorkStation ViewCostWorkStation;
        private DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation view;
        /// <summary>
        /// Rows from the query; BindingSource1's data source and so the list the grid shows.
        /// </summary>
        private Fennotro8BindingList<DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation> lstbndKalaForoushBazaryab;
        private string title;
        private IContainer components;
        private NewFennotro8DataGridView Fennotro8DataGridView1;
        private UCLabel lab_search;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newFennotro8GroupPanel1;
        private BindingSource BindingSource1;
        private UCTableLayoutPanel fennotro8TableLayoutPanel1;
        /// <summary>
        /// labSumTolid, labSumMasraf, labSumPercent and labSumZayat are set from
        /// ViewCostWorkStation in the constructor and not changed afterwards.
        /// </summary>
        private UCLabel labSumTolid;
        private UCLabel la4;
        private UCLabel labSumMasraf;
        private UCLabel la2;
        private UCLabel la5;
        private UCLabel la6;
        private UCLabel labSumPercent;
        private UCLabel labSumZayat;
        /// <summary>
        /// A null ViewCostWorkStation throws NullReferenceException out of the constructor, since
        /// its members are read with no check.
        /// </summary>
        public Browse_ZayatStonInLineWorkStation(EnSetrr pESetrr, user pCurrentUsers, int CostDomain_ID, string nameDomain, clsViewCostWorkStation ViewCostWorkStation)
        {
            this.ESetrr = pESetrr;
            this.CurrentUsers = pCurrentUsers;


            this.CostDomain_ID = CostDomain_ID;
            this.nameDomain = nameDomain;
            this.ViewCostWorkStation = ViewCostWorkStation;

            // The labels are written only after InitializeComponent, which in a designer form
            // creates them.
            InitializeComponent();
            labSumTolid.Text = ViewCostWorkStation.Tedad.ToString();
            labSumMasraf.Text = ViewCostWorkStation.MasrafMostanim.ToString();
            labSumPercent.Text = ViewCostWorkStation.DarsadZayat.ToString();
            // Only Zayat is formatted, with "#,#": 1234567 shows as 1,234,567, and 0 shows as an
            // empty string because # digits are optional. The other three totals use their default
            // ToString.
            labSumZayat.Text = ViewCostWorkStation.Zayat.ToString("#,#");


        }
        private void Browse_ZayatStonInLineWorkStation_Load(object sender, EventArgs e)
        {
            try
            {
                this.Dock = DockStyle.Fill;
                view = new clsViewZayatStonInLineWorkStation(false);
                // the bar lays its buttons in one row: at the top, above the grid, all of them show
                this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;

                // The fetch must precede setGrid, which binds whatever the list holds at that
                // moment; a failure here is logged and setGrid is not reached.
                lstbndKalaForoushBazaryab = view.GetInLineWorkStation_Zayat(ESetrr,CostDomain_ID);


                setGrid();
            }
            catch (Exception ex)
            {
                // Logs message and source only; the form stays open with an unbound grid.
                Program.errHandle.WriteError(ex.Message, ex.Source);
            }
        }
        private void Browse_ZayatStonInLineWorkStation_Shown(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }
        public void setGrid()
        {
            try
            {
                if (!this.DesignMode)
                {
                    // Grid settings are keyed by this form's full type name.
                    Fennotro8DataGridView1.cGridProperty.Initialize(this.GetType().ToString(), "");

                    // Clearing first makes the BindingSource rebind even when given the same list
                    // again.
                    BindingSource1.DataSource = null;
                    BindingSource1.DataSource = lstbndKalaForoushBazaryab;

                    Fennotro8DataGridView1.DataSource = BindingSource1;
                }
            }
            catch (Exception ex)
            {


            }
        }
        private void fetch()
        {
            try
            {
                List<long> lstSelectedRecIndexes = Fennotro8DataGridView1.SelectedRowsID;

                foreach (clsViewZayatStonInLineWorkStation w in lstbndKalaForoushBazaryab)
                {
                    if (lstSelectedRecIndexes.IndexOf(w.cls_ID) < 0)
                        continue;
                }
            }
            catch (Exception ex)
            {
            }

        }
        private void Fennotro8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {


        }
        public Expression<Func<clsViewZayatStonInLineWorkStation, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            //در این متد مقادیری که کاربر می خواهد اعمال کند دریافت می شود

            Expression<Func<clsViewZayatStonInLineWorkStation, bool>> expression = null;

            return expression;

        }
        /// <summary>
        /// این متد جهت پرینت گزارش استفاده می گردد
        /// </summary>
        /// <param name="Preview">اگر بولین درون گیر درست باشد پیش نمایش چانپ باز می شود</param>
        public void DoPrint(bool Preview)
        {
            try
            {

            }
            catch (Exception p)
            {
                Program.errHandle.WriteError(p.Message, p.Source);
            }
        }
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        private void DoExit()
        {
            this.Close();
        }
        /// <summary>
        /// Moves to the first row; any exception from the grid is ignored, so the button then has
        /// no effect.
        /// </summary>
        private void DoHome()
        {
            try
            {
                this.Fennotro8DataGridView1.gotoRecord(EnMove.First);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Same as DoHome but for the last row, with exceptions ignored the same way.
        /// </summary>
        private void DoEnd()
        {
            try
            {
                this.Fennotro8DataGridView1.gotoRecord(EnMove.Last);
            }
            catch (Exception ex)
            {
            }
        }
        private void DoSort()
        {
            Fennotro8DataGridView1.showDialogOnSort();
        }
        /// <summary>
        /// Opens the grid's search dialog; exceptions from it are ignored.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                Fennotro8DataGridView1.showDialogOnSearch();
            }
            catch (Exception ex)
            {
            }
        }
        private void DoSelectRow()
        {
            this.Fennotro8DataGridView1.SelectRowMethod();
        }
        private void DoSelectAll()
        {
            this.Fennotro8DataGridView1.SelectedAll();
        }
        private void DoReverseSelect()
        {
            this.Fennotro8DataGridView1.SelectedReverse();
        }
        private void DefineKey()
        {
        }
        /// <summary>
        /// Each name is compared exactly and every if is tested in turn, so an unrecognised name
        /// does nothing. btnPreview and btnDirectPrint both reach DoPrint, differing only in the
        /// Preview flag.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (e.ButtonName == "btnExit")
            {
                DoExit();
            }
            if (e.ButtonName == "btnPreview")
            {
                DoPrintWithPreview();
            }
            if (e.ButtonName == "btnDirectPrint")
            {
                DoPrintWithOutPreview();
            }
            if (e.ButtonName == "btnHome")
            {
                DoHome();
            }
            if (e.ButtonName == "btnEnd")
            {
                DoEnd();
            }
            if (e.ButtonName == "btnSort")
            {
                DoSort();
            }
            if (e.ButtonName == "btnSearch")
            {
                DoSearch();
            }
            if (e.ButtonName == "btnSelectRow")
            {
                DoSelectRow();
            }
            if (e.ButtonName == "btnSelectAll")
            {
                DoSelectAll();
            }
            if (e.ButtonName == "btnReverse")
            {
                DoReverseSelect();
            }
        }
    }
}
