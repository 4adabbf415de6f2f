using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Detail dialog of the account being entered in frmAddHesabMoin: its phone numbers, each under the
    /// kind the account dialog gives it, and the concourses the account used. The dialog is kept by its
    /// owner, so what was typed stays; "ثبت" hands the numbers back to the owner's TFphonebook.
    /// </summary>
    public class frmDetailHesab : Amin8Form
    {
        readonly frmAddHesabMoin owner;
        readonly TFTelResult phones;
        readonly TextBox[] txtTel = new TextBox[4];
        readonly DataGridView dgvConcourse = new DataGridView();
        readonly Button btnSabt = new Button();
        readonly Button btnExit = new Button();

        public frmDetailHesab(frmAddHesabMoin owner, TFTelResult phones)
            : base(owner.ESetrr, owner.CurrentUser)
        {
            this.owner = owner;
            this.phones = phones;
            Text = "مشخصات حساب";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(420, 330);
            StartPosition = FormStartPosition.CenterParent;
            var group = new GroupBox { Text = "تلفن ها", Dock = DockStyle.Top, Height = 130 };
            int[] types = { phones.TypeTel1, phones.TypeTel2, phones.TypeTel3, phones.TypeTel4 };
            for (int i = 0; i < 4; i++)
            {
                group.Controls.Add(new Label { Text = TypeName(types[i]) + " :", Location = new Point(300, 20 + i * 26), AutoSize = true });
                txtTel[i] = new TextBox { Location = new Point(120, 18 + i * 26), Width = 170, Name = "txtTel" + (i + 1) };
                group.Controls.Add(txtTel[i]);
            }
            dgvConcourse.Dock = DockStyle.Fill;
            dgvConcourse.ReadOnly = true;
            dgvConcourse.AllowUserToAddRows = false;
            dgvConcourse.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnSabt.Text = "ثبت";
            btnSabt.Location = new Point(320, 6);
            btnSabt.Click += (s, e) => { owner.TFphonebook = GetPhones(); DialogResult = DialogResult.OK; };
            btnExit.Text = "خروج";
            btnExit.Location = new Point(230, 6);
            btnExit.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
            buttons.Controls.Add(btnSabt);
            buttons.Controls.Add(btnExit);
            Controls.Add(dgvConcourse);
            Controls.Add(buttons);
            Controls.Add(group);
            UpdateDataWithPhone(phones);
        }

        static string TypeName(int type)
        {
            switch ((EnTypePhone)type)
            {
                case EnTypePhone.Hamrah: return "همراه";
                case EnTypePhone.Manzel: return "منزل";
                case EnTypePhone.Ofis: return "محل کار";
                default: return "تلفن";
            }
        }

        /// <summary>Shows the account's stored numbers.</summary>
        public void UpdateDataWithPhone(TFTelResult phone)
        {
            string[] numbers = { phone.Tel1, phone.Tel2, phone.Tel3, phone.Tel4 };
            for (int i = 0; i < 4; i++)
                txtTel[i].Text = numbers[i];
        }

        /// <summary>Lists the concourses the account used.</summary>
        public void UpdateDataWithListUseConcourse(List<viewUseConcourse> list)
        {
            dgvConcourse.DataSource = list;
            foreach (DataGridViewColumn column in dgvConcourse.Columns)
                column.Visible = column.DataPropertyName == "concourseName";
            if (dgvConcourse.Columns.Contains("concourseName"))
                dgvConcourse.Columns["concourseName"].HeaderText = "نام همایش";
        }

        /// <summary>The numbers typed, under the kinds the dialog was given.</summary>
        public TFTelResult GetPhones()
        {
            return new TFTelResult(phones.TypeTel1, phones.TypeTel2, phones.TypeTel3, phones.TypeTel4)
            {
                Tel1 = txtTel[0].Text.Trim(),
                Tel2 = txtTel[1].Text.Trim(),
                Tel3 = txtTel[2].Text.Trim(),
                Tel4 = txtTel[3].Text.Trim(),
            };
        }

        /// <summary>Shows the dialog over its owner; it is hidden, not disposed, when closed.</summary>
        public DialogResult ShowForm(IWin32Window parent)
        {
            return ShowDialog(parent);
        }
    }
}
