using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The voucher screen's layout and the steps its number box takes.
    partial class frmSanad
    {
        /// <summary>The fiscal period whose vouchers the screen shows (the user's).</summary>
        private int CurrentDorehId;

        /// <summary>The voucher shown.</summary>
        private Sanad CurrentSanad;

        private void SetComponent()
        {
            components = new System.ComponentModel.Container();
            newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel { Dock = DockStyle.Top, Height = 70 };
            tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 8, RowCount = 2 };
            amin8Label1 = new UserControls.UCLabel { Text = "شماره سند", AutoSize = true };
            TxtSan_no = new Amin8TextBox { Name = "TxtSan_no", Width = 90 };
            label7 = new UserControls.UCLabel { Text = "تاریخ", AutoSize = true };
            txtDate = new Amin8TextBox { Name = "txtDate", Width = 90, ReadOnly = true };
            amin8Label2 = new UserControls.UCLabel { Text = "شرح سند", AutoSize = true };
            txtSharhSanad = new Amin8TextBox { Name = "txtSharhSanad", Width = 300 };
            amin8Label3 = new UserControls.UCLabel { Text = "کاربر", AutoSize = true };
            laUser = new UserControls.UCLabel { Name = "laUser", AutoSize = true };
            laOnvanThrong = new UserControls.UCLabel { Text = "گروه", AutoSize = true };
            LabOnvanThrong = new UserControls.UCLabel { Name = "LabOnvanThrong", AutoSize = true };
            BtnMenu = new UserControls.UCButton { Name = "BtnMenu", Text = "...", Width = 40 };
            contextMenuStrip1 = new ContextMenuStrip(components);
            tableLayoutPanel1.Controls.AddRange(new Control[] { amin8Label1, TxtSan_no, label7, txtDate, amin8Label2, txtSharhSanad, BtnMenu,
                amin8Label3, laUser, laOnvanThrong, LabOnvanThrong });
            newAmin8GroupPanel1.Controls.Add(tableLayoutPanel1);

            bindingSourceHeader = new BindingSource(components);
            fKBindingSourceBody = new BindingSource(components);
            DGViewBody = new NewAmin8DataGridView { Name = "DGViewBody", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            DGViewBody.DataBindingComplete += (s, e) => SetBodyColumns();

            tblSummary = new UserControls.UCTableLayoutPanel { Dock = DockStyle.Bottom, Height = 30, ColumnCount = 4 };
            amin8Label10 = new UserControls.UCLabel { Text = "جمع بدهکار", AutoSize = true };
            lblSumBedeh = new UserControls.UCLabel { Name = "lblSumBedeh", AutoSize = true };
            amin8Label8 = new UserControls.UCLabel { Text = "جمع بستانکار", AutoSize = true };
            lblSumBestan = new UserControls.UCLabel { Name = "lblSumBestan", AutoSize = true };
            tblSummary.Controls.AddRange(new Control[] { amin8Label10, lblSumBedeh, amin8Label8, lblSumBestan });

            txtDate.DataBindings.Add("Text", bindingSourceHeader, "Date", true);
            txtSharhSanad.DataBindings.Add("Text", bindingSourceHeader, "Sharh", true);
            TxtSan_no.KeyDown += TxtSan_no_KeyDown;
            TxtSan_no.Leave += TxtSan_no_Leave;
            BtnMenu.Click += BtnMenu_Click;

            Controls.Add(DGViewBody);
            Controls.Add(tblSummary);
            Controls.Add(newAmin8GroupPanel1);
            Name = "frmSanad";
            Text = "سند حسابداری";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new System.Drawing.Size(900, 500);
            Load += frmSanad_Load;
        }

        /// <summary>The rows' columns: number, account, title, debit, credit and description.</summary>
        private void SetBodyColumns()
        {
            string[,] captions = { { "radif", "ردیف" }, { "code", "کد حساب" }, { "onvan", "عنوان حساب" }, { "bedeh", "بدهکار" }, { "bestan", "بستانکار" }, { "sharh", "شرح" } };
            foreach (DataGridViewColumn c in DGViewBody.Columns)
                c.Visible = false;
            for (int i = 0; i < captions.GetLength(0); i++)
            {
                DataGridViewColumn c = DGViewBody.Columns[captions[i, 0]];
                if (c == null)
                    continue;
                c.Visible = true;
                c.HeaderText = captions[i, 1];
                c.DisplayIndex = i;
                if (i == 3 || i == 4)
                    c.DefaultCellStyle.Format = "#,0";
            }
        }

        /// <summary>
        /// Records a new voucher of a free number in the current period, dated today, with the box's text as
        /// its description.
        /// </summary>
        private void GetaNote(decimal pSan_no, Amin8TextBox txtSharh)
        {
            DBRoozHeader.Insert(new clsDBRoozHeader
            {
                DorehId = CurrentDorehId,
                san_no = pSan_no,
                Date = PersianDate.TodayString,
                Sharh = txtSharh.Text,
                UserId = CurrentUsers.ID,
                DefineDatabase = CurrentUsers.DorehControlMode == DorehControlMode.OldMode ? 4 : 3,
            });
        }

        /// <summary>Puts the period's largest voucher number back in the box after a number that can't be used, and shows that voucher.</summary>
        private void KamInsertScanno()
        {
            san_no = MaxSanNO;
            if (MaxSanNO > 0)
                LoadSanad();
            TxtSan_no.SelectAll();
        }

        /// <summary>Shows the voucher's totals and makes the row asked for (GoToRadif) current.</summary>
        private void SetControlPose()
        {
            lblSumBedeh.Text = objDBRoozHeader.SumBedeh.ToString("#,0");
            lblSumBestan.Text = objDBRoozHeader.SumBestan.ToString("#,0");
            var rows = fKBindingSourceBody.List.Cast<clsDBRooz>().ToList();
            int index = rows.FindIndex(p => p.radif == GoToRadif);
            if (index >= 0)
                fKBindingSourceBody.Position = index;
        }

        /// <summary>Binds the rows grid to the voucher's rows again.</summary>
        private void RefreshDataGridEvents()
        {
            DGViewBody.DataSource = fKBindingSourceBody;
            fKBindingSourceBody.ResetBindings(false);
        }
    }
}
