// Stand-in for DevExpress.Utils.AppearanceObject, the look of a DevExpress form or control:
// the screens only set which of its colours to use.
namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }
    }
}
