using System;

namespace Elsanex.IxlaFen.POS
{
    /// <summary>A card terminal service: sends a sale and reports its result.</summary>
    public interface IPosService
    {
        event Action<clsResultPayment> OnTransactionCompleted;

        void Initialize(settingPos settings);

        clsResultPayment PayAmount(long amount, string orderId);

        void PayAmountAsync(long amount, string orderId);
    }
}
