using System;
using System.Linq;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>Small database look-ups the screens make by table and column name.</summary>
    public static class Methods
    {
        /// <summary>The value of the column (named as alias) in the first row of the table that the where clause picks; "" when there is none.</summary>
        public static string SqlExpressionStr(string keyField, string alias, string valueField, string table, string where)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                string value = db.ExecuteQuery<string>("SELECT CAST([" + valueField + "] AS NVARCHAR(400)) AS [" + alias + "] FROM [dbo].[" + table + "] " + where).FirstOrDefault();
                return value ?? "";
            }
        }

        // club2: the club's township list
        /// <summary>Empties the text boxes in the panel (and in the panels it holds).</summary>
        public static void clearTextBox(System.Windows.Forms.Control panel)
        {
            foreach (System.Windows.Forms.Control c in panel.Controls)
            {
                if (c is System.Windows.Forms.TextBoxBase)
                    c.Text = "";
                clearTextBox(c);
            }
        }
    }
}
