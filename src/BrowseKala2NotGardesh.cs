/*
 * Lists, read-only in a grid, every row of the non-moving goods view, ordered by goods code, with
 * the row count beside it and a name filter. The constructor builds the controls, binds Escape to
 * closing, then calls fetch, which fills the binding list that the grid's binding source reads.
 * The Load handler then hides and renames grid columns. filterMethod is handed to the list as its
 * filter. Clicks on the bubble bar reach one handler, which routes the delete button to
 * DODeleteAll.
 */
namespace Elsanex
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    using Elsanex.Reports;
    using AccessApplication;
    using DataBaseControlers;
    using ServiceControlers;
    using UserControls;
    using Utilities;

    using Elsanex.Classes;
    using System.Linq;
    using System.Linq.Expressions;


    using Classes;
    using Elsanex;
    #endregion

    public partial class BrowseKala2NotGardesh : Amin8Form
    {

        #region ----- BrowseKala2NotGardesh Class Finalizer (destructor) -----

        #endregion



        #region ----- Constructors -----

        public BrowseKala2NotGardesh(Utilities.EnSetrr pESetrr, user pCurrentUser)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            DefineKey();
            // fetch sets the grid's data source, so it must follow InitializeComponent, which
            // creates the grid, the list and the binding source.
            fetch();
        }

        #endregion



        #region ----- Methodes -----



        #region ----- Event Handlers -----

        private void BrowseKala2NotGardesh_Load(object sender, System.EventArgs e)
        {
            DefinePublicControlledId();
            // the grid makes its columns once it is bound on screen
            SetGrid();
        }

        private void BrowseKala2NotGardesh_Shown(object sender, EventArgs e)
        {
            
        }

        private void BrowseKala2NotGardesh_KeyUp(object sender, KeyEventArgs e)
        {
            
        }

        private void BrowseKala2NotGardesh_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }



        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Every bubble button click arrives here; only the delete button is acted on, and any
            // other button is ignored.
            if (sender.Equals(mbtnDeleteAll))
            {
                DODeleteAll();
            }
        }

        #endregion


        #region ----- Tools -----

        private void Evaluate()
        {

        }

        /// <summary>The goods the non-moving goods dialog wrote last, by code.</summary>
        private void fetch()
        {
            // ReplaceAll swaps in the whole table at once, read through the shared data context;
            // ToList runs the query at this point, so database changes made later are not shown
            // until fetch runs again.
            AListViewKala2NotGardesh.ReplaceAll(LinqDataBaseDataContext.CurrentContext.GetTable<clsViewKala2NotGardesh>().OrderBy(v => v.CodeCala).ToList());
            AListViewKala2NotGardesh.FilterMethod = filterMethod;
            // The grid reads the list through ds, whose DataSource is this list.
            dataGridView1.DataSource = ds;
            lab_Ted_out.Text = AListViewKala2NotGardesh.Count.ToString();
            // The hidden search label acts as an empty-result marker: 0 rows shows it, and 1 or
            // more rows keep it hidden.
            lab_Search.Visible = AListViewKala2NotGardesh.Count == 0;
        }

        /// <summary>
        /// Only the filter text counts; propertyName and filterOperand are ignored, so "bolt" keeps
        /// the rows whose NameCala contains "bolt", whatever column or operand is chosen. A null or
        /// empty text keeps every row.
        /// </summary>
        public Expression<Func<clsViewKala2NotGardesh, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {

            if (String.IsNullOrEmpty(filterString))
                return i => true;

            return v => v.NameCala.Contains(filterString);
        }

        private void SetGrid()
        {
            // Each column is changed only if it exists, so a missing property name is skipped
            // instead of throwing.
            if (dataGridView1.Columns.Contains("ID"))
                dataGridView1.Columns["ID"].Visible = false;
            if (dataGridView1.Columns.Contains("CodeCala"))
                dataGridView1.Columns["CodeCala"].HeaderText = "کد کالا";
            if (dataGridView1.Columns.Contains("NameCala"))
                dataGridView1.Columns["NameCala"].HeaderText = "نام کالا";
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


        enum EnTypeDel
        {
            All,
            One
        }

        private void DODelete(EnTypeDel ETypeDel)
        {
         

        }

        private void DODeleteOne()
        {
        }

        private void DODeleteAll()
        {
        }

        private void DoExit()
        {
            Close();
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


        #endregion


        #region ----- Defines -----

        private void DefineKey()
        {
            this.KeyPreview = true;
            // Escape goes through DoExit, which closes the form.
            DefineKeyDown(Keys.Escape, () => { DoExit(); });
        }

        #endregion


        #endregion

  
    }
}
