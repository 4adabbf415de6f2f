using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    public partial class Browse_Guild : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        public UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private Panel panel1;
        Amin8BindingList<guild> AListGuild;
        private NewUCGroupPanel amin8GroupPanel1;
        guild selectedGuild;
        protected override void Dispose(bool disposing)
        {
        }
        private void InitializeComponent()
        {
        }

        // propertys
        public DataBaseControlers.guild ClienteleClubGuild
        { get; set; }

        // metodes

        public Browse_Guild(EnSetrr pESetrr, DataBaseControlers.user pCurrentUser)
        {
            
        }
        private void Browse_Guild_Load(object sender, EventArgs e)
        {
           
        }
        private void Browse_Guild_Shown(object sender, EventArgs e)
        {          
        }
        private void Browse_Guild_KeyDown(object sender, KeyEventArgs e)
        {
           
        }        
        private void Browse_Guild_KeyUp(object sender, KeyEventArgs e)
        {
        }
        private void Browse_Guild_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Every bubble-bar click goes to Evaluate no matter which button raised it; the handler
        /// reads nothing from e.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            Evaluate();
        }       
        private void Evaluate()
        {
        }
        private void fetch()
        {
        }
        /// <summary>
        /// Returns an expression tree rather than a compiled delegate, so a LINQ query provider can
        /// translate the guild filter instead of running it in memory.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<guild, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        private void SetGrid()
        {
        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
        }
        private void DoPrint(bool Preview)
        {
        }
        private void DoPrintWithPreview()
        {
        }
        private void DoPrintWithOutPreview()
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
        private void DoSelectRow()
        {
        }
        private void DoSelectAll()
        {
        }
        private void DoReverseSelect()
        {
           
        }
        private void DefineKey()
        {

        }
        
        private bool IsGuildMatch(guild z)
        {
            return true;
        }
    }
}
