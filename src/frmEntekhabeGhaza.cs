using System;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;
using clsDataBase;


namespace Elsanex
{
    /// <summary>
    /// Dialog for picking warehouse food or medicine items into the grid rows of a feeding plan or
    /// a daily status record, from a warehouse code, an item code and a weight.
    /// </summary>
    public class frmEntekhabeGhaza : Amin8Form
    {
        #region Controls
        private IContainer components;
        private BindingSource bsFeedingStructureFoods;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        public UCLabel lblCodeAnbar;
        internal Amin8TextBox txtCodeAnbar;
        public UCLabel labNameAnbar;
        private Amin8DataGridView amin8DataGridView1;
        private TableLayoutPanel tableLayoutPanel1;
        private UCButton btnDeleteRow;
        private UCButton btnAddRow;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        public UCLabel ucLabel1;
        internal Amin8TextBox TxtWeight;
        public UCLabel LabTopicCodeCala;
        internal Amin8TextBox txtCodeCala;
        public UCLabel LabNameCala;
        private UCButton ucButton1;
        #endregion

        #region Fields
        decimal TypeCode;
        EnStoreType EStoreType;

        FormType currentFormType;
        /// <summary>
        /// Set from the isFood flag given to either constructor, so one form serves both item
        /// kinds.
        /// </summary>
        clsDBFishery.ObjectType foodOrMedicine;
        Selects objSelects = new Selects();
        bool isDataGridActive;
        #endregion        

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        #region Properties
        public int CodeAnabar
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public string nameAnbar
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Item codes are held as decimal, while CodeAnabar is an int, so convert when moving
        /// values between them.
        /// </summary>
        public decimal CodeCala
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public string nameCala
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Weight is a double, unlike the decimal codes beside it.
        /// </summary>
        public double MF_Weight
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        #endregion
        /// <summary>
        /// Opens the form for a feeding plan, with the plan's property set; isFood chooses food
        /// items over medicine items.
        /// </summary>
        public frmEntekhabeGhaza(user pCurrentUser, Utilities.EnSetrr pESetrr, clsDBFeedingStructure.FeedingStructurePropertiesSet foodList, string dataMember, bool isFood)
        {
        }

        /// <summary>
        /// Opens the form for a daily status record; unlike the feeding-plan constructor it takes
        /// no user or EnSetrr value.
        /// </summary>
        public frmEntekhabeGhaza(clsDBDailyStatus.DailyStatusPropertiesSet foodList, string dataMember, bool isFood)
        {
        }

        private void frmEntekhabeGhaza_Shown(object sender, EventArgs e)
        {
        }

        private void frmEntekhabeGhaza_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void frmEntekhabeGhaza_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void amin8DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void amin8DataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void amin8DataGridView1_Enter(object sender, EventArgs e)
        {
        }


        private void amin8DataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void amin8DataGridView1_Leave(object sender, EventArgs e)
        {
        }

        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
        }

        private void txtCodeCala_Leave(object sender, EventArgs e)
        {
        }

        private void txtCodeCala_KeyDown(object sender, KeyEventArgs e)
        {
        }
                        
        /// <summary>
        /// بررسی درست یا نادرست بودن کد کالا
        /// </summary>
        private bool CheckAndSetCala(ChekMode mode, bool showMessage)
        {
            return true;
        }

        private void bsFeedingStructureFoods_AddingNew(object sender, AddingNewEventArgs e)
        {
        }
        /// <summary>
        /// حذف سطر جاری 
        /// </summary>       
        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// افزودن سطر جدید به جدول
        /// </summary>       
        private void btnAddRow_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// بارگزاری انبار
        /// </summary>
        private void LoadAnbar(bool IsLoad)
        {
        }

        private void SetDefault(bool isFood)
        {      
        }

        private void AddRow()
        {
        }

        void SetGrid()
        {
        }

        /// <summary>
        /// Both property sets default to null so each constructor can pass only the set that
        /// matches its own record type.
        /// </summary>
        void FillBindingSource(string dataMember, clsDBFeedingStructure.FeedingStructurePropertiesSet feedingStructureFoodsProperties = null, clsDBDailyStatus.DailyStatusPropertiesSet biometriFoodsProperties = null)
        {
        }

        void DeleteSelectedRow()
        {
        }
        
        void DoExit()
        {
        }

        void CloseForm()
        {
        }

        private void ucButton1_Click(object sender, EventArgs e)
        {
        }

        public enum FormType { برنامه, آمار }
    }
}
