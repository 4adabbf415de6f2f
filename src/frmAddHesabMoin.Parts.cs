using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The subsidiary-account screen's layout, its defaults (the general account it opens under and the next free
    /// code under it), its checks, the account it saves and the list of the general account's subsidiary accounts.
    /// </summary>
    public partial class frmAddHesabMoin
    {
        clsInputLanguage cInputLanguage;
        Timer tmrFadeOut;
        clsDBBlockedCheques objDBBlockedCheques = new clsDBBlockedCheques();

        /// <summary>Lays the fields out in rows of a label and its box, the buttons under them and the list at the foot.</summary>
        void NormalizeForm()
        {
            Text = "حساب معین";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(640, 560);
            StartPosition = FormStartPosition.CenterScreen;
            tmrFadeOut = new Timer(components) { Interval = 50 };
            tmrFadeOut.Tick += (s, e) => { tmrFadeOut.Enabled = false; Close(); };
            var captions = new Dictionary<Control, string>
            {
                { laCodeKol, "کد حساب کل:" }, { laCodeMoin, "کد حساب معین:" }, { amin8Label1, "عنوان حساب معین:" }, { amin8Label4, "نوع حساب:" },
                { ucLabel2, "نوع تفصیلی:" }, { ucLabel3, "نام پدر:" }, { ucLabel5, "نوع اعتبار:" }, { laSaghfAtbar, "سقف اعتبار:" }, { ucLabel6, "قیمت پیش فرض:" },
                { ucLabel7, "نقش حساب:" }, { laMablagTavafogi, "مبلغ توافقی:" }, { laShSabt, "شماره ثبت:" }, { ucLabel1, "واحد:" }, { ucLabel4, "شماره قرارداد:" },
                { LabTopicDatePlight, "تاریخ:" }, { ChBoxPlight, "بایگانی" }, { btnGhabol, "پاک کردن" }, { btnEslah, "ثبت" }, { btnRad, "اصلاح" },
                { btnSelectPicture, "انتخاب تصویر" }, { btnHazfPicture, "حذف تصویر" }, { BtnBankAccount, "حساب بانکی" }, { btnPhon, "تلفن" }, { btnLevelAfloat, "سطوح شناور" }
            };
            foreach (var caption in captions)
                caption.Key.Text = caption.Value;
            var rows = new Control[][]
            {
                new Control[] { laCodeKol, mtxtCodeKol, laNameMoin }, new Control[] { laCodeMoin, mtxtCodeMoin }, new Control[] { amin8Label1, atxtNameMoin },
                new Control[] { amin8Label4, comMahHesab }, new Control[] { ucLabel2, CmBoxTypDude }, new Control[] { ucLabel3, TxtFatherName },
                new Control[] { ucLabel5, CmBoxSaghfEtbar, pnlSaghfEtbar }, new Control[] { ucLabel6, CmBoxDefaultPricc }, new Control[] { ucLabel7, txtHesabRole },
                new Control[] { laMablagTavafogi, mtxtMablagTavafogi }, new Control[] { laShSabt, mtxtShSabt, pnlPlight }, new Control[] { ucLabel1, TxtDepartment },
                new Control[] { ucLabel4, TxtContractID }
            };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                {
                    rows[r][c].Location = new Point(c == 0 ? 510 : c == 1 ? 330 : 130, 10 + r * 28);
                    rows[r][c].Size = new Size(c == 0 ? 120 : c == 1 ? 175 : 195, 24);
                }
            laSaghfAtbar.Location = new Point(100, 0);
            mtxtSaghfEtbar.Location = new Point(0, 0);
            ChBoxPlight.Location = new Point(110, 0);
            LabTopicDatePlight.Location = new Point(60, 0);
            txtDatePlight.Location = new Point(0, 0);
            foreach (Control box in new Control[] { mtxtSaghfEtbar, laSaghfAtbar, ChBoxPlight, LabTopicDatePlight, txtDatePlight })
                box.Size = new Size(58, 22);
            pictureBox1.Location = new Point(10, 10);
            pictureBox1.Size = new Size(110, 110);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            var buttons = new Control[] { btnEslah, btnRad, btnGhabol, btnSelectPicture, btnHazfPicture, BtnBankAccount, btnPhon, btnLevelAfloat };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(530 - (i % 5) * 105, 380 + (i / 5) * 32);
                buttons[i].Size = new Size(100, 28);
            }
            dgv.Location = new Point(10, 450);
            dgv.Size = new Size(620, 100);
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            foreach (Control unused in new Control[] { ch2, labNameKol, labDetailHesab, label5, label2, labMahHesab, gb2, newAmin8GroupPanel1, newAmin8GroupPanel2, panel1, panel6, panel3 })
                unused.Visible = false;
        }

        /// <summary>The kinds of account (persons, and those kept in detail, not in detail or on their own).</summary>
        void FetchKinds()
        {
            var kinds = new[] { Constants.ListMetod.Afrad, Constants.ListMetod.Tafzili, Constants.ListMetod.GheirTafzili, Constants.ListMetod.Mostaghel };
            comMahHesab.DisplayMember = "Text";
            comMahHesab.ValueMember = "Key";
            comMahHesab.DataSource = kinds.Select((k, i) => new Utilities.ListCombo(k, (i + 1).ToString())).ToList();
            comMahHesab.SelectedIndex = 0;
        }

        /// <summary>The subsidiary accounts under the general account, by code.</summary>
        List<viewhesab> MoinsOf(decimal kol)
        {
            return objDBHesab.GetListViewHesab().Where(h => h.Code_Hesab_kol == kol).OrderBy(h => h.code).ToList();
        }

        decimal KolCode
        {
            get
            {
                decimal code;
                return decimal.TryParse(mtxtCodeKol.Text, out code) ? code : 0;
            }
        }

        /// <summary>The next free code under the general account: one past its last subsidiary account, or its first.</summary>
        decimal NextMoinCode(decimal kol)
        {
            var codes = MoinsOf(kol).Select(h => h.code).ToList();
            return codes.Count > 0 ? codes.Max() + 1 : kol * 100 + 1;
        }

        /// <summary>
        /// The kind list, and the default general account with its name: the one the screen opens under, else the
        /// first general account; a new account takes the next free code under it (0 without a general account).
        /// </summary>
        void GetHesabDefault()
        {
            if (comMahHesab.DataSource == null)
                FetchKinds();
            if (mtxtCodeKol.Text.Trim() == "")
            {
                var first = clsDBHesab.objManager.get_list().FirstOrDefault();
                decimal kolCode = parentCode != 0 ? parentCode : first == null ? 0 : first.Id;
                if (kolCode != 0)
                    mtxtCodeKol.Text = kolCode.Value2(5);
            }
            var kol = objDBHesab.GetListViewHesab().FirstOrDefault(h => h.code == KolCode);
            laNameMoin.Text = kol == null ? "" : kol.Name_Hesab;
            if (_ESetrr != Utilities.EnSetrr.Edit)
                mtxtCodeMoin.Text = kol == null ? "0" : NextMoinCode(kol.code).Value2(13);
        }

        /// <summary>The codes the next subsidiary account may take: the next free one under the general account.</summary>
        void isSubPossible()
        {
            m_LastCode_Hesab = new ArrayList();
            if (KolCode != 0)
                m_LastCode_Hesab.Add(NextMoinCode(KolCode));
        }

        bool CheckIsSubPossible(bool possible)
        {
            return possible && m_LastCode_Hesab != null && m_LastCode_Hesab.Count > 0;
        }

        /// <summary>The code as a whole number; 0 when it is none or too long.</summary>
        int LastHesabCode(int kind, string code)
        {
            int value;
            return int.TryParse(code, out value) ? value : 0;
        }

        /// <summary>The general account, the code and the title must be given; the general account must exist.</summary>
        bool CheckInpute()
        {
            decimal code;
            if (KolCode == 0 || !objDBHesab.ExistHesab(KolCode))
            {
                Messages.AminMessages.ShowErrorMessage("کد حساب کل را وارد کنید");
                mtxtCodeKol.Focus();
                return false;
            }
            if (!decimal.TryParse(mtxtCodeMoin.Text, out code) || code == 0)
            {
                Messages.AminMessages.ShowErrorMessage("کد حساب معین را وارد کنید");
                mtxtCodeMoin.Focus();
                return false;
            }
            if (atxtNameMoin.Text.Trim() == "")
            {
                Messages.AminMessages.ShowErrorMessage("عنوان حساب معین را وارد کنید");
                atxtNameMoin.Focus();
                return false;
            }
            return true;
        }

        /// <summary>The account as the fields give it, under the general account; its picture file is named by its code.</summary>
        hesab SetHesab()
        {
            var account = new hesab { code = CodeHesab, title = atxtNameMoin.Text.Trim(), Code_Hesab_kol = KolCode, LevelAfloatID1 = -1, LevelAfloatID2 = -1, LevelAfloatID3 = -1 };
            if (ETypeEtbar == Utilities.EnEtebarType.Etebar || mtxtSaghfEtbar.Visible)
                account.Saghf_Etbar = SaghfEtbar;
            if (pictureBox1.Image != null)
                account.Picture_Address = account.code + ".bmp";
            return account;
        }

        /// <summary>Whether the fields differ from the stored account.</summary>
        bool WasUpdatedHesab()
        {
            var stored = objDBHesab.GetListViewHesab().FirstOrDefault(h => h.code == CodeHesab);
            return stored == null || stored.Name_Hesab != atxtNameMoin.Text.Trim() || stored.Code_Hesab_kol != KolCode || pictureBox1.Image != null;
        }

        /// <summary>The accounts the new account shares its credit ceiling with: this screen chooses none.</summary>
        List<hesabsaghfetebarmoshtarak> PreperdlistSaghfEtebarMoshtarak(hesab account)
        {
            return null;
        }

        /// <summary>The text of the box focus moved to is selected, so typing replaces it.</summary>
        void ReturnAvtiveControl()
        {
            var box = ActiveControl as TextBoxBase;
            if (box != null)
                box.SelectAll();
        }

        void RefreshListcheques()
        {
            ChangeGridHesabMoin(atxtNameMoin.Text.Trim());
        }

        /// <summary>Shows the account's picture from the pictures' folder; none when there is no file.</summary>
        void setPictureHesab(string address)
        {
            string file = string.IsNullOrEmpty(address) ? null : System.IO.Path.Combine(ClsInformation.PathFile, address);
            if (file != null && System.IO.File.Exists(file))
                FormsTools.Constants.ClsSetPictures.SetPicture(ref pictureBox1, file);
            else
                EmptypictureBox();
        }

        /// <summary>Lists the general account's subsidiary accounts whose title holds the text.</summary>
        void ChangeGridHesabMoin(string text)
        {
            dgv.DataSource = MoinsOf(KolCode).Where(h => (h.Name_Hesab ?? "").Contains(text ?? ""))
                .Select(h => new { کد = h.code, عنوان = h.Name_Hesab }).ToList();
        }

        /// <summary>The floating-level entries chosen for the account, of its three levels.</summary>
        List<ViewLevelAfloatHesabTitle> ListLevelAfloatHesab()
        {
            return new[] { ListViewLevelAfloatHesabTitleL1, ListViewLevelAfloatHesabTitleL2, ListViewLevelAfloatHesabTitleL3 }
                .Where(l => l != null).SelectMany(l => l).ToList();
        }
    }
}
