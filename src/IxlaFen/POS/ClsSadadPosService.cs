/*
 * Sends card sales to a PC-POS terminal through a PcPosBusiness object and passes the outcomes
 * back as clsResultPayment objects. PayAmountAsync first writes the amount and order id onto
 * _pcPos and then starts the asynchronous sale. When PcPos_OnSaleResult receives a PosResult, it
 * converts it with GetResultPaymen, adds it to the shared clsPOSResult queue and then calls
 * _Action if one is set.
 */
using Sadad.PcPos.Core;
using SSP1126.PcPos.Interface;
using System;

namespace Elsanex.IxlaFen.POS
{
  internal   class ClsSadadPosService : IPosService
    {
        public event Action<clsResultPayment> OnTransactionCompleted;
        private settingPos settings;
        private PcPosBusiness _pcPos;
        Action<clsResultPayment> _Action;
        public void Initialize(settingPos settings)
        {
            return;
        }

        public clsResultPayment PayAmount(long amount, string orderId)
        {
            return null;
        }

        public void PayAmountAsync(long amount, string orderId)
        {
            // SendSaleAsync takes no arguments, so the sale values have to be on _pcPos before it
            // is called.
            SetPayAmount(amount, orderId);
            this._pcPos.SendSaleAsync();
        }

        void PcPos_OnSaleResult(object sender, PosResult pPosResult)
        {

            // The result is queued before the callback runs, so the queue has it even when _Action
            // is null.
            clsResultPayment PosResult = GetResultPaymen(pPosResult);
            clsPOSResult.Enqueue(PosResult);
            if (_Action == null)
                return;
            _Action(PosResult);
        }

        private void SetPayAmount(long amount, string orderId)
        {
            this._pcPos.amount = amount;
            // Reset on each call so that a true value left on the shared _pcPos does not carry
            // into this sale.
            this._pcPos.DoSadadBillPayment = false;
            // The order id goes out as LocalNumber, and GetResultPaymen copies LocalNumber back
            // from the result.
            this._pcPos.LocalNumber = orderId;
        }

        private Elsanex.IxlaFen.POS.clsResultPayment GetResultPaymen(PosResult pPosResult)
        {
            // Copies the fields one by one, except ExtraDataInMessageOfType44, which is always an
            // empty string.
            return new clsResultPayment
            {
                Amount = pPosResult.Amount,
                ApprovalCode = pPosResult.ApprovalCode,
                CardName = pPosResult.CardName,
                ErrorCode = pPosResult.ErrorCode,
                ExtraDataInMessageOfType44 = string.Empty,
                FullPCPOSResponse = pPosResult.FullPCPOSResponse,
                LocalNumber = pPosResult.LocalNumber,
                MerchantId = pPosResult.MerchantId,
                OriginalAmount = pPosResult.OriginalAmount,
                PrintServiceErrorCode = pPosResult.PrintServiceErrorCode,
                PrintServiceErrorMessage = pPosResult.PrintServiceErrorMessage,
                PromotionNumber = pPosResult.PromotionNumber,
                RetrivalRef = pPosResult.RetrivalRef,
                Stan = pPosResult.Stan,
                TerminalID = pPosResult.TerminalID,
                Tip = pPosResult.Tip,
                TraceNo = pPosResult.TraceNo,
                cprmmessage = pPosResult.cprmmessage,
                cprmn1 = pPosResult.cprmn1,
                cprmn1message = pPosResult.cprmn1message,
                cprmn2 = pPosResult.cprmn2,
                cprmn2message = pPosResult.cprmn2message,
                cprmn3 = pPosResult.cprmn3,
                cprmn3message = pPosResult.cprmn3message
            };
        }

        public void Dispose()
        {
            // The null check lets Dispose run even when no _pcPos was ever assigned.
            if (this._pcPos != null)
            {
                ((IDisposable)this._pcPos).Dispose();
            }
        }
    }
}
