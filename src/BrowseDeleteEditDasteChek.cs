/*
 * Lists the cheque books (dastechek rows) of one bank, matched by bank name, and lets the user
 * edit or delete the current one. Rows go from the query in fetch into ListDasteChek, then through
 * bindingSource1 and bindingSourceB1 to the grid. Edit and delete both read the current item of
 * bindingSourceB1 and call fetch again afterwards, so the grid matches the database. Load wires
 * the sources and columns before Shown runs the first fetch.
 */
using System;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data.Linq;
using POS_PC.POS;

namespace Elsanex
{
    public partial class BrowseDeleteEditDasteChek : Amin8Form
    {
        private long codebank;
        dastechek DChek;
        /// <summary>
        /// Created once and never replaced: fetch clears and refills this same instance, so the
        /// binding chain built in SetDataSource stays attached across reloads.
        /// </summary>
        private Amin8BindingList<dastechek> ListDasteChek = new Amin8BindingList<dastechek>(new dastechek[0], false, ListChangedType.ItemAdded, true, null);
        private ClsColumnProperties ColPro__recIndex = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__ShomareHesab = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__serial = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__ShomareAval = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__ShomareAkhar = new ClsColumnProperties(true);

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel groupBox1;
        private NewAmin8DataGridView dataGridView1;
        private UserControls.UCButton BtnEdit;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnExit;
        private System.Windows.Forms.Panel panel1;

        public BrowseDeleteEditDasteChek(EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
        }

        private void BrowseDeleteEditDasteChek_Load(object sender, EventArgs e)
        {
            this.ClearControl(this.Controls);
            // SetDataSource runs before SetGrid, so the column properties are applied to a grid
            // that is already bound.
            this.SetDataSource();
            SetGrid();
        }

        private void BrowseDeleteEditDasteChek_Shown(object sender, EventArgs e)
        {
            this.fetch(false);
        }

        /// <summary>
        /// Every call in this class passes false, so the bank name comes from FrmGetBank.BankName.
        /// With true it is read from the current item of bindingSource1 as a SimpleCodeName.
        /// </summary>
        private void fetch(bool getCodeBank)
        {
            try
            {
                string bankname;
             
                if (getCodeBank)
                {
                    bankname = ((SimpleCodeName)this.bindingSource1.Current).Name;
                }
                else
                    bankname = FrmGetBank.BankName;

                // The list is emptied before the query runs. If anything below throws, the empty
                // catch drops the exception and the grid shows whatever rows were added, possibly
                // none.
                ListDasteChek.Clear();
                // Inner join on codeBank = bank.code, filtered by name. A cheque book with no
                // matching bank row is left out, and if two banks share a name, the books of both
                // are listed. Only the cheque book is kept from each result.
                var q = from dasteChek in LinqDataBaseDataContext.CurrentContext.dastechek
                        join bank in LinqDataBaseDataContext.CurrentContext.bank on dasteChek.codeBank equals bank.code
                        where bank.name == bankname 
                        select new { dasteChek, Bank = bank };

                foreach (var item in q.ToList())
                {
                    ListDasteChek.Add(item.dasteChek);
                }
            }
            catch {}
        }
        private void SetDataSource()
        {
            // Both data members are null, so bindingSource1 binds to the list itself and
            // bindingSourceB1 binds to bindingSource1.
            bindingSource1.DataSource = ListDasteChek;
            bindingSource1.DataMember = null;
            this.bindingSourceB1.DataSource = bindingSource1;
            this.bindingSourceB1.DataMember = null;

            dataGridView1.DataSource = this.bindingSourceB1;
            this.dataGridView1.DataMember = this.bindingSource1.DataMember;
            dataGridView1.CpFilterB.SetFilterMethod(this.filterMethod);
        }

        private void SetGrid()
        {
            dataGridView1.SetColPro("_recIndex", ColPro__recIndex);
            dataGridView1.SetColPro("", ColPro__ShomareHesab);
            dataGridView1.SetColPro("", ColPro__serial, "fi");
            dataGridView1.SetColPro("", ColPro__ShomareAval, "fi");
            dataGridView1.SetColPro("", ColPro__ShomareAkhar, "fi");
            dataGridView1.SetPercentWidthForColumnsVisible();

            dataGridView1.SetCulumnSortMode(DataGridViewColumnSortMode.NotSortable);
        }

        public Expression<Func<dastechek, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        #region fanctionMethod
        private void DoNext()
        {
        }

        private void DoExit()
        {
            this.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.DoEdit();
        }

        private void DoEdit()
        {
            if (dataGridView1.RowCount == 0)
                return;
            // The grid's current item, cast to the entity the edit dialog receives.
            DChek = (dastechek)bindingSourceB1.Current;

            // ShowDialog is modal, so the reload below waits until the edit window is closed.
            new EditeDasteChek(this.Eset,CurrentUsers, DChek).ShowDialog(); 
            
            this.fetch(false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DoDelete();
        }

        private void DoDelete()
        {
            if (dataGridView1.RowCount == 0)
                return;
            DChek = (dastechek)bindingSourceB1.Current;
            // Only a Yes answer deletes; any other result leaves the record and the list
            // unchanged.
            if (new frmWarning(CurentSel).ShowDialog() == DialogResult.Yes)
            {
                // DChek is the grid's current row (bindingSourceB1; bindingSource1 keeps its own
                // position). The record is deleted through EditOrCreate, and the list is reloaded
                // so it matches the database.
                this.EditOrCreate(DChek, PosWorkMode.Delete);
                fetch(false);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DoExit();
        }

        private void DefineKey()
        {
            // Each button's Tag must hold a Keys value, because the unboxing cast throws on null
            // or on any other type. The keys run the same handlers as the buttons.
            this.fanctionKeyCollection1.Add((Keys)BtnEdit.Tag, btnEdit_Click);
            this.fanctionKeyCollection1.Add((Keys)btnDelete.Tag, btnDelete_Click);
            this.fanctionKeyCollection1.Add((Keys)btnExit.Tag, btnExit_Click);
        }
        #endregion

    }
}
