using System.Drawing;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public partial class frmAddNewTaxStuff
    {
        /// <summary>Where the record's panel stands when it is only viewed: the place of the edit buttons it replaces.</summary>
        private Point KUpButton
        {
            get { return TLPanelEdit.Location; }
        }

        /// <summary>Whether the record's boxes take input.</summary>
        private void propertiesInterface(bool enabled)
        {
            foreach (var box in new[] { txtID, TxtDescriptionOfID, TxtDate, TxtType, TxtVat })
                box.ReadOnly = !enabled;
        }
    }
}
