using Elsanex.IxlaFen.POS;

namespace Elsanex
{
    /// <summary>
    /// Delegate for the object result changed event
    /// </summary>
    /// <param name="ResultPayment">Result object for Payment operation</param>
    public delegate void ChangedEventHandler(clsResultPayment ResultPayment);
}
