using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    // The workflows list's first fetch and its Enter, which nothing started in the first commit, and its pick (Enter in
    // SelectMulti), which the first commit calls and does not hold.
    public partial class Browse_Workflow
    {
        /// <summary>Reads the workflows, then browses (Enter picks the selected rows).</summary>
        private void Browse_Workflow_Load(object sender, System.EventArgs e)
        {
            Fetch();
            formState = Utilities.FormState.browse;
            AddKey(Keys.Enter, DoEnter);
        }

        /// <summary>Takes the workflows of the selected rows as the choice and closes with OK.</summary>
        private void DoSelect()
        {
            LstSelected = dgvWorkflow.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index)
                .Select(r => ((DataRowView)r.DataBoundItem).Row)
                .Select(r => new clsViewWorkflow { ID = (int)r["ID"], Code_W = (int)r["Code_W"], Name_W = (string)r["Name_W"] }).ToList();
            Quit(DialogResult.OK);
        }
    }
}
