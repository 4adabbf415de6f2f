namespace Elsanex
{
    /// <summary>The texts of one barcode label to print: one field per line of the label pattern.</summary>
    public class Stlbl
    {
        public string SPriceKol { get; set; }
        public string SPrice { get; set; }
        public string SGotr { get; set; }
        public string SSerial { get; set; }
        public string SKala { get; set; }
        public string SKala2 { get; set; }
        public string STul { get; set; }
        public string SArz { get; set; }
        public string Barcode { get; set; }
        public string SAnbar { get; set; }
        public string STedad { get; set; }
        public string SBaste { get; set; }
        public string SLebel { get; set; }
    }
}
