using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>Defines a payroll code that is not yet defined (a payroll parameter with the code typed): the user
    /// gives its name, and OK saves it.</summary>
    public class FrmNewAmin8CodeHoghough : Amin8Form
    {
        public readonly TextBox Txt_NameGroup3 = new TextBox { Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes, Name = "Txt_NameGroup3" };
        protected readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "قبول", Name = "btnOk" };

        public FrmNewAmin8CodeHoghough(user pCurrentUser, EnSetrr pESetrr, bool isNew, long key1, long key2, long key3, long key4 = 0)
            : base(pCurrentUser, pESetrr)
        {
            Ekey1 = key1; Ekey2 = key2; Ekey3 = key3; Ekey4 = key4;
            Text = "تعریف کد " + key1;
            Controls.Add(Txt_NameGroup3);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            btnOk.Click += (s, e) => Save();
        }

        public long Ekey1 { get; set; }
        public long Ekey2 { get; set; }
        public long Ekey3 { get; set; }
        public long Ekey4 { get; set; }

        /// <summary>Saves the code with the name typed and answers OK; with no name nothing is saved.</summary>
        public void Save()
        {
            if (Txt_NameGroup3.Text.Trim() == "")
            {
                Txt_NameGroup3.Focus();
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            {
                Insert(db);
                db.SubmitChanges();
            }
            DialogResult = DialogResult.OK;
        }

        protected virtual void Insert(LinqDataBaseDataContext db)
        {
            db.GetTable<_parameter>().InsertOnSubmit(new _parameter { ParameterCode = (int)Ekey1, ParameterName = Txt_NameGroup3.Text.Trim() });
        }
    }

    /// <summary>Defines an account that is not yet defined, with the code typed and the title given.</summary>
    public class frmCodeHesabdari : FrmNewAmin8CodeHoghough
    {
        public frmCodeHesabdari(user pCurrentUser, EnSetrr pESetrr, bool isNew, long key1, long key2, long key3)
            : base(pCurrentUser, pESetrr, isNew, key1, key2, key3)
        {
        }

        protected override void Insert(LinqDataBaseDataContext db)
        {
            db.GetTable<hesab>().InsertOnSubmit(new hesab { code = Ekey1, title = Txt_NameGroup3.Text.Trim() });
        }
    }
}
