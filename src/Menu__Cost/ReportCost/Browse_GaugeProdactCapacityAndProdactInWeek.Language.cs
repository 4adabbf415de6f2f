namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_GaugeProdactCapacityAndProdactInWeek
    {
        /// <summary>The program's screens are Persian; the Arabic layout is not among them.</summary>
        private bool ArabicForm
        {
            get { return false; }
        }

        /// <summary>The language the screen's labels and reports are in.</summary>
        private Utilities.enumlanguage InfoLanguage
        {
            get { return Utilities.enumlanguage.F; }
        }
    }
}
