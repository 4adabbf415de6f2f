using DataBaseControlers.Class.F_Cost;
using Utilities;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// The screen of a workstation's production invoices that the change-piece report is opened from: the report's
    /// add and edit take the user, the workstation and the kind of invoice from it.
    /// </summary>
    public class Browse_FactorPlastic : Amin8Form
    {
        public Browse_FactorPlastic(EnSetrr pESetrr, DataBaseControlers.user pCurrentUser, clsViewCostWorkStation workStation, int factorPlasticType)
            : base(pESetrr, pCurrentUser)
        {
            CurrentWorkStation = workStation;
            FactorPlasticType = factorPlasticType;
        }

        public clsViewCostWorkStation CurrentWorkStation { get; }
        public int FactorPlasticType { get; }
    }
}
