using System.ComponentModel;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    public partial class Browse_JameMehgdarFactorYekRooz
    {
        /// <summary>The labels under the grid follow the rows shown: their count and the sum of their quantities.</summary>
        private void bindingSource1_ListChanged(object sender, ListChangedEventArgs e)
        {
            var rows = bindingSource1.List.OfType<clsViewTedadAmaliatFactor>().ToList();
            lblRowCount.Text = rows.Count.ToString();
            lblSumQuantity.Text = rows.Sum(r => r.AsnadQuantity).ToString("#,0.###");
        }
    }
}
