/*
 * Adds or edits one change piece row of a workstation. The constructor lays out label and box
 * pairs and, for an existing id, fills them from CostChangePiece_View. Save checks both dates,
 * parses the numbers and writes straight to the CostChangePiece table with a parameterised
 * command. That command is an insert carrying CostDomainID and the workstation's id and name, or
 * an update by ID. CostDomainID must be set before Save for a new row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Utilities;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// Adds (id 0) or edits a change piece of the workstation: its period, the goods it is made of, the use planned
    /// and the use found, and a description. OK saves it; a date that is not a Shamsi date is refused.
    /// </summary>
    public class Frm_Cost_ChangePiece : Amin8Form
    {
        /// <summary>
        /// 0 means a new row. Any other value is the key used both to load the view row and to
        /// update the table.
        /// </summary>
        readonly int id;
        /// <summary>
        /// Used only by the insert, for the workstation's id and name.
        /// </summary>
        readonly clsViewCostWorkStation workStation;
        public readonly TextBox txtAzTarikh = new TextBox { Name = "txtAzTarikh" }, txtTaTarikh = new TextBox { Name = "txtTaTarikh" },
            txtCodeKala = new TextBox { Name = "txtCodeKala" }, txtDefaultUse = new TextBox { Name = "txtDefaultUse" },
            txtRealUse = new TextBox { Name = "txtRealUse" }, txtDescription = new TextBox { Name = "txtDescription" };
        public readonly Button btnOk = new Button { Name = "btnOk", Text = "ثبت" };
        /// <summary>The cost domain a new change piece is saved under.</summary>
        public int CostDomainID { get; set; }

        public Frm_Cost_ChangePiece(int id, ClsCurrentSetrr setrr, user currentUser, clsViewCostWorkStation workStation, int factorPlasticType)
            : base(setrr.Setrr, currentUser)
        {
            this.id = id;
            this.workStation = workStation;
            Text = "تغییر قطعه ساخت";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            foreach (var field in new[] { Tuple.Create("از تاریخ", txtAzTarikh), Tuple.Create("تا تاریخ", txtTaTarikh), Tuple.Create("کد کالا", txtCodeKala),
                Tuple.Create("مصرف تعریف شده", txtDefaultUse), Tuple.Create("مصرف واقعی", txtRealUse), Tuple.Create("شرح", txtDescription) })
            {
                table.Controls.Add(new Label { Text = field.Item1, AutoSize = true });
                table.Controls.Add(field.Item2);
            }
            table.Controls.Add(btnOk);
            Controls.Add(table);
            ClientSize = new System.Drawing.Size(360, 240);
            btnOk.Click += (s, e) => Save();
            // The row is found by CostDomainValueForHahsableID. If none matches, the boxes stay
            // empty and a save still updates by this id.
            if (id != 0)
            {
                var row = faceSylerioDataContext.CostChangePiece_View.FirstOrDefault(p => p.CostDomainValueForHahsableID == id);
                if (row != null)
                {
                    // The goods code is not filled in, and the update never writes Code_Kala, so
                    // it is set only when the row is inserted.
                    txtAzTarikh.Text = row.AzTarikh;
                    txtTaTarikh.Text = row.TaTarikh;
                    txtDefaultUse.Text = row.DefaultUse.ToString();
                    txtRealUse.Text = row.RealUse.ToString();
                    txtDescription.Text = row.Description;
                }
            }
        }

        /// <summary>Saves the change piece and closes with OK.</summary>
        public void Save()
        {
            decimal defaultUse, realUse;
            int codeKala;
            // A goods code that does not parse is saved as 0. The same holds for the two use
            // amounts below; for example, "abc" as the planned use gives 0.
            int.TryParse(txtCodeKala.Text, out codeKala);
            // Both dates are checked before anything is written. A failure shows a message and
            // leaves the dialog open.
            if (!PersianDate.IsValid(txtAzTarikh.Text) || !PersianDate.IsValid(txtTaTarikh.Text))
            {
                MessageBox.Show("تاریخ معتبر نیست", ToplamMessage.MessageTitle);
                return;
            }
            decimal.TryParse(txtDefaultUse.Text, out defaultUse);
            decimal.TryParse(txtRealUse.Text, out realUse);
            using (var db = new LinqDataBaseDataContext())
            {
                // ExecuteCommand turns the {0} to {8} placeholders into SQL parameters, so the box
                // texts are sent as values.
                if (id == 0)
                    db.ExecuteCommand("INSERT INTO [dbo].[CostChangePiece] ([CostDomainID], [WorkStationID], [WorkStationName], [Code_Kala], [AzTarikh], [TaTarikh], [DefaultUse], [RealUse], [Description]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8})",
                        CostDomainID, workStation.CostWorkStation_ID, workStation.WorkStationName, codeKala, txtAzTarikh.Text, txtTaTarikh.Text, defaultUse, realUse, txtDescription.Text);
                else
                    db.ExecuteCommand("UPDATE [dbo].[CostChangePiece] SET [AzTarikh] = {0}, [TaTarikh] = {1}, [DefaultUse] = {2}, [RealUse] = {3}, [Description] = {4} WHERE [ID] = {5}",
                        txtAzTarikh.Text, txtTaTarikh.Text, defaultUse, realUse, txtDescription.Text, id);
            }
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
