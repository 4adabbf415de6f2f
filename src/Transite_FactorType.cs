using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Adds or edits an invoice type of the list (Browse_FactorType): its code, its name and the account its vouchers
    /// post to. It works on the program's local table of the types and writes it to the database; the list, bound to
    /// that table, shows the change. Mode 1 adds (the code given is 0), mode 3 edits the type of that FI.
    /// </summary>
    public class Transite_FactorType : Amin8Form
    {
        private readonly decimal code;
        private readonly int mode;
        private readonly TextBox txtFT_Code = new TextBox { Name = "txtFT_Code", Dock = DockStyle.Top };
        private readonly TextBox txtName = new TextBox { Name = "txtName", Dock = DockStyle.Top };
        private readonly TextBox txtAccountingCode = new TextBox { Name = "txtAccountingCode", Dock = DockStyle.Top };

        /// <summary>index is the type's row in the list and rowHeight that row's height (the boxes take it).</summary>
        public Transite_FactorType(user pCurrentUser, EnSetrr pESetrr, object pCode, long index, int rowHeight, int pMode)
            : base(pESetrr, pCurrentUser)
        {
            code = Convert.ToDecimal(pCode);
            mode = pMode;
            Text = mode == 1 ? "نوع فاکتور جدید" : "اصلاح نوع فاکتور";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new System.Drawing.Size(360, 7 * Math.Max(rowHeight, 24));
            var save = new Button { Name = "btnSave", Text = "ثبت", Dock = DockStyle.Bottom };
            save.Click += (s, e) => DoSave();
            foreach (var field in new[] { Tuple.Create(txtAccountingCode, "کد حسابداری"), Tuple.Create(txtName, "نام"), Tuple.Create(txtFT_Code, "کد") })
            {
                field.Item1.Height = rowHeight;
                Controls.Add(field.Item1);
                Controls.Add(new Label { Text = field.Item2, Dock = DockStyle.Top, Height = 20 });
            }
            Controls.Add(save);
            AcceptButton = save;
            var row = TypeRow();
            if (row != null)
            {
                txtFT_Code.Text = Convert.ToString(row["FT_Code"]);
                txtName.Text = Convert.ToString(row["Name"]);
                txtAccountingCode.Text = Convert.ToString(row["AccountingCode"]);
            }
        }

        private DataTable Types
        {
            get { return DataBase.Amin8Entity("FactorType"); }
        }

        /// <summary>The edited type's row; null when adding.</summary>
        private DataRow TypeRow()
        {
            return mode == 1 ? null : Types.Rows.Find(code);
        }

        /// <summary>Writes the type; a type needs a name.</summary>
        public bool DoSave()
        {
            string name = txtName.Text.Trim(), ftCode = txtFT_Code.Text.Trim();
            if (name.Length == 0)
            {
                MsgBox.MsgWarning("نام نوع فاکتور را وارد کنید");
                return false;
            }
            var row = TypeRow();
            if (row == null)
            {
                row = Types.NewRow();
                row["FI"] = Types.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => Convert.ToDecimal(r["FI"])).DefaultIfEmpty(0).Max() + 1;
                Types.Rows.Add(row);
            }
            row["FT_Code"] = ftCode;
            row["Name"] = name;
            row["AccountingCode"] = txtAccountingCode.Text.Trim();
            DataBase.sync_Amin8Entities(DataBase.AccessToDataBase.Update);
            Close();
            return true;
        }
    }
}
