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
