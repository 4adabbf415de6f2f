/*
 * Loads the values of one text-box type and shows them twice: as a checkable tree built from
 * ParentCode links, and as a flat grid. Shown fills the tree, sets grid columns, loads grid data
 * and binds keys, in that order. Enter or a grid double-click turns every checked tree node into a
 * ViewTreeParam in LstSelected and closes the form, so callers read LstSelected after it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    public partial class BrowseTreeParam : Amin8Form
    {
        /// <summary>
        /// Type whose values are loaded; the same id feeds both the tree and the grid.
        /// </summary>
        private int? txtBoxType_ID;
        private List<ViewTreeParam> lstSelected;

        /// <summary>
        /// Stays null until DoEnter runs; a list set by the caller beforehand is appended to, not
        /// replaced.
        /// </summary>
        public List<ViewTreeParam> LstSelected
        {
            get { return lstSelected; }
            set { lstSelected = value; }
        }

        public BrowseTreeParam(DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr, int ptxtBoxType_ID):base(pCurrentUser,pESetrr)
        {
            InitializeComponent();
            txtBoxType_ID = ptxtBoxType_ID;
            // Needed because DoEnter collects checked nodes, not the selected one.
            trvParams.CheckBoxes = true;
        }

        void DefineKey()
        {
            KeyPreview = true;

            // Up and Down move the tree's selection, not the grid's.
            Key_Up = () => trvParams.SelectedNode = NodeUp(trvParams.SelectedNode);
            Key_Down = () => trvParams.SelectedNode = NodeDown(trvParams.SelectedNode);
            Key_Enter = () => DoEnter();
            Key_Exit = () => DoExit();

        }


        private void DoAdd()
        {
        }

        private void DoEditDelete()
        {
        }

        private void DoExit()
        {
            Close();
        }

        /// <summary>
        /// Closes in every case; with nothing checked, LstSelected is left empty or as the caller
        /// set it.
        /// </summary>
        private void DoEnter()
        {
            if (LstSelected == null)
                LstSelected = new List<ViewTreeParam>();

            foreach (TreeNode item in trvParams.GetCheckedNodes())
            {
                // Only nodes tagged with a loaded value are taken; recindex and type are always 0,
                // code22 comes from value1 through gint and desc22 from value2.
                if (item.Tag is clsViewtbltxtboxtypevalue)
                {
                    ViewTreeParam VTree = new ViewTreeParam();
                    VTree.recindex = 0;
                    VTree.type = 0;
                    VTree.code22 = gint((item.Tag as clsViewtbltxtboxtypevalue).value1);
                    VTree.desc22 = (item.Tag as clsViewtbltxtboxtypevalue).value2;

                    LstSelected.Add(VTree);
                }

            }
            Close();
        }

        private void FetTree()
        {


            // Roots are values with ParentCode 0; for example, a value with value1 5 and
            // ParentCode 0 becomes a root, and every value with ParentCode 5 goes beneath it.
            var Lst = CommonFillRelated.GertTblTxtBoxTypeValue(txtBoxType_ID);
            trvParams.Nodes.Clear();
            foreach (clsViewtbltxtboxtypevalue item in Lst.Where(p => p.ParentCode == 0))
            {

                TreeNode CurrNode = new TreeNode();
                CurrNode.Name = item.value1.ToString();
                CurrNode.Text = item.value2;

                CurrNode.Tag = item;

                trvParams.Nodes.Add(CurrNode);
                // Node Name holds value1 as text and Tag holds the whole item, which DoEnter reads
                // back.
                RecursiveAdd(CurrNode, Lst.Where(p => p.ParentCode == item.value1).ToList(), Lst);

            }


        }

        /// <summary>
        /// Each level rescans the full list for children, so building costs grows with the square
        /// of the list size. ParentCode links must form a tree: a value that is its own ancestor
        /// recurses without end.
        /// </summary>
        private void RecursiveAdd(TreeNode CurrNode, List<clsViewtbltxtboxtypevalue> lstTbltxtboxtypevalue, List<clsViewtbltxtboxtypevalue> lstTbltxtboxtypevalueAll)
        {



            foreach (clsViewtbltxtboxtypevalue item in lstTbltxtboxtypevalue)
            {
                TreeNode NewCurrNode = new TreeNode();
                NewCurrNode.Name = item.value1.ToString();
                NewCurrNode.Text = item.value2;
                NewCurrNode.Tag = item;
                CurrNode.Nodes.Add(NewCurrNode);
                RecursiveAdd(NewCurrNode, lstTbltxtboxtypevalueAll.Where(p => p.ParentCode == item.value1).ToList(), lstTbltxtboxtypevalueAll);
            }




        }



        private void SetGrid()
        {
            ResetColumn();
            Amin8ModifyColumn(ColDataGrd3__recIndex, "recIndex", "شماره مسلسل", true);
            Amin8ModifyColumn(ColDataGrd3__TypeName, "TypeName", "عنوان جدول", 200, false);
            Amin8ModifyColumn(ColDataGrd3__value1, "value1", "پارامتر", 200, false);
            Amin8ModifyColumn(ColDataGrd3__value2, "value2", "عنوان", 300, false);
            Amin8ModifyColumn(ColDataGrd3__valuetype, "valuetype", "نوع پارامتر", true);
            Amin8ModifyColumn(ColDataGrd3__parent_code, "parent_code", "پارامتر والد", 200, false);
            Amin8ModifyColumn(ColDataGrd3__pic_index, "pic_index", "شماره عکس", 75,false);
            dataGridView1.ApplySetting(this.Name);
        }

        /// <summary>
        /// Grid shows the same list unfiltered, with no hierarchy.
        /// </summary>
        void fetch()
        {
            var Lst = CommonFillRelated.GertTblTxtBoxTypeValue(txtBoxType_ID);
           
            dataGridView1.DataSource = new Amin8BindingList<clsViewtbltxtboxtypevalue>(Lst);
        }





        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DoEnter();
        }

        private void BrowseTreeParam_Shown(object sender, EventArgs e)
        {
            // Tree background matches the surrounding group panel.
            trvParams.BackColor = gp.GroupColor;
            FetTree();
            SetGrid();
            fetch();
            DefineKey();

        }






    }
}
