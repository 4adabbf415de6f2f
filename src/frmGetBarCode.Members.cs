using Facets;

namespace Elsanex
{
    // The members the barcode dialog's own code reads beside its controls.
    public partial class frmGetBarCode
    {
        /// <summary>The barcode entered last (empty when the dialog was left without one); the store edit checks it.</summary>
        public static string barc = "";

        /// <summary>The kind of on-screen keyboard the program shows; the dialog asks for the animated one while it is open.</summary>
        public static string TypeKb { get; set; }

        /// <summary>The width of the captions of the dialog's boxes.</summary>
        public int CaptionWidth { get; set; }

        /// <summary>The fingerprint a user must give before the dialog opens (none for this dialog).</summary>
        public object FingerPrintCondition { get; set; }

        private readonly clsFaDB objFennotroDB = new clsFaDB();
    }
}
