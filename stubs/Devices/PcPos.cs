// Stand-in for the PC-POS card terminal libraries (PosInterface, PcPosInterface, POS, POS_PC, Sadad.PcPos.Core,
// SSP1126.PcPos): the card terminal is a device that can't be had here. No terminal is reached: every
// payment is answered "not paid", unless a test has set PaymentTerminalTestSwitch.Pays.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Stubs.Devices
{
    /// <summary>Set only by tests: while true, the terminal stand-ins answer payments as paid.</summary>
    public static class PaymentTerminalTestSwitch
    {
        public static volatile bool Pays;
        static int serial;

        internal static string NextSerial() => Interlocked.Increment(ref serial).ToString();
    }
}

namespace PcPosInterface
{
    public enum PosConnectionType { Lan, Serial }
}

namespace POS
{
    public enum PosModel { PcPos, Sadad }
}

namespace POS_PC.POS
{
    public enum TransactionStatus { NotPaid, Paid }
}

namespace POS_PC
{
    using POS_PC.POS;

    /// <summary>One payment as the terminal reported it.</summary>
    public class Transaction
    {
        public long Amount { get; set; }
        public int Factor { get; set; }
        public TransactionStatus Status { get; set; }
        public string SerialId { get; set; } = "";
    }
}

namespace PosInterface
{
    using PcPosInterface;
    using Stubs.Devices;

    public enum enTransactionType { Debit }

    public enum enPaymentMethod { General }

    /// <summary>Which terminal, and where it is: a network address and port, or a serial port.</summary>
    public class PosSetup
    {
        public POS.PosModel Model { get; set; }
        public PosConnectionType Connection { get; set; }
        public string IpAddress { get; set; } = "";
        public int Port { get; set; }
        public string ComPort { get; set; } = "";
        public long PosCode { get; set; }
    }

    public class TransactionResult
    {
        readonly Dictionary<string, string> receipt = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public bool TransactionValid { get; set; }
        public string Message { get; set; } = "";

        /// <summary>A field of the receipt (AccountNo, CardNo, SerialId, Amount); "" when absent.</summary>
        public string GetRecieptData(string name) => receipt.TryGetValue(name, out string v) ? v : "";

        internal void SetRecieptData(string name, string value) => receipt[name] = value;
    }

    public interface ITransactionDoneHandler
    {
        void OnTransactionDone(TransactionResult result);
        void OnFinish(string message);
    }

    public delegate void TransactionDoneEventHandler(TransactionResult result);

    /// <summary>Makes terminal setups and the confirmation of a debit.</summary>
    public static class PosCom
    {
        /// <summary>A PC-POS terminal at the system's network address, under its terminal code.</summary>
        public static PosSetup PosSetup_PcPos(string systemIp, long posCode) =>
            new PosSetup { Model = POS.PosModel.PcPos, Connection = PosConnectionType.Lan, IpAddress = systemIp ?? "", PosCode = posCode };

        /// <summary>A terminal at the network address and port, or at the serial port where one is named.</summary>
        public static PosSetup PosSetup_PcPos(string address, int port, string serialPort) =>
            string.IsNullOrEmpty(serialPort)
                ? new PosSetup { Model = POS.PosModel.PcPos, Connection = PosConnectionType.Lan, IpAddress = address ?? "", Port = port }
                : new PosSetup { Model = POS.PosModel.PcPos, Connection = PosConnectionType.Serial, ComPort = serialPort };

        /// <summary>The confirmation of the debit: its amount, invoice, state and serial.</summary>
        public static POS_PC.Transaction DebitConfirmTransaction(POS_PC.Transaction debit) =>
            new POS_PC.Transaction { Amount = debit.Amount, Factor = debit.Factor, Status = debit.Status, SerialId = debit.SerialId };
    }

