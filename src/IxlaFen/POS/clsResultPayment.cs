using PosInterface;

namespace Elsanex.IxlaFen.POS
{
    /// <summary>
    /// The result of one card payment, as a terminal (or the sale dialog) reports it. It is the
    /// terminal's TransactionResult with the fields the screens read: Result is true for a paid
    /// sale; "Yes" as PayStatus, or error code 0 from a Sadad terminal, mark it paid.
    /// </summary>
    public class clsResultPayment : TransactionResult
    {
        public clsResultPayment()
        {
        }

        public clsResultPayment(bool pResult, string pPanNumber, string pPosName, string pSerialId, decimal pAmount, string pRetMessage)
        {
            Result = pResult;
            PanNumber = pPanNumber;
            PosName = pPosName;
            SerialId = pSerialId;
            Amount = pAmount;
            RetMessage = pRetMessage;
        }

        public bool Result
        {
            get { return TransactionValid; }
            set { TransactionValid = value; }
        }

        /// <summary>"Yes" when paid, else "NotValid".</summary>
        public string PayStatus
        {
            get { return Result ? "Yes" : "NotValid"; }
            set { Result = value == "Yes"; }
        }

        public string RetMessage
        {
            get { return Message; }
            set { Message = value ?? ""; }
        }

        public decimal Amount { get; set; }
        public int Factor { get; set; }
        public string AccountNo { get; set; } = "";
        public string CardNo { get; set; } = "";

        /// <summary>The card number (PAN): the same value as CardNo.</summary>
        public string PanNumber
        {
            get { return CardNo; }
            set { CardNo = value ?? ""; }
        }

        public string PosName { get; set; } = "";
        public string SerialId { get; set; } = "";

        int errorCode;
        /// <summary>A Sadad terminal's answer: 0 is a paid sale.</summary>
        public int ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; Result = value == 0; }
        }

        public long OriginalAmount { get; set; }
        public long Tip { get; set; }
        public string ApprovalCode { get; set; } = "";
        public string CardName { get; set; } = "";
        public string ExtraDataInMessageOfType44 { get; set; } = "";
        public string FullPCPOSResponse { get; set; } = "";
        public string LocalNumber { get; set; } = "";
        public string MerchantId { get; set; } = "";
        public int PrintServiceErrorCode { get; set; }
        public string PrintServiceErrorMessage { get; set; } = "";
        public string PromotionNumber { get; set; } = "";
        public string RetrivalRef { get; set; } = "";
        public string Stan { get; set; } = "";
        public string TerminalID { get; set; } = "";
        public string TraceNo { get; set; } = "";
        public string cprmmessage { get; set; } = "";
        public string cprmn1 { get; set; } = "";
        public string cprmn1message { get; set; } = "";
        public string cprmn2 { get; set; } = "";
        public string cprmn2message { get; set; } = "";
        public string cprmn3 { get; set; } = "";
        public string cprmn3message { get; set; } = "";
    }
}
