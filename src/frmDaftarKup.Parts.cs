namespace Elsanex
{
    public partial class frmDaftarKup
    {
        /// <summary>Opens the goods ledger of purchases (Kharid) or of sales (Forush) for the choices made on the screen.</summary>
        private void ShowKup(string forushOrKharid)
        {
            ForushOrKharid = forushOrKharid;
            Evaluate();
            Global.gMainForm.OpenScreen(new BrowseDaftarKup(ESetrr, CurrentUsers, ForushOrKharid, AzTarikh, TaTarikh, CodeHesab, nameHesab, CodeGrohKala, nameGrohKala,
                codekala2, namekala2, CodeAnbar, nameAnbar, TitleLevelAfloat, codeLevelAfloat, SynehKar, nameSynehKar));
        }
    }
}
