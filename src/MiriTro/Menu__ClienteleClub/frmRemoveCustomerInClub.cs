/*
 * Lists customer-club members in a custom grid and removes the selected one. The constructor
 * checks for a current user. Load then configures the grid, adjusts buttons and titles for the
 * mode in ESetrr and loads the member list from clsDBTel. Removing a member deletes it by mobile
 * number and account code, then reloads the whole list. filterMethodPhoneBook turns a column name,
 * text and operand into a predicate over the list rows. The edit button opens
 * frmAddEditClienteleClubSimple and copies its CustomerName to the clipboard when that form
 * returns OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using DataBaseControlers;
using Utilities;

using UserControls;
namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    public partial class frmRemoveCustomerInClub : Fennotro8Form
    {

        public frmRemoveCustomerInClub(EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            // This runs after InitializeComponent, so txtGroupID exists when EvaluateForm selects
            // it.
            EvaluateForm();
        }

        /// <summary>
        /// This list is replaced as a whole on every fetch and handed to the grid, so the grid
        /// shows only the most recently assigned list.
        /// </summary>
        Fennotro8BindingList<TFClienteleClubCustomerResult> listTFphonebook;
        private void frmRemoveCustomerInClub_Load(object sender, EventArgs e)
        {
            if (this.CurrentUsers == null)
            {
                this.Close();
                return;
            }
            // SetGrid must run before fetch, because fetch casts the grid's CustomeDataGridView to
            // the type SetGrid installs; without it the cast fails or yields null.
            SetGrid();
            DefaultValue();

            fetch();

        }
        private void fetch()
        {
            listTFphonebook = new Fennotro8BindingList<TFClienteleClubCustomerResult>(new DataBaseControlers.clsDBTel(CurrentUsers).getPhoneBookforCustomer());
            NewFennotro8DataGridView.CustomerDataGridViewAllAdd Cf = (NewFennotro8DataGridView.CustomerDataGridViewAllAdd)fennotro8DataGridView1.CustomeDataGridView;
            Cf.ListItemDataGrid = listTFphonebook;
        }


        /// <summary>
        /// The column is matched by comparing propertyName with the names GetPName extracts from
        /// the lambdas, and the first matching column and operand decides the predicate.
        /// </summary>
        public Expression<Func<TFClienteleClubCustomerResult, bool>> filterMethodPhoneBook(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (propertyName ==DataBaseControlers.TFClienteleClubCustomerResult.GetPName(()=>((DataBaseControlers.TFClienteleClubCustomerResult pobj)=>pobj.CustomerName)))
            {
                if (filterOperand == FilterOperand.BeginWith)
                {
                    // Only the filter text is lowercased, and the stored name is compared as is,
                    // so a filter "Ab" becomes "ab" and matches "abc" but not "Abc".
                    return arg => arg.CustomerName.StartsWith(filterString.ToLower());
                }
                else if (filterOperand == FilterOperand.EndWith)
                {
                    return arg => arg.CustomerName.EndsWith(filterString.ToLower());
                }
                else if (filterOperand == FilterOperand.Contains)
                {
                    return arg => arg.CustomerName.Contains(filterString.ToLower());
                }
            }
            if (propertyName == DataBaseControlers.TFClienteleClubCustomerResult.GetPName(() => ((DataBaseControlers.TFClienteleClubCustomerResult pobj) => pobj.Mobile1)))
            {
                if (filterOperand == FilterOperand.BeginWith)
                {
                    // Mobile filters use the text exactly as typed.
                    return arg => arg.Mobile1.StartsWith(filterString);
                }
                else if (filterOperand == FilterOperand.EndWith)
                {
                    return arg => arg.Mobile1.EndsWith(filterString);
                }
                else if (filterOperand == FilterOperand.Contains)
                {
                    return arg => arg.Mobile1.Contains(filterString);
                }
            }



            if (propertyName == DataBaseControlers.TFClienteleClubCustomerResult.GetPName(() => ((DataBaseControlers.TFClienteleClubCustomerResult pobj) => pobj.GroupName)))
            {
                if (filterOperand == FilterOperand.BeginWith)
                {
                    return arg => arg.GroupName.StartsWith(filterString.ToLower());
                }
                else if (filterOperand == FilterOperand.EndWith)
                {
                    return arg => arg.GroupName.EndsWith(filterString.ToLower());
                }
                else if (filterOperand == FilterOperand.Contains)
                {
                    return arg => arg.GroupName.Contains(filterString.ToLower());
                }
            }
            // Any other column or operand gives null, meaning no predicate.
            return null;
        }
       
        private void SetGrid()
        {
            NewFennotro8DataGridView.CustomerDataGridViewAllAdd abcd = new NewFennotro8DataGridView.CustomerDataGridViewAllAdd();
            // The grid view object is installed before its settings are made; the grid's own save
            // button and dgAvaliableEnable are switched off.
            fennotro8DataGridView1.CustomeDataGridView = abcd;
          
            abcd.SizeUc = CustomerMobileAddGridViewDesignSize.SmallWidth;
            abcd.CustomerTelInfo = CustomerTelInfoItemGrid.All;
            abcd.fennotro8BindingListDel.dgAvaliableEnable = false;
            abcd.enableSabtBtn = false;
            
            fennotro8DataGridView1.StatusBarColor = UIColor.SwichColor;
            fennotro8DataGridView1.MiddelColor = System.Drawing.Color.AliceBlue;
            fennotro8DataGridView1.HedarColor = UIColor.SwichColor;
        }

        /// <summary>
        /// Runs from the constructor, before Load. With no current user it shows the message and
        /// Load then closes the form.
        /// </summary>
        private void EvaluateForm()
        {
            txtGroupID.Select(); 
            if ((this.CurrentUsers == null))
            {
                UserControls.UCMessageBox.Show("برای شما مجوز استفاده از این قسمت داده نشده است");
                if (this.IsHandleCreated) this.Close(); 
            }
        }

        private void DefaultValue()
        {
            // In Eslah mode both ternaries give false, so the panel and the delete button are
            // disabled. In Hazf mode the panel ternary gives true and the edit button is disabled.
            // Any other mode sets the title and shows both buttons.
            if ((ESetrr == EnSetrr.Eslah))
            {
                fennotro8GroupPanel1.Enabled = (ESetrr == EnSetrr.Eslah) ? false : true;

                fennotro8Button3.Enabled = (ESetrr == EnSetrr.Eslah) ? false : true; //حذف
                this.Text = "اصلاح";
                UCLabelTitel1.Text = "اصلاح ";

            }
            else if ((ESetrr == EnSetrr.Hazf))
            {
                fennotro8GroupPanel1.Enabled = (ESetrr == EnSetrr.Eslah) ? false : true;
                fennotro8Button1.Enabled = (ESetrr == EnSetrr.Hazf) ? false : true;//اصلاح
            }
            else
            {
                UCLabelTitel1.Text = "حذف مشتری از باشگاه مشتریان ";
                fennotro8Button1.Visible = true;//اصلاح
                fennotro8Button3.Visible = (ESetrr == EnSetrr.Hazf) ? false : true;//حذف      
            }
        }

        private void DoExit_Cancel()
        {
            // The form closes only when the dialog returns Yes.
            DialogResult dialogResult = UCMessageBox.DialogtResultCustomer("");
            if (dialogResult == DialogResult.Yes)
            {
                Close();
            }
        }
        private void DefineKey()
        {
        }
        private void DoEnter()
        {
            // ProcessTabKey moves focus to the next control, and a TAB keystroke is sent only when
            // it reports that no control took focus.
            if (!this.ProcessTabKey(true))
                SendKeys.Send("{TAB}");
        }

        private void DoDown()
        {
            if (!this.ProcessTabKey(true))
                SendKeys.Send("{TAB}");
        }

        private void DoUp()
        {
            // Moves focus backward; an Up key is sent when no control took focus.
            if (!this.ProcessTabKey(false))
                SendKeys.Send("{Up}");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // With no selected row, or a row of another type, nothing happens.
            TFClienteleClubCustomerResult TFphonebook = (fennotro8DataGridView1.GetCurrentValuedatagrid as TFClienteleClubCustomerResult);
            if (TFphonebook == null)
            {
                return;
            }
            // The member is identified by both its mobile number and account code.
            bool dsde =(new DataBaseControlers.clsDBTel(CurrentUsers).DoDelCustomerClubMember(TFphonebook.Mobile1, TFphonebook.CodeHesab));
            if (!dsde)
            {
                UserControls.UCMessageBox.Show("حذف انجام نشد");
                return;
            }
            // On success the list is fetched again rather than removing the row locally; on
            // failure the current list stays as it was.
            fetch();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Opens the add and edit form in Eslah mode, taking the mobile number from the grid's
            // input box and passing a fixed code of 1 and a fixed name string.
            frmAddEditClienteleClubSimple objfrmCustomerClubAddEdit = new frmAddEditClienteleClubSimple(EnSetrr.Eslah, CurrentUsers, fennotro8DataGridView1.txtInputGridView1.Text,1,"ddddddddddd");
            objfrmCustomerClubAddEdit.StartPosition = FormStartPosition.CenterParent;
            if (objfrmCustomerClubAddEdit.ShowDialog() == DialogResult.OK)
            {
                // A colon is appended to the dialog's CustomerName before it is copied to the
                // clipboard.
                Clipboard.SetText(objfrmCustomerClubAddEdit.CustomerName + ":");

            }


        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
