using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    /// <summary>The checks a club group's pattern entry passes before it is saved.</summary>
    public class Questionnaires_BusinessLogic
    {
        /// <summary>Whether the text names a club group that the database holds; else says why and refuses.</summary>
        public bool InspectionsQuestionnaire(string groupCode)
        {
            long code;
            if (!long.TryParse((groupCode ?? "").Trim(), out code))
            {
                MessageBox.Show("کد گروه را وارد کنید.");
                return false;
            }
            if (!LinqDataBaseDataContext.CurrentContext.clienteleclubgrouppattern.Any(p => p.code == code))
            {
                MessageBox.Show("گروهی با این کد تعریف نشده است.");
                return false;
            }
            return true;
        }
    }
}
