namespace Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport
{
    // The members of Browse_ClienteleClubTownship_Buy_Prestige that its code uses and its file does not hold.
    public partial class Browse_ClienteleClubTownship_Buy_Prestige
    {
        /// <summary>Shows the row at the index in the screen's boxes for the mode; the list mode, or no row (-1), shows
        /// none (the screen's panel holds its totals only).</summary>
        private void fillTextBox(FrmMode mode, int index)
        {
            if (mode == FrmMode.EnList || index < 0 || index >= AListclsViewClienteleClubTownship_Buy_Prestige.Count)
                return;
            dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells[0];
        }
    }
}
