using System;
using PosInterface;

namespace Elsanex.IxlaFen.POS
{
    /// <summary>
    /// A card terminal service over a PC-POS terminal (the Sadad one, set up by its saved address): a sale is sent
    /// through the terminal, and its answer is handed on as a clsResultPayment.
    /// </summary>
    public class SadadPosService : IPosService
    {
        private PCPos pcPos;

        public event Action<clsResultPayment> OnTransactionCompleted;

        /// <summary>The terminal the service sends through; its answers are handed on.</summary>
        public void SetnewPcPos(PCPos terminal)
        {
            pcPos = terminal;
            pcPos.OnTransactionDone += result => OnTransactionCompleted?.Invoke(Result(result));
        }

        public void Initialize(settingPos settings)
        {
            var terminal = new PCPos();
            terminal.CreatePcPosSetup(PosCom.PosSetup_PcPos(settings.IP, settings.PortNumber, settings.ISLAN ? "" : settings.ComPort));
            SetnewPcPos(terminal);
        }

        /// <summary>Sends the sale and waits for the terminal's answer.</summary>
        public clsResultPayment PayAmount(long amount, string orderId)
        {
            int factor;
            pcPos.ReadAmount = (int)amount;
            pcPos.Factor = int.TryParse(orderId, out factor) ? factor : 0;
            pcPos.SendTransaction();
            return Result(pcPos.TransactionResult);
        }

        public void PayAmountAsync(long amount, string orderId)
        {
            Utilities.CThread.RunThread(() => PayAmount(amount, orderId), 0);
        }

        private clsResultPayment Result(TransactionResult result)
        {
            return new clsResultPayment
            {
                Amount = pcPos.ReadAmount,
                Factor = pcPos.Factor,
                PayStatus = result.TransactionValid ? "Yes" : "NotValid",
                RetMessage = result.Message,
                AccountNo = result.GetRecieptData("AccountNo"),
                CardNo = result.GetRecieptData("CardNo"),
                SerialId = result.GetRecieptData("SerialId")
            };
        }
    }
}
