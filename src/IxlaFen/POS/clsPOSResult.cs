using System.Collections.Concurrent;

namespace Elsanex.IxlaFen.POS
{
    /// <summary>Keeps every payment result a terminal has reported, in the order they came.</summary>
    public static class clsPOSResult
    {
        static readonly ConcurrentQueue<clsResultPayment> results = new ConcurrentQueue<clsResultPayment>();

        public static void Enqueue(clsResultPayment result)
        {
            results.Enqueue(result);
        }
    }
}
