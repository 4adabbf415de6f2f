using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The search dialog of the discount codes' list (Browse_HesabDefault): a column and the value it holds (text columns:
    /// the text it contains; amounts and counts: the number, in Persian or Latin digits). On OK, dtResult holds the rows of db_TABLE that meet db_WHERE
    /// and the value, in the order db_SORT; an empty value gives every row.
    /// </summary>
    public class BayGani : Form
    {
        /// <summary>The columns of the discount codes, with their captions; the first two are text.</summary>
        internal static readonly string[,] Columns =
        {
            { "CodeTakhfifat", "کد تخفیف" }, { "dt", "تاریخ" }, { "AmountTekrar", "تکرار" }, { "AmountNafar", "تعداد نفر" },
            { "AmountAsli", "مبلغ اصلی" }, { "AmountBadAzTakhfif", "مبلغ بعد از تخفیف" }, { "AmountTakhfifBdNeghdi", "مبلغ تخفیف" }
        };

        private readonly ComboBox cmbColumn = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly TextBox txtValue = new TextBox { Dock = DockStyle.Top };

        public BayGani(EnSetrr pESetrr, user pCurrentUser)
        {
            Text = "جستجو";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 100);
            for (int i = 0; i < Columns.GetLength(0); i++)
                cmbColumn.Items.Add(Columns[i, 1]);
            cmbColumn.SelectedIndex = 0;
            var ok = new Button { Text = "تایید", Dock = DockStyle.Right, Width = 90 };
            var cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Left, Width = 90 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(txtValue);
            Controls.Add(cmbColumn);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ok.Click += (s, e) =>
            {
                if (Search(Columns[cmbColumn.SelectedIndex, 0], txtValue.Text.Trim()))
                    DialogResult = DialogResult.OK;
            };
        }

        public string db_TABLE { get; set; }
        public string db_WHERE { get; set; }
        public string db_SORT { get; set; }

        /// <summary>The rows found on OK.</summary>
        public DataTable dtResult { get; private set; }

        public string SelectTableStatement() { return "[dbo].[Takhfifat]"; }
        public string SelectWhereStatement() { return "1 = 1"; }
        public string SelectSortStatement() { return "[CodeTakhfifat], [PrimKey]"; }

        /// <summary>Finds the rows whose column holds the value into dtResult; false (and a message) where an amount or count
        /// is searched for by what is no number.</summary>
        public bool Search(string column, string value)
        {
            string sql = "SELECT * FROM " + db_TABLE + " WHERE " + db_WHERE;
            object parameter = null;
            if (value != "")
            {
                decimal number;
                if (column == "CodeTakhfifat" || column == "dt")
                {
                    sql += " AND [" + column + "] LIKE @p0";
                    parameter = "%" + value + "%";
                }
                else if (ClsNumber.TryParse(value, out number))
                {
                    sql += " AND [" + column + "] = @p0";
                    parameter = number;
                }
                else
                {
                    UserControls.UCMessageBox.Show("مقدار جستجو باید عدد باشد", Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            sql += " ORDER BY " + db_SORT;
            dtResult = parameter == null ? GeneralFun.TableFill(sql) : GeneralFun.TableFill(sql, parameter);
            return true;
        }
    }

    /// <summary>The sort dialog of the discount codes' list: the program's sort dialog over every discount code; on OK,
    /// db_dtResult holds them in the chosen order.</summary>
    public class sort : Sort
    {
        public sort(EnSetrr pESetrr, user pCurrentUser) : base(Captioned(GeneralFun.TableFill("SELECT * FROM [dbo].[Takhfifat]")))
        {
        }

        public DataTable db_dtResult { get { return dv.ToTable(); } }

        private static DataTable Captioned(DataTable table)
        {
            for (int i = 0; i < BayGani.Columns.GetLength(0); i++)
                if (table.Columns.Contains(BayGani.Columns[i, 0]))
                    table.Columns[BayGani.Columns[i, 0]].Caption = BayGani.Columns[i, 1];
            return table;
        }
    }

    /// <summary>
    /// Adds or edits a discount code (FormState Add or Edit, the key of the row edited): its code and date, the times and
    /// people it serves, the original amount and the amount after the discount; the discount is their difference. OK saves
    /// it and closes with OK; an empty code, a wrong date or number, or an amount after the discount above the original
    /// amount is refused with a message.
    /// </summary>
    public class AxTakhfifat : Fennotro8Form
    {
        private readonly int primKey;
        private readonly TextBox txtCode = new TextBox(), txtDate = new TextBox(), txtTekrar = new TextBox(), txtNafar = new TextBox(),
            txtAsli = new TextBox(), txtBadAz = new TextBox();
        private readonly Label lblTakhfif = new Label { AutoSize = true };

        public AxTakhfifat(string pTitle, FormState pFormState, user pCurrentUser, EnSetrr pESetrr, int pPrimKey = 0)
            : base(pTitle, pFormState, pCurrentUser, pESetrr)
        {
            primKey = pPrimKey;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(360, 250);
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            TextBox[] boxes = { txtCode, txtDate, txtTekrar, txtNafar, txtAsli, txtBadAz };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Name = "txt" + BayGani.Columns[i, 0];
                boxes[i].Width = 180;
                layout.Controls.Add(new Label { Text = BayGani.Columns[i, 1], AutoSize = true }, 0, i);
                layout.Controls.Add(boxes[i], 1, i);
            }
            layout.Controls.Add(new Label { Text = BayGani.Columns[6, 1], AutoSize = true }, 0, boxes.Length);
            layout.Controls.Add(lblTakhfif, 1, boxes.Length);
            var ok = new Button { Name = "btnOk", Text = "ثبت", Dock = DockStyle.Right, Width = 90 };
            var cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Left, Width = 90 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(layout);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            txtAsli.TextChanged += (s, e) => ShowTakhfif();
            txtBadAz.TextChanged += (s, e) => ShowTakhfif();
            ok.Click += (s, e) => { if (Save()) DialogResult = DialogResult.OK; };

            Takhfifat row = primKey == 0 ? null : db.Takhfifats.FirstOrDefault(t => t.PrimKey == primKey);
            if (row != null)
            {
                txtCode.Text = row.CodeTakhfifat;
                txtDate.Text = row.dt;
                txtTekrar.Text = row.AmountTekrar.ToString(CultureInfo.InvariantCulture);
                txtNafar.Text = row.AmountNafar.ToString(CultureInfo.InvariantCulture);
                txtAsli.Text = row.AmountAsli.ToString("0", CultureInfo.InvariantCulture);
                txtBadAz.Text = row.AmountBadAzTakhfif.ToString("0", CultureInfo.InvariantCulture);
            }
            else
                txtDate.Text = PersianDate.TodayString;
        }

        private static decimal? Number(TextBox box)
        {
            decimal value;
            return ClsNumber.TryParse(box.Text.Trim() == "" ? "0" : box.Text, out value) && value >= 0
                ? value : null;
        }

        private void ShowTakhfif()
        {
            decimal? asli = Number(txtAsli), badAz = Number(txtBadAz);
            lblTakhfif.Text = asli.HasValue && badAz.HasValue ? (asli.Value - badAz.Value).ToString("#,0", CultureInfo.InvariantCulture) : "";
        }

        /// <summary>Saves the discount code; false (and a message) where a field is wrong.</summary>
        public bool Save()
        {
            decimal? tekrar = Number(txtTekrar), nafar = Number(txtNafar), asli = Number(txtAsli), badAz = Number(txtBadAz);
            PersianDate date = null;
            string error = txtCode.Text.Trim() == "" ? "کد تخفیف را وارد نمایید"
                : !PersianDate.TryParse(ClsNumber.ToLatinDigits(txtDate.Text.Trim()), out date) ? "تاریخ درست نیست"
                : tekrar == null || nafar == null || asli == null || badAz == null || tekrar % 1 != 0 || nafar % 1 != 0 ? "مبالغ و تعداد ها باید عدد باشند"
                : badAz > asli ? "مبلغ بعد از تخفیف از مبلغ اصلی بیشتر است"
                : null;
            if (error != null)
            {
                UserControls.UCMessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            Takhfifat row = primKey == 0 ? null : db.Takhfifats.FirstOrDefault(t => t.PrimKey == primKey);
            if (row == null)
            {
                row = new Takhfifat();
                db.Takhfifats.InsertOnSubmit(row);
            }
            row.CodeTakhfifat = txtCode.Text.Trim();
            row.dt = date.ToString();
            row.AmountTekrar = (int)tekrar.Value;
            row.AmountNafar = (int)nafar.Value;
            row.AmountAsli = asli.Value;
            row.AmountBadAzTakhfif = badAz.Value;
            row.AmountTakhfifBdNeghdi = asli.Value - badAz.Value;
            db.SubmitChanges();
            return true;
        }
    }
}
