namespace Elsanex
{
    using DataBaseControlers;
    using ServiceControlers;
    using Utilities;

    public class clsAvamel
    {
        public void Avamel(user CurrentUser, Utilities.EnSetrr ESetrr)
        {
            new Browse_Avamel("عوامل", FormState.Browse, CurrentUser, ESetrr).Show();
        }

        /// <summary>
        /// Add, Edit and Delete write the agent's row (dbo.avamel) and return true; false when the user leaves a question,
        /// or (add, edit) types an account the chart lacks. Add saves under the next code; Edit finds the row by the old code.
        /// </summary>
        public bool Add(user CurrentUser, Utilities.EnSetrr ESetrr)
        {
            object[] agent = Ask("", 0, 0);
            if (agent == null)
                return false;
            DBRoozHeader.Query("INSERT INTO [dbo].[avamel] ([Code], [Name], [Bed_Code], [Bes_Code]) SELECT ISNULL(MAX([Code]), 0) + 1, @p0, @p1, @p2 FROM [dbo].[avamel]", agent);
            return true;
        }
        public bool Edit(user CurrentUser, Utilities.EnSetrr ESetrr, int oldCode)
        {
            var rows = DBRoozHeader.Query("SELECT [Name], [Bed_Code], [Bes_Code] FROM [dbo].[avamel] WHERE [Code] = @p0", oldCode).Rows;
            object[] agent = rows.Count == 0 ? null : Ask(rows[0]["Name"].ToString(), System.Convert.ToDecimal(rows[0]["Bed_Code"]), System.Convert.ToDecimal(rows[0]["Bes_Code"]));
            if (agent == null)
                return false;
            DBRoozHeader.Query("UPDATE [dbo].[avamel] SET [Name] = @p0, [Bed_Code] = @p1, [Bes_Code] = @p2 WHERE [Code] = @p3", agent[0], agent[1], agent[2], oldCode);
            return true;
        }

        public bool Delete(int ID, string Name)
        {
            if (!Messages.AminMessages.ShowOkCancelMessage("عامل " + Name + " حذف شود؟"))
                return false;
            DBRoozHeader.Query("DELETE FROM [dbo].[avamel] WHERE [Code] = @p0", ID);
            return true;
        }

        /// <summary>The agent's name, debit account and credit account, each asked from the value given; null when one is
        /// left, or when an account code is no number or not an account of the chart (said in a message).</summary>
        private object[] Ask(string name, decimal bed, decimal bes)
        {
            object[] agent = { Microsoft.VisualBasic.Interaction.InputBox("نام عامل", "عامل", name).Trim(), bed, bes };
            string[] titles = { "", "حساب بدهکار", "حساب بستانکار" };
            for (int i = 1; i < 3 && agent[0].ToString().Length > 0; i++)
            {
                decimal code;
                string text = Microsoft.VisualBasic.Interaction.InputBox(titles[i], "عامل", (decimal)agent[i] == 0 ? "" : agent[i].ToString()).Trim();
                if (text.Length == 0)
                    return null;
                if (!decimal.TryParse(text, out code) || !new clsDBHesab().ExistHesab(code))
                {
                    Messages.AminMessages.ShowErrorMessage("حساب با این کد وجود ندارد");
                    return null;
                }
                agent[i] = code;
            }
            return agent[0].ToString().Length == 0 ? null : agent;
        }


    }
}
