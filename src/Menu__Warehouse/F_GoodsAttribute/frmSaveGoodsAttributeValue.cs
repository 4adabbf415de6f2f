/*
 * Lets the user choose a goods item by code and tick, for each goods attribute, the values that
 * item carries, then stores those ticks as attribute-value records. On load the form resolves the
 * item in SetKala, builds one row per attribute in SetGoodsAttribute (each row holds a
 * CheckedListBox), and in Edit or Show mode ticks the stored values through SetID. SetID and
 * DoSave depend on row i of ucTableLayoutPanel2 holding attribute i of GetGoodsAttributes. Saving
 * deletes the item's stored values and then adds one record per ticked entry, so the ticks replace
 * what was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers.Class.F_GoodsAttribute;
using Utilities;
using UserControls;
using DataBaseControlers;
using DataBaseControlers.Class.F_Goods;
using System.Data;

namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    public class frmSaveGoodsAttributeValue : Amin8Form
    {
        #region private
        /// <summary>
        /// Item picker opened with F2. Its Value holds the picked code until SetKala reads it and
        /// sets it back to null.
        /// </summary>
        private ListCombo ListCombo = new ListCombo();
        private clsDBGoodsAttributeValue objDBGoodsAttributeValue;
        private clsDBGoodsAttributeDetails objDBGoodsAttributeDetails;
        List<Tuple<goodsattributevalue, Control>> ListAttributeValue;
        #endregion
        #region controls
        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel groupBox1;
        private UCButton btnCancel;
        private UCButton btnSave;
        private Panel PanAll;
        private UCButton btnEslah;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        private UCLabel LabNameKala;
        private UCLabel LabTopicKala;
        private Amin8TextBox TxtCodeKala;
        private UCTableLayoutPanel ucTableLayoutPanel2;
        private UCTableLayoutPanel TLPnlAttribute;
        #endregion
        #region public
        /// <summary>
        /// Code of the goods item being edited. A caller may set it before the form loads, and
        /// SetKala overwrites it whenever a valid code is entered or picked.
        /// </summary>
        public decimal CodeKala { get; set; }
        public string NameKala { get; set; }
        #endregion

        /// <summary>
        /// ESetrr and CurrentUsers are members of the base form. They are set before
        /// InitializeComponent so the mode and user are ready before Load runs.
        /// </summary>
        public frmSaveGoodsAttributeValue(EnSetrr pESetrr, user pCurrentUsers)
        {
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            ListAttributeValue = new List<Tuple<goodsattributevalue, Control>>();
            InitializeComponent();
        }
        /// <summary>
        /// The order matters: the rows must exist before SetID can tick them, and SetKala runs
        /// first so that CodeKala is settled when the stored values are read.
        /// </summary>
        private void frmAddEditAnbarRang_Load(object sender, EventArgs e)
        {
            EvaluateForm();
            SetKala(ChekMode.ByCode);
            SetGoodsAttribute();
            if (ESetrr == EnSetrr.Edit || ESetrr == EnSetrr.Show)
                SetID(Utilities.ChekMode.ByCode);
        }

        #region ControlEvents
        private void TxtCodeKala_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2)
            {
                // The second argument asks the picker to restrict the list unless the user's
                // SeeAllGoodsByStockInvoice flag is present and true.
                ListCombo.CallForm(DataBaseControlers.financeyear.CurrentYear_CodeFix, !(CurrentUsers.SeeAllGoodsByStockInvoice.HasValue && CurrentUsers.SeeAllGoodsByStockInvoice.Value), "", CurrentUsers);
                if (int.Parse(Convert.ToString(ListCombo.Value)) > 0)
                {
                    SetKala(ChekMode.ByCode);
                    // The Tab moves focus out of the code box, which raises Leave and runs SetKala
                    // again on the code just filled in.
                    SendKeys.Send("{TAB}");
                }
            }
        }
        private void TxtCodeKala_Leave(object sender, EventArgs e)
        {
            // An unknown or non-numeric code empties the box. SetKala has already blanked the name
            // label, while CodeKala keeps its last valid value.
            if (!SetKala(ChekMode.ByCode))
                TxtCodeKala.Clear();
        }
        /// <summary>
        /// Each checkbox's Tag holds the control it governs. Unticking clears that control's text
        /// and disables it, so no leftover input stays editable.
        /// </summary>
        private void ChBox_CheckedChanged(object sender, EventArgs e)
        {
            var chBox = sender as NewAmin8CheckBox;
            if (chBox.Checked)
                (chBox.Tag as Control).Enabled = true;
            else
            {
                (chBox.Tag as Control).Text = "";
                (chBox.Tag as Control).Enabled = false;
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveData() == true)
                DoExit();
        }
        private void btnEslah_Click(object sender, EventArgs e)
        {
            // As in the attribute form, a correction saves the ticked values in place of the stored ones and closes.
            if (SaveData() == true)
                DoExit();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        private void BtnDelete_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region functions
        private bool CheckData()
        {
            // Only the first attribute row is examined, so the save is refused when that row has
            // nothing ticked, whatever is ticked in the other rows.
            CheckedListBox chLBAttrValue = ucTableLayoutPanel2.Controls[0].Controls[0] as CheckedListBox;
            if(chLBAttrValue.CheckedItems.Count == 0)
            {
                this.ShowErrorMessage("حداقل یک ویژگی موجود باشد.");
                chLBAttrValue.Focus();
                return false;
            }
            return true;
        }
        private bool CheckDuplicate(bool showMessage = false)
        {
           
            return true;
        }
        private bool SaveData()
        {
            if (CheckData() == false)
            {

                return false;
            }
            return DoSave();
        }
        private bool DoSave()
        {
            clsDBGoodsAttributeValue objDBGoodsAttributeValue = new clsDBGoodsAttributeValue();
            var objgoodsattributevalue = objDBGoodsAttributeValue.GetGoodsAttributeValue(CodeKala);
            var objCurrent = new goodsattributevalue();
            ListViewItemWithMahiat current;
            // Every stored value of the item is removed first, and the ticked ones are added back
            // below. The result is a full replacement rather than a merge.
            if (objgoodsattributevalue != null)
            {
                foreach (var item in objgoodsattributevalue)
                {
                    objDBGoodsAttributeValue.DeleteRecord(item.CodeValue);
                }
            }
            clsDBGoodsAttribute objDBGoodsAttribute = new clsDBGoodsAttribute();
            var objgoodsattribute = objDBGoodsAttribute.GetGoodsAttributes();
            // Walks the rows by the index of the attribute list, matching the order in which
            // SetGoodsAttribute added them.
            for (int i = 0; i < objgoodsattribute.Count; i++)
            {
                current = ucTableLayoutPanel2.Controls[i] as ListViewItemWithMahiat;
                if (current != null)
                {
                    var chlistbox = current.Controls[0] as CheckedListBox;
                    for (int j = 0; j < chlistbox.CheckedItems.Count; j++)
                    {
                        // The first column of each bound row carries the goodsattributevalue
                        // object itself. It is stamped with the current item code before being
                        // added.
                        objCurrent = ((goodsattributevalue)(((DataRowView)chlistbox.CheckedItems[j]).Row.ItemArray[0]));
                        objCurrent.CodeKala = CodeKala;
                        objDBGoodsAttributeValue.AddRecord(ref objCurrent);
                    }
                }
            }
            // Returns true whenever no exception is thrown, so the caller closes the form after
            // any completed pass.
            return true;
        }
        private bool DoDelete()
        {
           
            return true;
        }
        private void SetEmpty()
        {
            
        }
        private bool SetID(Utilities.ChekMode mode, bool showMessage = false)
        {
            clsDBGoodsAttributeValue objDBGoodsAttributeValue = new clsDBGoodsAttributeValue();
            var objgoodsattributevalue = objDBGoodsAttributeValue.GetGoodsAttributeValue(CodeKala);
            if (objgoodsattributevalue != null)
            {
                foreach (var item in objgoodsattributevalue)
                {
                    // SetGoodsAttribute places attribute i of the attribute list at row i.
                    ListViewItemWithMahiat allControls = (ListViewItemWithMahiat)ucTableLayoutPanel2.GetControlFromPosition(0, new clsDBGoodsAttribute().GetGoodsAttributes().FindIndex(a => a.ID == item.CodeAtr));
                    CheckedListBox chlistbox = (CheckedListBox)allControls.Controls[0];
                    for (int j = 0; j < chlistbox.Items.Count; j++)
                    {
                        DataRowView dview = chlistbox.Items[j] as DataRowView;
                        // The third column holds the dictionary entry. Its CodeKey is compared
                        // with the stored CodeValue, and the first match is ticked before the
                        // search stops.
                        if (((datadictionary)dview.Row.ItemArray[2]).CodeKey == item.CodeValue)
                        {
                            chlistbox.SetItemChecked(j, true);
                            break;
                        }
                    }
                }
            }
            return true;
        }
        private bool SetKala(Utilities.ChekMode mode, bool showMessage = false)
        {
            // The goods item picked with F2, else the one typed, else the one the form was opened for.
            if (Convert.ToInt32(ListCombo.Value ?? 0) > 0)
                TxtCodeKala.Text = Convert.ToString(ListCombo.Value);
            else if (TxtCodeKala.Text.Trim() == "" && CodeKala > 0)
                TxtCodeKala.Text = CodeKala.ToString();
            // Clearing the picked value makes later calls fall back to the typed text instead of
            // reusing an old pick.
            ListCombo.Value = null;
            int code;
            Kala kala = null;
            if (int.TryParse(TxtCodeKala.Text, out code))
                using (var db = new LinqDataBaseDataContext())
                    kala = db.Kalas.FirstOrDefault(k => k.idKala == code);
            LabNameKala.Text = kala == null ? "" : kala.NameKala;
            if (kala == null)
                return false;
            // Computed before CodeKala is overwritten. The rows are then rebuilt only when the
            // code differs from the one already loaded.
            bool other = code != CodeKala;
            CodeKala = code;
            NameKala = kala.NameKala;
            // Another goods item shows the values it is tagged with (the rows are built once the form has loaded).
            if (other && ucTableLayoutPanel2.Controls.Count > 0)
            {
                SetGoodsAttribute();
                SetID(mode);
            }
            return true;
        }
        private void SetGoodsAttribute()
        {
            // Clears the rows and their styles so that a rebuild for another item does not stack
            // new rows under the old ones.
            ucTableLayoutPanel2.Controls.Clear();
            ucTableLayoutPanel2.RowCount = 0;
            ucTableLayoutPanel2.RowStyles.Clear();
            ucTableLayoutPanel2.AutoScrollMinSize = new System.Drawing.Size(ucTableLayoutPanel2.Width, 0);
            int height = ucTableLayoutPanel2.Height,rowcount = 0;
            ListViewItemWithMahiat item;
            clsDBGoodsAttribute objDBGoodsAttribute = new clsDBGoodsAttribute();
            var objgoodsattribute = objDBGoodsAttribute.GetGoodsAttributes();
            for (int i = 0; i < objgoodsattribute.Count; i++)
            {
                var attribute = objgoodsattribute[i];
                item = new ListViewItemWithMahiat(attribute.NameGoodsAttrib,
                                                DataBaseControlers.Server.CurrentComLangKey, "0135", ref objDBGoodsAttributeValue,
                                                ref attribute, mode:1);
                ucTableLayoutPanel2.RowCount++;
                // Each attribute row is a sixth of the panel's height. For example, a 300-pixel
                // panel gives 50-pixel rows, so six rows fill it and a seventh brings in the
                // scroll bar.
                ucTableLayoutPanel2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, height / 6));
                rowcount += height / 6;
                ucTableLayoutPanel2.Controls.Add(item, 0, i);
            }
            // With fewer rows than fit, a filler row takes the rest of the height. For example,
            // four rows of 50 in a 300-pixel panel leave a 100-pixel filler.
            if (rowcount < height)
            {
                ucTableLayoutPanel2.RowCount++;
                ucTableLayoutPanel2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, height - rowcount));
            }
        }
        private void EvaluateForm()
        {
            

            
        }
        private void SelectPreviousControl()
        {
            this.SelectNextControl(ActiveControl, false, true, true, true);
        }
        private void SelectNextControl()
        {
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }
        private void DoExit()
        {
            // Close raises the closing events first, and Dispose then releases the form's
            // components.
            this.Close();
            this.Dispose();
        }
        private void DefineKey()
        {
            // KeyPreview lets the form see keys before its controls do. Escape maps to Cancel and
            // Enter maps to Save.
            this.KeyPreview = true;
            this.CancelButton = btnCancel;
            this.AcceptButton = btnSave;
        }
        #endregion
        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new NewUCGroupPanel();
            this.PanAll = new Panel();
            this.ucTableLayoutPanel1 = new UCTableLayoutPanel();
            this.LabTopicKala = new UCLabel();
            this.TxtCodeKala = new Amin8TextBox();
            this.LabNameKala = new UCLabel();
            this.TLPnlAttribute = new UCTableLayoutPanel();
            this.ucTableLayoutPanel2 = new UCTableLayoutPanel();
            this.btnSave = new UCButton();
            this.btnEslah = new UCButton();
            this.btnCancel = new UCButton();
            this.SuspendLayout();

            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.ColumnCount = 3;
            this.ucTableLayoutPanel1.RowCount = 1;
            this.ucTableLayoutPanel1.Dock = DockStyle.Top;
            this.ucTableLayoutPanel1.Controls.Add(this.LabTopicKala, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtCodeKala, 1, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.LabNameKala, 2, 0);

            this.LabTopicKala.Name = "LabTopicKala";
            this.LabTopicKala.Text = "کد کالا";
            this.LabNameKala.Name = "LabNameKala";

            this.TxtCodeKala.Name = "TxtCodeKala";
            this.TxtCodeKala.KeyDown += new KeyEventHandler(this.TxtCodeKala_KeyDown);
            this.TxtCodeKala.Leave += new EventHandler(this.TxtCodeKala_Leave);

            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";
            this.ucTableLayoutPanel2.ColumnCount = 1;
            this.ucTableLayoutPanel2.AutoScroll = true;
            this.ucTableLayoutPanel2.Dock = DockStyle.Fill;

            this.TLPnlAttribute.Name = "TLPnlAttribute";
            this.TLPnlAttribute.ColumnCount = 1;
            this.TLPnlAttribute.RowCount = 1;
            this.TLPnlAttribute.Dock = DockStyle.Fill;
            this.TLPnlAttribute.Controls.Add(this.ucTableLayoutPanel2, 0, 0);

            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "ذخیره";
            this.btnSave.Dock = DockStyle.Right;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.Dock = DockStyle.Right;
            this.btnEslah.Click += new EventHandler(this.btnEslah_Click);

            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Height = 40;
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnEslah);
            this.groupBox1.Controls.Add(this.btnSave);

            this.PanAll.Name = "PanAll";
            this.PanAll.Dock = DockStyle.Fill;
            this.PanAll.Controls.Add(this.TLPnlAttribute);
            this.PanAll.Controls.Add(this.ucTableLayoutPanel1);

            this.Name = "frmSaveGoodsAttributeValue";
            this.Controls.Add(this.PanAll);
            this.Controls.Add(this.groupBox1);
            this.Load += new EventHandler(this.frmAddEditAnbarRang_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
