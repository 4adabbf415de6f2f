using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// The program's ruler along a design surface: the ruler strip with the settings that the
    /// designers give it.
    /// </summary>
    public class UCRuler : Lyquidity.UtilityLibrary.Controls.RulerControl
    {
        public Ruler.MeasurementUnitPossibilities MeasureUnit { get; set; }
        public int Offset { get; set; }
        public bool ShowIndents { get; set; }
        public int StepSize { get; set; }
        public Orientation TextOrentation { get; set; }
        public int UnitsPerMajorTick { get; set; }
    }
}

namespace Ruler
{
    /// <summary>The unit a ruler counts in.</summary>
    public enum MeasurementUnitPossibilities { Pixel }
}
