/*
 * A dialog where the user types an employee code, previews that employee's calculated rows in a
 * grid, and hands the chosen code back through the public codeKar field. A caller may preset
 * codeKar, and Load copies it into the text box. Leaving the box after editing it calls fetch,
 * which looks the employee up for the current month and fills the grid. Accept re-checks the code,
 * stores it and closes; cancel nulls codeKar and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex.MiriTro.Personal
{
    public class frmCopyPersonnelSanadHoghough : Amin8Form
    {
        /// <summary>
        /// Text box value captured on Enter, so Leave can tell whether the code was edited.
        /// </summary>
        private string txtCodeKarPreText = "";

        public DataBaseControlers.clsDB_settingsanadhoghough.SettingsanadhoghoughPropertiesList lst_SettingsanadhoghoughProperties;
        public bool isExiting = false;
        /// <summary>
        /// After the form closes, holds the accepted trimmed code, or null when the user cancelled.
        /// </summary>
        public string codeKar;

        private System.ComponentModel.IContainer components = null;
        private UserControls.UCGroupPanel ucGroupPanel1;
        private UserControls.UCLabel laYear;
        private Amin8TextBox txtCodeKar;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel3;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCButton btnGhabol;
        private UserControls.UCButton btnRad;
        private UserControls.UCLabel laNameFamily;
        private NewAmin8DataGridView amin8DataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHesabdari;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmBed;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLevel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLevel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLevel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmComment;
        private System.Windows.Forms.BindingSource bindingSource1;

        public frmCopyPersonnelSanadHoghough()
        {
            InitializeComponent();
        }

        private void txtCodeKar_Enter(object sender, EventArgs e)
        {

            txtCodeKarPreText = txtCodeKar.Text;
        }

        private void txtCodeKar_Leave(object sender, EventArgs e)
        {
            // Compares the untrimmed text, so tabbing through without editing skips the
            // calculation, while fetch receives the trimmed code.
            if (txtCodeKarPreText == txtCodeKar.Text)
                return;
            fetch(txtCodeKar.Text.Trim());
           
        }
        void fetch(string codeKar = null)
        {
            // With no current month, year and month stay 0 and both lookups are skipped, so the
            // grid ends cleared.
            int year = 0, month = 0;

            _personalmonth current = Elsanex.Prs.GetCurrentMonth();

            if (current != null)
            {
                year = current.Year;
                month = current.Month;
            }

            // Tries the current year and month first and retries by code alone on a miss; an
            // employee found only by the retry skips the enable and lock checks and leaves the
            // name label unchanged.
            var _CurPersonnel = current == null ? null : Elsanex.Prs.GetPersonnel(codeKar, year, month);

            if (_CurPersonnel == null)
            {
                _CurPersonnel = current == null ? null : Elsanex.Prs.GetPersonnel(codeKar: codeKar);
            }
            else
            {
                // A null IsEnable counts as enabled; only an explicit false clears the display.
                if (_CurPersonnel.IsEnable.GetValueOrDefault(true) == false)
                {
                    amin8DataGridView1.Rows.Clear();
                    bindingSource1.Clear();
                    laNameFamily.Text = "";
                    // Returns after the grid and name are cleared, so nothing from the previously
                    // fetched employee stays on screen.
                    return;
                }

                // Returns before the grid is cleared, so rows and name from the previous fetch
                // stay visible.
                if ((_CurPersonnel.IsLock.GetValueOrDefault(false)))
                {
                    return;
                }
                laNameFamily.Text = _CurPersonnel.NameFamily;

            }

            // Reached for both found and unmatched codes, so a miss leaves an empty grid.
            amin8DataGridView1.Rows.Clear();
            bindingSource1.Clear();
            if (_CurPersonnel == null)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // Passes the form's settings list as p and writeSanad as false.
            var persanads =  ReadSanadHoqough.CreateOrUpdateSanadPersonnelMonthOrService(_CurPersonnel.ID, p: lst_SettingsanadhoghoughProperties, writeSanad: false);
            Cursor.Current = Cursors.Default;
            
            foreach (var ps in persanads)
            {
                // Cell indices 0 to 6 follow the column order set in InitializeComponent.
                int indx = amin8DataGridView1.Rows.Add();
                amin8DataGridView1.Rows[indx].Cells[0].Value = ps.Parameter;
                amin8DataGridView1.Rows[indx].Cells[1].Value = ps.ValueParameter;
                amin8DataGridView1.Rows[indx].Cells[2].Value = ps.IsBed;
                amin8DataGridView1.Rows[indx].Cells[3].Value = ps.AccountNo;
                amin8DataGridView1.Rows[indx].Cells[4].Value = ps.DetailNo1;
                amin8DataGridView1.Rows[indx].Cells[5].Value = ps.DetailNo2;
                amin8DataGridView1.Rows[indx].Cells[6].Value = ps.comment;
            }
        }

        private void btnGhabol_Click(object sender, EventArgs e)
        {
            // With showmsg set, an unknown code keeps the dialog open and codeKar unchanged.
            DataRow dr = Elsanex.Prs.GetPersonnel(txtCodeKar.Text.Trim(), showmsg: true);
            if (dr == null)
                return;

            codeKar = txtCodeKar.Text.Trim();
            this.Close();
        }

        private void DoNext()
        {
            btnGhabol_Click(null, null);
        }
        private void DoExit()
        {
            btnRad_Click(null, null);
        }
        /// <summary>
        /// N and E are bound with an extra true argument, Escape without it; all route to the
        /// accept and cancel handlers.
        /// </summary>
        private void DefineKey()
        {
            KeyDefiner cK = new KeyDefiner(this);
            cK.Add(new KeyAct(Keys.N, this.DoNext,true));
            cK.Add(new KeyAct(Keys.E, this.DoExit,true));
            cK.Add(new KeyAct(Keys.Escape, this.DoExit));
        }
        private void frmCopyPersonnelSanadHoghough_Load(object sender, EventArgs e)
        {
           this.Text=Elsanex.Localized.LX.LX._Dict("محاسبه قابل پرداخت");
           // Setting Text raises no Enter or Leave, so the preset code fills no grid until the
           // user edits the box.
           txtCodeKar.Text = codeKar;
           DefineKey();
           
        }

        private void btnRad_Click(object sender, EventArgs e)
        {
            codeKar = null;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order in AddRange must match the indices fetch writes (Parameter, ValueParameter,
        /// IsBed, AccountNo, DetailNo1, DetailNo2, comment); reordering puts values under the wrong
        /// headers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucGroupPanel1 = new UserControls.UCGroupPanel();
            this.laYear = new UserControls.UCLabel();
            this.txtCodeKar = new Amin8TextBox();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucTableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.btnGhabol = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();
            this.laNameFamily = new UserControls.UCLabel();
            this.amin8DataGridView1 = new NewAmin8DataGridView();
            this.clmParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHesabdari = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmLevel1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLevel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLevel3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.amin8DataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // laYear
            // 
            this.laYear.Name = "laYear";
            this.laYear.Size = new System.Drawing.Size(100, 23);
            this.laYear.Text = "کد کارمند";
            // 
            // txtCodeKar
            // 
            this.txtCodeKar.Name = "txtCodeKar";
            this.txtCodeKar.Size = new System.Drawing.Size(120, 20);
            this.txtCodeKar.Enter += new System.EventHandler(this.txtCodeKar_Enter);
            this.txtCodeKar.Leave += new System.EventHandler(this.txtCodeKar_Leave);
            // 
            // laNameFamily
            // 
            this.laNameFamily.Name = "laNameFamily";
            this.laNameFamily.Size = new System.Drawing.Size(250, 23);
            // 
            // ucTableLayoutPanel2
            // 
            this.ucTableLayoutPanel2.Controls.Add(this.laYear);
            this.ucTableLayoutPanel2.Controls.Add(this.txtCodeKar);
            this.ucTableLayoutPanel2.Controls.Add(this.laNameFamily);
            this.ucTableLayoutPanel2.ColumnCount = 3;
            this.ucTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTableLayoutPanel2.Size = new System.Drawing.Size(700, 32);
            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";
            // 
            // clmParameter
            // 
            this.clmParameter.Name = "clmParameter";
            this.clmParameter.HeaderText = "پارامتر";
            // 
            // clmHesabdari
            // 
            this.clmHesabdari.Name = "clmHesabdari";
            this.clmHesabdari.HeaderText = "مبلغ";
            // 
            // clmBed
            // 
            this.clmBed.Name = "clmBed";
            this.clmBed.HeaderText = "بدهکار";
            // 
            // clmLevel1
            // 
            this.clmLevel1.Name = "clmLevel1";
            this.clmLevel1.HeaderText = "کد حساب";
            // 
            // clmLevel2
            // 
            this.clmLevel2.Name = "clmLevel2";
            this.clmLevel2.HeaderText = "تفصیلی 1";
            // 
            // clmLevel3
            // 
            this.clmLevel3.Name = "clmLevel3";
            this.clmLevel3.HeaderText = "تفصیلی 2";
            // 
            // clmComment
            // 
            this.clmComment.Name = "clmComment";
            this.clmComment.HeaderText = "شرح";
            // 
            // amin8DataGridView1
            // 
            this.amin8DataGridView1.AllowUserToAddRows = false;
            this.amin8DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmParameter,
            this.clmHesabdari,
            this.clmBed,
            this.clmLevel1,
            this.clmLevel2,
            this.clmLevel3,
            this.clmComment});
            this.amin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8DataGridView1.Name = "amin8DataGridView1";
            // 
            // ucTableLayoutPanel1
            // 
            this.ucTableLayoutPanel1.Controls.Add(this.amin8DataGridView1);
            this.ucTableLayoutPanel1.ColumnCount = 1;
            this.ucTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ucTableLayoutPanel1.RowCount = 1;
            this.ucTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            // 
            // btnGhabol
            // 
            this.btnGhabol.Name = "btnGhabol";
            this.btnGhabol.Size = new System.Drawing.Size(100, 28);
            this.btnGhabol.Text = "قبول";
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            // 
            // btnRad
            // 
            this.btnRad.Name = "btnRad";
            this.btnRad.Size = new System.Drawing.Size(100, 28);
            this.btnRad.Text = "انصراف";
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            // 
            // ucTableLayoutPanel3
            // 
            this.ucTableLayoutPanel3.Controls.Add(this.btnGhabol);
            this.ucTableLayoutPanel3.Controls.Add(this.btnRad);
            this.ucTableLayoutPanel3.ColumnCount = 2;
            this.ucTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucTableLayoutPanel3.Size = new System.Drawing.Size(700, 36);
            this.ucTableLayoutPanel3.Name = "ucTableLayoutPanel3";
            // 
            // ucGroupPanel1
            // 
            this.ucGroupPanel1.Controls.Add(this.ucTableLayoutPanel1);
            this.ucGroupPanel1.Controls.Add(this.ucTableLayoutPanel3);
            this.ucGroupPanel1.Controls.Add(this.ucTableLayoutPanel2);
            this.ucGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGroupPanel1.Name = "ucGroupPanel1";
            // 
            // frmCopyPersonnelSanadHoghough
            // 
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.ucGroupPanel1);
            this.Name = "frmCopyPersonnelSanadHoghough";
            this.Load += new System.EventHandler(this.frmCopyPersonnelSanadHoghough_Load);
            ((System.ComponentModel.ISupportInitialize)(this.amin8DataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }

        private bool emy(_personalmonth f)
        {
            return true;
        }
    }
}
