using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The fishery food picking dialog and the received cheque editor of the cheque receipts.</summary>
    [Collection("Database")]
    public class h13Tests
    {
        public h13Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static void Run(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, null);
        }

        /// <summary>Closes every modal dialog (a message) as it shows; each is told to the action.</summary>
        static Timer CloseDialogs(Action<Form> seen)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    seen(form);
                    form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void FoodPickingAddsTheWarehouseItemAndWeightToThePlansFoodsAndRefusesAnUnknownItem()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[anbar] ([code_cala], [name]) VALUES (0, {0})", "انبار غذای ماهی ۱۳");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار غذای ماهی ۱۳").idAnbar;
                db.Kalas.InsertOnSubmit(new Kala { idKala = 91313, NameKala = "غذای پلت ۱۳" });
                db.SubmitChanges();
            }
            var plan = new clsDBFeedingStructure.FeedingStructurePropertiesSet();
            var messages = new List<Form>();
            var timer = CloseDialogs(messages.Add);
            var dialog = new frmEntekhabeGhaza(Program.User, Utilities.EnSetrr.Add, plan, "Foods", true);
            try
            {
                dialog.Show();
                dialog.CodeAnabar = anbar;
                dialog.CodeCala = 91399;
                dialog.MF_Weight = 12.5;
                Field<Button>(dialog, "btnAddRow").PerformClick();
                Application.DoEvents();
                Assert.Single(messages);
                Assert.Empty(plan.Foods);

                dialog.CodeCala = 91313;
                dialog.MF_Weight = 12.5;
                Field<Button>(dialog, "btnAddRow").PerformClick();
                var row = plan.Foods.Single();
                Assert.Equal(new object[] { anbar, "انبار غذای ماهی ۱۳", 91313m, "غذای پلت ۱۳", 12.5 },
                    new object[] { row.CodeAnbar, row.NameAnbar, row.CodeCala, row.NameCala, row.Weight });
                Assert.Equal(1, Field<DataGridView>(dialog, "amin8DataGridView1").Rows.Count);
                Assert.Empty(plan.Medicines);
                Assert.Single(messages);
            }
            finally
            {
                timer.Dispose();
                dialog.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[Kala] WHERE [idKala] = {0}", 91313);
                    db.ExecuteCommand("DELETE FROM [dbo].[Anbar] WHERE [ID] = {0}", anbar);
                }
            }
        }
    }
}
