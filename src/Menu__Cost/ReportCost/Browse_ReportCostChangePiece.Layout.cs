/*
 * Builds the change-piece browse screen in code: a grid bound to bndCostDomain, a search label and
 * a button bar docked at the bottom, all inside one group panel. Showing the form first installs
 * the key handler and then gives the grid focus, so keyboard input reaches its rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using System.Drawing;
using System.Linq.Expressions;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers;
using UserControls;

namespace Elsanex.Menu__Cost.ReportCost
{
    /// <summary>
    /// Planned against actual use per goods item for one change-piece record, narrowed by cost
    /// domain, goods group and workstation. Rows carry a Cheked flag that is read through
    /// SelectedViewCostChangePiece.
    /// </summary>
    public partial class Browse_ReportCostChangePiece : Amin8Form
    {
        #region variable




        #endregion

        #region Constractors
        #endregion

        #region Events
        /// <summary>
        /// Shown fires once per form, so the key handler is attached only once.
        /// </summary>
        private void frmCostDomain_Shown(object sender, EventArgs e)
        {
            DefineKey();
            dgvCostDomain.Select();
        }





        #endregion
        #region Methods

       

        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource created in InitializeComponent, so disposing it
            // also disposes bndCostDomain.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpAll = new UserControls.NewUCGroupPanel();
            this.dgvCostDomain = new NewAmin8DataGridView();
            this.bndCostDomain = new System.Windows.Forms.BindingSource(this.components);
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.lab_search = new UserControls.UCLabel();
            this.gpAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostDomain)).BeginInit();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.SelectedTab = this.bubbleBarTab1;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Parent = this.amin8BubbleBar1;
            // the bar's buttons, in the order the Enter (first: select) and Escape (eighth: exit) keys click them
            foreach (var button in new[] { new { Name = "colbtnSelect", Text = "انتخاب" }, new { Name = "colbtnAdd", Text = "جدید" }, new { Name = "colbtnEdit", Text = "ویرایش" },
                new { Name = "btnFind", Text = "جستجو" }, new { Name = "colbtnSort", Text = "مرتب سازی" }, new { Name = "btnPrintPreview", Text = "پیش نمایش چاپ" },
                new { Name = "btnPrint", Text = "چاپ" }, new { Name = "btnExit", Text = "خروج" }, new { Name = "btnHome", Text = "ابتدا" }, new { Name = "btnEnd", Text = "انتها" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button.Name, Text = button.Text, Tooltip = button.Text });
            // 
            // lab_search
            // 
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_search.Name = "lab_search";
            // 
            // dgvCostDomain
            // 
            this.dgvCostDomain.DataSource = this.bndCostDomain;
            this.dgvCostDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCostDomain.Name = "dgvCostDomain";
            // 
            // gpAll
            // 
            this.gpAll.Controls.Add(this.dgvCostDomain);
            this.gpAll.Controls.Add(this.lab_search);
            this.gpAll.Controls.Add(this.amin8BubbleBar1);
            this.gpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAll.Name = "gpAll";
            // 
            // Browse_ReportCostChangePiece
            // 
            this.Controls.Add(this.gpAll);
            this.KeyPreview = true;
            this.Name = "Browse_ReportCostChangePiece";
            this.Load += new System.EventHandler(this.frmCostDomain_Load);
            this.Shown += new System.EventHandler(this.frmCostDomain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bndCostDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostDomain)).EndInit();
            this.gpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
