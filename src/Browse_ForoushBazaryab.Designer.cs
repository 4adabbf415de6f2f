using Utilities;
using DataBaseControlers;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;

namespace Elsanex
{
    public partial class Browse_ForoushBazaryab
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvForoushBazaryab = new NewAmin8DataGridView();
            this.bndForoushBazaryab = new System.Windows.Forms.BindingSource(this.components);
            this.lab_search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel(); this.lab1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel(); this.lab2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel(); this.lab3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel(); this.lab4 = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel(); this.lab5 = new UserControls.UCLabel();
            this.la6 = new UserControls.UCLabel(); this.lab6 = new UserControls.UCLabel();
            this.la7 = new UserControls.UCLabel(); this.lab7 = new UserControls.UCLabel();
            this.SuspendLayout();
            // 
            // dgvForoushBazaryab
            // 
            this.dgvForoushBazaryab.AllowUserToAddRows = false;
            this.dgvForoushBazaryab.AllowUserToDeleteRows = false;
            this.dgvForoushBazaryab.AutoGenerateColumns = false;
            this.dgvForoushBazaryab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvForoushBazaryab.Name = "dgvForoushBazaryab";
            this.dgvForoushBazaryab.ReadOnly = true;
            this.dgvForoushBazaryab.RowHeadersVisible = false;
            this.dgvForoushBazaryab.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // lab_search
            // 
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_search.Name = "lab_search";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] { this.bubbleBarTab1 });
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(850, 46);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // amin8TableLayoutPanel1: the filters of the report, captions (la) and values (lab)
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 8;
            this.amin8TableLayoutPanel1.RowCount = 4;
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8TableLayoutPanel1.Height = 96;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.la1.Text = "از تاریخ"; this.la2.Text = "تا تاریخ"; this.la3.Text = "گروه کالا"; this.la4.Text = "انبار";
            this.la5.Text = "حساب"; this.la6.Text = "سطح شناور"; this.la7.Text = "شرط سطح";
            this.amin8TableLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.la1, this.lab1, this.la2, this.lab2, this.la3, this.lab3, this.la4, this.lab4,
                this.la5, this.lab5, this.la6, this.lab6, this.la7, this.lab7 });
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Controls.Add(this.dgvForoushBazaryab);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            // 
            // Browse_ForoushBazaryab
            // 
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ForoushBazaryab";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "فروش بازاریاب";
            this.Load += new System.EventHandler(this.Browse_ForoushBazaryab_Load);
            this.Shown += new System.EventHandler(this.Browse_ForoushBazaryab_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private NewAmin8DataGridView dgvForoushBazaryab;
        private UserControls.UCLabel lab_search;
        private UserControls.UCLabel la1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource bndForoushBazaryab;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel lab1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel lab5;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel la6;
        private UserControls.UCLabel la7;
        private UserControls.UCLabel lab6;
        private UserControls.UCLabel lab7;
        private Amin8BindingList<clsViewForoushBazaryab> lstbndForoushBazaryab;
        private string azTarikh;
        private string taTarikh;

        private int codeGorouhKala;
        private string nameGorouhKala;

        private int codeAnbar;
        private string nameAnbar;

        private decimal codeHesab;
        private string nameHesab;

        private string titleExpLevelAfloat;
        private string expLevelAfloat;

        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
    }
}
