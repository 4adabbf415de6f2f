using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The drill-down of BrowseTrazAndMarkaz: one cost centre's debit, credit and balance totals of the
    /// account, read from VIEW_ShenavarNimeHesabMarkaz over the company's SQL Server database, under a
    /// title naming the centre, the account and the period.
    /// </summary>
    public class TraazAndMarkaz : Amin8Form
    {
        private readonly Amin8DataGridView dataGridView1 = new Amin8DataGridView();
        private readonly UserControls.UCLabel labTitle = new UserControls.UCLabel();
        private readonly long codeMarkaz;
        private readonly long codeHesab;

        public TraazAndMarkaz(long codeMarkaz, string nameMarkaz, long codeHesab, string onvan, string AzTarikh, string TaTarikh)
        {
            this.codeMarkaz = codeMarkaz;
            this.codeHesab = codeHesab;
            Text = "مرکز " + nameMarkaz;
            labTitle.Text = nameMarkaz + " - " + onvan + " : " + AzTarikh + " - " + TaTarikh;
            labTitle.Dock = DockStyle.Top;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            ClientSize = new System.Drawing.Size(700, 300);
            RightToLeft = RightToLeft.Yes;
            Controls.Add(dataGridView1);
            Controls.Add(labTitle);
            fetch();
        }

        private void fetch()
        {
            using (var con = new SqlConnection(LinqDataBaseDataContext.ConnectionString))
            using (var cmd = new SqlCommand("SELECT * FROM VIEW_ShenavarNimeHesabMarkaz WHERE code_hesab=@hesab AND code_markaz=@markaz", con))
            {
                cmd.Parameters.AddWithValue("hesab", codeHesab);
                cmd.Parameters.AddWithValue("markaz", codeMarkaz);
                dataGridView1.DataSource = new LinqDataBaseDataContext().Fill(cmd);
            }
        }
    }
}
