using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The conditions of the fishery archive reports (pool history, food and medicine use): the dates (Persian; from
    /// the first fishery invoice's date to today), the pool, period and pursuit (0: all) and, where the caller asks for
    /// it, the food or medicine (0: all). OK gives them to the report the fishery menu opens.
    /// </summary>
    public class frmGet_ArshiveShilat : Amin8Form
    {
        private readonly Amin8TextBox txtFromDate = new Amin8TextBox { Name = "txtFromDate" };
        private readonly Amin8TextBox txtToDate = new Amin8TextBox { Name = "txtToDate" };
        private readonly Amin8TextBox txtPoolID = new Amin8TextBox { Name = "txtPoolID" };
        private readonly Amin8TextBox txtPeriodID = new Amin8TextBox { Name = "txtPeriodID" };
        private readonly Amin8TextBox txtPursuitID = new Amin8TextBox { Name = "txtPursuitID" };
        private readonly Amin8TextBox txtFoodOrMedicineID = new Amin8TextBox { Name = "txtFoodOrMedicineID" };

        /// <param name="pFirstFactor">the date the range starts at</param>
        /// <param name="pFoodOrMedicine">whether the food or medicine is asked for</param>
        /// <param name="pShow">the callers pass true for each of the other conditions</param>
        public frmGet_ArshiveShilat(user pCurrentUser, EnSetrr pESetrr, string pFirstFactor, bool pFoodOrMedicine, params bool[] pShow)
            : base(pESetrr, pCurrentUser)
        {
            Text = "گزارش آرشیو شیلات";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 300);
            var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, Height = 190 };
            AddRow(table, "از تاریخ", txtFromDate);
            AddRow(table, "تا تاریخ", txtToDate);
            AddRow(table, "کد استخر", txtPoolID);
            AddRow(table, "کد دوره", txtPeriodID);
            AddRow(table, "کد پیگیری", txtPursuitID);
            if (pFoodOrMedicine)
                AddRow(table, "کد غذا یا دارو", txtFoodOrMedicineID);
            var ok = new Button { Name = "btnOK", Text = "تایید", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => { DialogResult = DialogResult.OK; };
            var cancel = new Button { Name = "btnExit", Text = "انصراف", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.Add(table);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            txtFromDate.Text = string.IsNullOrEmpty(pFirstFactor) ? PersianDate.TodayString : pFirstFactor;
            txtToDate.Text = PersianDate.TodayString;
        }

        private static void AddRow(TableLayoutPanel table, string caption, Control box)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true });
            table.Controls.Add(box);
        }

        public string FromDate { get { return txtFromDate.Text; } }
        public string ToDate { get { return txtToDate.Text; } }
        public decimal PoolID { get { return txtPoolID.ValueDecimal; } }
        public long PeriodID { get { return (long)txtPeriodID.ValueDecimal; } }
        public long PursuitID { get { return (long)txtPursuitID.ValueDecimal; } }
        public long FoodOrMedicineID { get { return (long)txtFoodOrMedicineID.ValueDecimal; } }
        /// <summary>Food or medicine: no box chooses it on this screen, so none (all).</summary>
        public clsDBFishery.ObjectType SelectedObjectType { get; set; }
    }
}