    public class PCPos
    {
        public enTransactionType TransactionType { get; set; }
        public enPaymentMethod PaymentMethod { get; set; }
        public bool SilentMode { get; set; }
        public int ReadAmount { get; set; }
        public int Factor { get; set; }
        public string DebitPayer { get; set; } = "";
        public string DebitMsg { get; set; } = "";
        public string DebitPcID { get; set; } = "";
        public string DebitPcLog { get; set; } = "";
        public PosSetup Setup { get; private set; }
        public TransactionResult TransactionResult { get; private set; } = new TransactionResult();
        /// <summary>The last payment sent, as the terminal reported it.</summary>
        public POS_PC.Transaction DebitPcEasyPayR_PosTransaction { get; private set; } = new POS_PC.Transaction();

        public event TransactionDoneEventHandler OnTransactionDone;

        public void CreatePcPosSetup(PosSetup setup) => Setup = setup;

        /// <summary>Sends the payment of ReadAmount and waits for the answer: "not paid" unless a test
        /// has set the switch.</summary>
        public void SendTransaction()
        {
            bool paid = PaymentTerminalTestSwitch.Pays;
            var result = new TransactionResult { TransactionValid = paid, Message = paid ? "Paid" : "Not paid: no card terminal" };
            result.SetRecieptData("Amount", ReadAmount.ToString());
            var transaction = new POS_PC.Transaction { Amount = ReadAmount, Factor = Factor, Status = paid ? POS_PC.POS.TransactionStatus.Paid : POS_PC.POS.TransactionStatus.NotPaid };
            if (paid)
            {
                transaction.SerialId = PaymentTerminalTestSwitch.NextSerial();
                result.SetRecieptData("SerialId", transaction.SerialId);
            }
            TransactionResult = result;
            DebitPcEasyPayR_PosTransaction = transaction;
            OnTransactionDone?.Invoke(result);
        }
    }
}

namespace SSP1126.PcPos.Interface
{
    /// <summary>A sale's answer from the terminal; ErrorCode 0 means paid.</summary>
    public class PosResult
    {
        public long Amount { get; set; }
        public long OriginalAmount { get; set; }
        public long Tip { get; set; }
        public int ErrorCode { get; set; }
        public int PrintServiceErrorCode { get; set; }
        public string PrintServiceErrorMessage { get; set; } = "";
        public string ApprovalCode { get; set; } = "";
        public string CardName { get; set; } = "";
        public string FullPCPOSResponse { get; set; } = "";
        public string LocalNumber { get; set; } = "";
        public string MerchantId { get; set; } = "";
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

namespace Sadad.PcPos.Core
{
    using SSP1126.PcPos.Interface;
    using Stubs.Devices;

    public delegate void SaleResultEventHandler(object sender, PosResult result);

    /// <summary>The Sadad terminal: sends a sale of <see cref="amount"/> and raises OnSaleResult.</summary>
    public class PcPosBusiness : IDisposable
    {
        public long amount { get; set; }
        public bool DoSadadBillPayment { get; set; }
        public string LocalNumber { get; set; } = "";
        public string Ip { get; set; } = "";
        public int Port { get; set; }

        public event SaleResultEventHandler OnSaleResult;

        /// <summary>Answers on a worker thread: "not paid" unless a test has set the switch.</summary>
        public void SendSaleAsync()
        {
            bool paid = PaymentTerminalTestSwitch.Pays;
            var result = new PosResult
            {
                Amount = paid ? amount : 0, OriginalAmount = amount, LocalNumber = LocalNumber,
                ErrorCode = paid ? 0 : 1, FullPCPOSResponse = paid ? "Paid" : "Not paid: no card terminal",
                TraceNo = paid ? PaymentTerminalTestSwitch.NextSerial() : ""
            };
            ThreadPool.QueueUserWorkItem(_ => OnSaleResult?.Invoke(this, result));
        }

        public void Dispose() { OnSaleResult = null; }
    }
}

namespace SSP1126.PcPos.BaseClasses
{
    /// <summary>Makes the Sadad terminal objects.</summary>
    public class PcPosFactory
    {
        public Sadad.PcPos.Core.PcPosBusiness Create() => new Sadad.PcPos.Core.PcPosBusiness();
    }
}
