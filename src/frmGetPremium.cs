/*
 * Edits a premium rule in the Pro_ViewPremia table through nine text boxes laid out in
 * label-and-box rows. On Load, an edit fetches the row by id and fills the boxes with
 * invariant-culture numbers. Save parses the same boxes back with the same culture. It checks that
 * both item codes match goods rows and that from ≤ to. Then it updates the existing row or inserts
 * a new one and submits. Only a finished save sets state and closes the dialog.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Adds or edits a premium rule of Browse_Premium: the item bought (by its code; its name comes from the goods), the
    /// account and detail it is given for, the item given as premium, the range of amounts bought (from, to) and the
    /// amount given. A saved rule leaves state FormState.ok.
    /// </summary>
    public class frmGetPremium : Amin8Form
    {
        /// <summary>
        /// Left at its default value unless Save completes, so callers can test it after the dialog
        /// returns.
        /// </summary>
        public FormState state;

        private readonly FormState formState;
        /// <summary>
        /// Key of the row to edit; Fill and Save use it only in edit mode.
        /// </summary>
        private readonly long id;
        /// <summary>
        /// Two columns, so each Row call's label and box fill exactly one row.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
        private readonly TextBox txtMainCodeCala = new TextBox(), txtCodeHesab = new TextBox(), txtNameHesab = new TextBox(),
            txtCodeConcat = new TextBox(), txtNameConcat = new TextBox(), txtPremiumCodeCala = new TextBox(),
            txtFromValue = new TextBox(), txtToValue = new TextBox(), txtPremiumValue = new TextBox();
        /// <summary>
        /// DialogResult.None keeps a click, or Enter via AcceptButton, from closing the form before
        /// Save decides.
        /// </summary>
        private readonly Button btnOk = new Button { Text = "ثبت", DialogResult = DialogResult.None };
        private readonly Button btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };

        public frmGetPremium(FormState pFormState, user pCurrentUser, EnSetrr pESetrr, long pID) : base(pESetrr, pCurrentUser)
        {
            formState = pFormState;
            id = pID;
            Text = pFormState == FormState.Edit ? "ویرایش پاداش" : "پاداش جدید";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(420, 360);
            Row("کد محصول", txtMainCodeCala);
            Row("کد حساب", txtCodeHesab);
            Row("نام حساب", txtNameHesab);
            Row("کد تفصیلی", txtCodeConcat);
            Row("نام تفصیلی", txtNameConcat);
            Row("کد کالای پاداش", txtPremiumCodeCala);
            Row("از مقدار", txtFromValue);
            Row("تا مقدار", txtToValue);
            Row("مقدار پاداش", txtPremiumValue);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            buttons.Controls.Add(btnOk);
            buttons.Controls.Add(btnCancel);
            // The Fill table is added before the Bottom button strip so the strip is laid out
            // first and the table takes the remaining space.
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += (s, e) => Save();
            // Fill runs on Load, after the constructor has built every box it writes to.
            Load += (s, e) => Fill();
        }

        private void Row(string caption, TextBox box)
        {
            box.Width = 220;
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Right });
            table.Controls.Add(box);
        }

        /// <summary>Shows the rule being edited.</summary>
        private void Fill()
        {
            if (formState != FormState.Edit)
                return;
            // If no row has this id, the boxes stay empty and Save will insert a new row.
            var p = db.Pro_ViewPremia.SingleOrDefault(t => t.ID == id);
            if (p == null)
                return;
            // Invariant culture matches what Number parses back, so unchanged values survive a
            // save.
            txtMainCodeCala.Text = p.Pro_MainCodeCala.ToString(CultureInfo.InvariantCulture);
            txtCodeHesab.Text = p.Pro_CodeHesab.ToString(CultureInfo.InvariantCulture);
            txtNameHesab.Text = p.Pro_NameHesab;
            txtCodeConcat.Text = p.Pro_CodeConcat;
            txtNameConcat.Text = p.Pro_NameConcat;
            txtPremiumCodeCala.Text = p.Pro_PremiumCodeCala.ToString(CultureInfo.InvariantCulture);
            txtFromValue.Text = p.Pro_FromValue.ToString(CultureInfo.InvariantCulture);
            txtToValue.Text = p.Pro_ToValue.ToString(CultureInfo.InvariantCulture);
            txtPremiumValue.Text = p.Pro_PremiumValue.ToString(CultureInfo.InvariantCulture);
        }

        private static bool Number(TextBox box, out decimal value)
        {
            // NumberStyles.Number with invariant culture accepts a sign, a '.' decimal point, ','
            // thousands separators and surrounding spaces, so "1,250.5" reads as 1250.5.
            return decimal.TryParse(ClsNumber.ToLatinDigits(box.Text), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>Checks the rule (items that are goods, amounts that are numbers, from not above to) and saves it.</summary>
        public void Save()
        {
            decimal mainCode, premiumCode, codeHesab, from, to, value;
            string error = null;
            Kala main = null, premium = null;
            // The checks run in order and stop at the first failure. main and premium are assigned
            // inside the conditions, so both are non-null once error is still null.
            if (!Number(txtMainCodeCala, out mainCode) || (main = db.GetTable<Kala>().SingleOrDefault(k => k.idKala == (int)mainCode)) == null)
                error = "کد محصول معتبر نیست";
            else if (!Number(txtPremiumCodeCala, out premiumCode) || (premium = db.GetTable<Kala>().SingleOrDefault(k => k.idKala == (int)premiumCode)) == null)
                error = "کد کالای پاداش معتبر نیست";
            else if (!Number(txtFromValue, out from) || !Number(txtToValue, out to) || !Number(txtPremiumValue, out value))
                error = "مقادیر باید عدد باشند";
            else if (from > to)
                error = "مقدار «از» از مقدار «تا» بیشتر است";
            // A warning leaves the dialog open and the database unchanged.
            if (error != null)
            {
                DesktopMessageBox.Show(Text, error, DesktopMessageBoxButtons.OK, DesktopMessageBoxIcon.Warning);
                return;
            }
            // The account code is not checked, so an empty or non-numeric code is stored as 0. The
            // other three are parsed again because C# does not count them as assigned after the
            // else-if chain; the values equal the ones already checked.
            Number(txtCodeHesab, out codeHesab);
            Number(txtFromValue, out from);
            Number(txtToValue, out to);
            Number(txtPremiumValue, out value);
            // An edit whose row has gone falls through to inserting a new row.
            ViewPremium p = formState == FormState.Edit ? db.Pro_ViewPremia.SingleOrDefault(t => t.ID == id) : null;
            if (p == null)
            {
                p = new ViewPremium();
                db.Pro_ViewPremia.InsertOnSubmit(p);
            }
            // Names come from the goods rows found during checking, not from typed text.
            p.Pro_MainCodeCala = main.idKala;
            p.Pro_MainNameCala = main.NameKala;
            p.Pro_PremiumCodeCala = premium.idKala;
            p.Pro_PremiumNameCala = premium.NameKala;
            p.Pro_CodeHesab = codeHesab;
            p.Pro_NameHesab = txtNameHesab.Text;
            p.Pro_CodeConcat = txtCodeConcat.Text;
            p.Pro_NameConcat = txtNameConcat.Text;
            p.Pro_FromValue = from;
            p.Pro_ToValue = to;
            p.Pro_PremiumValue = value;
            // Inserts or updates in one submit; if it throws, state and DialogResult stay
            // unchanged.
            db.SubmitChanges();
            state = FormState.ok;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
