using System;
using System.Data;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The screen's two lists (the permission requests and the vouchers they name) and its tab pages.</summary>
    public partial class BrowseMojavezSabtVaEslahAsnad
    {
        /// <summary>The permission requests, one row a request.</summary>
        private readonly JadvalBindingSource AbJadvalDataVM = new JadvalBindingSource("Mojavez");

        /// <summary>The vouchers the requests name, one row a voucher.</summary>
        private readonly JadvalBindingSource AbJadvalDataVB = new JadvalBindingSource("Asnad");

        private readonly TabControl UCTabControlMain = new TabControl();

        private void UCTabControlMain_SelectionChanged(object sender, EventArgs e)
        {
        }
    }

    /// <summary>A binding source over one data table.</summary>
    public class JadvalBindingSource : BindingSource
    {
        public JadvalBindingSource(string tableName)
        {
            DataSource = new DataTable(tableName);
        }

        public DataTable Table
        {
            get { return (DataTable)DataSource; }
        }
    }
}
