/*
 * Drives a card terminal attached to the PC for debit sales. The saved terminal settings'
 * Target_number picks the code path. When it is empty, the terminal prepared by LoadeSetting is
 * used. When it matches "sadad" in any letter case, a new terminal is built from the saved print
 * address, port and serial values. "enigma plus" does nothing. DoASyncPayment hands the send to
 * CThread.RunThread and reports the outcome to the caller's delegate as a clsResultPayment,
 * whether the sale is valid, rejected or throws. A separate path, DoCallDllPOS then
 * DoSendToPayment, sets up a terminal from the site's POS setting and sends a sale directly,
 * passing the answer or the error text to callbacks.
 */
using System;
using DataBaseControlers;
using Utilities;
using SSP1126.PcPos;
using PosInterface;
using Elsanex.IxlaFen.POS;
using System.IO.Ports;
using Sadad.PcPos.Core;

namespace Elsanex
{
    /// <summary>
    /// Holds two unrelated terminal setups: pcPos, filled by LoadeSetting for the empty-name path,
    /// and orderPcPos, filled by DoCallDllPOS for DoSendToPayment.
    /// </summary>
    public class clsPayment
    {
        SSP1126.PcPos.BaseClasses.PcPosFactory _PcPosFactory;
        /// <summary>
        /// DoPayment and DoASyncPayment reuse this instance when the saved terminal name is empty,
        /// so LoadeSetting must run first for that path.
        /// </summary>
        private PCPos pcPos;
        private POS_PC.Transaction trnDebitConfirm;
        private settingPos _setting;
        /// <summary>
        /// Each "sadad" payment replaces this with a new service, and the earlier instance is not
        /// kept.
        /// </summary>
        private IPosService SadadPosService;
        private Action<clsResultPayment> Pos_OnTransactionCompleted;
        public event Action<clsResultPayment> OnTransactionCompleted;
        /// <summary>
        /// Always returns mySetting.Pospos and ignores assignment, so every write through Setting,
        /// such as SetTimeOut, lands on that object.
        /// </summary>
        public settingPos Setting
        {
            get { return mySetting.Pospos; }
            set { }
        }
        private bool isDone;
        /// <summary>
        /// Returns true in every state and ignores assignment.
        /// </summary>
        public bool IsDone
        {
            get { return true; }
            set { }
        }
        private bool inTransaction;
        public bool InTransaction
        {
            get { return true; }
            set { }
        }
        /// <summary>
        /// Builds the debit terminal from the saved PC-POS settings plus the given system address
        /// and terminal code, then stores the callback. If any step throws, the error is shown
        /// through clsError and false is returned, and pcPos may already be replaced but only
        /// partly configured.
        /// </summary>
        public bool LoadeSetting(string SystemIP, long POS_Code, Action<clsResultPayment> PosService_OnTransactionCompleted)
        {
            try
            { 
                pcPos = settingPos.SavedPCPos.ToPcPos();
                pcPos.TransactionType = enTransactionType.Debit;
                pcPos.CreatePcPosSetup(PosCom.PosSetup_PcPos(SystemIP, POS_Code));
                trnDebitConfirm = PosCom.DebitConfirmTransaction(pcPos.DebitPcEasyPayR_PosTransaction);
                Pos_OnTransactionCompleted = PosService_OnTransactionCompleted;
            }
            catch (Exception err1)
            {
                new clsError().ShowError(err1, Setting.pr_SetrrErr1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only prepares a terminal for the chosen name. It sends no transaction and returns null
        /// on every path, including after an error.
        /// </summary>
        public clsResultPayment DoPayment(decimal Mablag, int Factor, string DebitPayer, string DebitMsg,string DebitPcID="")
        {
            try
            {
                PosInterface.PCPos _pcPos = null;
                // The empty test runs first, so a null name never reaches the ToLower call in the
                // "sadad" branch.
                string posName = settingPos.SavedPCPos.einst.Target_number;
                if (string.IsNullOrEmpty(posName))
                {
                    _pcPos = pcPos;
                    _pcPos.SilentMode = true;
                    // The decimal to int cast drops the fraction, so 1500.75 becomes 1500. An
                    // amount beyond int range throws OverflowException, which the catch below
                    // handles.
                    _pcPos.ReadAmount = (int)Mablag;
                    _pcPos.TransactionType = enTransactionType.Debit;
                    _pcPos.Factor = Factor;
                    _pcPos.PaymentMethod = enPaymentMethod.General;
                    _pcPos.DebitPayer = DebitPayer;
                    _pcPos.DebitMsg = DebitMsg;
                    _pcPos.DebitPcID=DebitPcID;
                    _pcPos.DebitPcLog ="POSPC";
                }
                else if (posName == "enigma plus")
                {

                }
                else if (posName.ToLower() == "sadad")
                {
                    _pcPos = new PCPos();
                    _pcPos.TransactionType = enTransactionType.Debit;
                    _pcPos.SilentMode = true;
                    _pcPos.ReadAmount = (int)Mablag;
                    _pcPos.CreatePcPosSetup(PosCom.PosSetup_PcPos(settingPos.SavedPCPos.einst.Print_address,settingPos.SavedPCPos.einst.Print_port, settingPos.SavedPCPos.einst.SerialRs232));
                    _pcPos.DebitPayer = DebitPayer;
                    // The factor is appended to the message, so message "x" with factor 12 becomes
                    // "x FAKTORNO:12".
                    _pcPos.DebitMsg = DebitMsg + " FAKTORNO:" + Factor;
                    _pcPos.DebitPcLog = "POSPC";
                    _pcPos.DebitPcID = DebitPcID;
                    _pcPos.Factor = Factor;
                    SadadPosService = new SadadPosService();
                    // Delegates are immutable, so this passes on only the handlers attached to
                    // OnTransactionCompleted at this moment. Handlers added to this class's event
                    // later do not reach the service.
                    SadadPosService.OnTransactionCompleted += OnTransactionCompleted;
                    ((SadadPosService)SadadPosService).SetnewPcPos(_pcPos);
                }
                return null;
            }
            catch(Exception err1)
            {
                new clsError().ShowError(err1, Setting.pr_SetrrErr1);
                return null;
            }
        }
        /// <summary>
        /// Returns as soon as the send is handed to CThread.RunThread. The result arrives later
        /// through Changed, called from inside that delegate.
        /// </summary>
        public void DoASyncPayment(decimal Mablag, int Factor, ChangedEventHandler Changed)
        {
            try
            {
                PosInterface.PCPos _pcPos = null;
                string posName = settingPos.SavedPCPos.einst.Target_number;
                // The empty-name path reuses pcPos from LoadeSetting rather than building a
                // terminal.
                if (string.IsNullOrEmpty(posName))
                {
                    _pcPos = pcPos;
                    _pcPos.SilentMode = true;
                    _pcPos.ReadAmount = (int)Mablag;
                    _pcPos.TransactionType = enTransactionType.Debit;
                    _pcPos.Factor = Factor;
                    _pcPos.PaymentMethod = enPaymentMethod.General;
                    // Payer, message and ID are cleared so that values left on the shared pcPos by
                    // an earlier DoPayment are not sent again.
                    _pcPos.DebitPayer = "";
                    _pcPos.DebitMsg = "";
                    _pcPos.DebitPcID = "";
                    _pcPos.DebitPcLog = "POSPC";

                    // A new MyHandler is attached on every call, so repeated calls pile further
                    // handlers onto the same pcPos. Its callback body is empty, so results reach
                    // Changed only through the direct calls below.
                    _pcPos.OnTransactionDone += new MyHandler(Changed).OnTransactionDone;

                    CThread.RunThread(() =>
                    {
                        try
                        {
                            // TransactionResult is read right after SendTransaction returns.
                            _pcPos.SendTransaction();

                            // Both branches build the same result from TransactionResult. Only the
                            // valid branch also rewrites DebitPcLog, for example "
                            // Res:Yes_<message> _F: 12<serial>", where factor and serial are
                            // joined with no separator.
                            if (_pcPos.TransactionResult.TransactionValid)
                            {
                                _pcPos.DebitPcLog = " Res:" +
                                (_pcPos.TransactionResult.TransactionValid ? "Yes" : "NotValid") + "_"
                                + _pcPos.TransactionResult.Message + " _F: "
                                + _pcPos.Factor
                                + _pcPos.TransactionResult.GetRecieptData("SerialId");



                                clsResultPayment pret = new clsResultPayment()
                                {
                                    Amount = Mablag,
                                    Factor = Factor,
                                    PayStatus = _pcPos.TransactionResult.TransactionValid ? "Yes" : "NotValid",
                                    RetMessage = _pcPos.TransactionResult.Message,
                                    AccountNo = _pcPos.TransactionResult.GetRecieptData("AccountNo"),
                                    CardNo = _pcPos.TransactionResult.GetRecieptData("CardNo"),
                                    SerialId = _pcPos.TransactionResult.GetRecieptData("SerialId")
                                };
                                Changed(pret);
                            }
                            else
                            {
                                clsResultPayment pret = new clsResultPayment()
                                {
                                    Amount = Mablag,
                                    Factor = Factor,
                                    PayStatus = _pcPos.TransactionResult.TransactionValid ? "Yes" : "NotValid",
                                    RetMessage = _pcPos.TransactionResult.Message,
                                    AccountNo = _pcPos.TransactionResult.GetRecieptData("AccountNo"),
                                    CardNo = _pcPos.TransactionResult.GetRecieptData("CardNo"),
                                    SerialId = _pcPos.TransactionResult.GetRecieptData("SerialId")
                                };
                                Changed(pret);


                            }
                        }
                        catch (Exception ex)
                        {


                            // A thrown send reaches Changed as "NotValid" with the exception text
                            // and empty account, card and serial fields, so the caller sees a
                            // failure the same way as a rejection.
                            clsResultPayment pret = new clsResultPayment()
                            {
                                Amount = Mablag,
                                Factor = Factor,
                                PayStatus =  "NotValid",
                                RetMessage = ex.Message,
                                AccountNo = "",
                                CardNo = "",
                                SerialId = ""
                            };
                            Changed(pret);
                        }
                    }, 0);
                }

                else if (posName == "enigma plus")
                {

                }
                else if (posName.ToLower() == "sadad")
                {
                    // This branch builds a fresh terminal from the saved print address, port and
                    // serial settings instead of using pcPos, so it does not depend on
                    // LoadeSetting.
                    _pcPos = new PCPos();
                    _pcPos.TransactionType = enTransactionType.Debit;
                    _pcPos.SilentMode = true;
                    _pcPos.ReadAmount = (int)Mablag;
                    _pcPos.CreatePcPosSetup(PosCom.PosSetup_PcPos(settingPos.SavedPCPos.einst.Print_address, settingPos.SavedPCPos.einst.Print_port, settingPos.SavedPCPos.einst.SerialRs232));
                    _pcPos.DebitPayer = "";
                    _pcPos.DebitMsg ="";
                    _pcPos.DebitPcLog = "POSPC";
                    _pcPos.DebitPcID = "";
                    _pcPos.Factor = Factor;
                    SadadPosService = new SadadPosService();
                    // Changed is wrapped for the service's completion event here and for the
                    // terminal's done event below, besides being called directly inside the
                    // delegate.
                    SadadPosService.OnTransactionCompleted += new MyHandler(Changed).OnTransactionDone;
                    ((SadadPosService)SadadPosService).SetnewPcPos(_pcPos);


                    _pcPos.OnTransactionDone += new MyHandler(Changed).OnTransactionDone;

                    CThread.RunThread(() =>
                    {
                        try
                        {
                            _pcPos.SendTransaction();

                            if (_pcPos.TransactionResult.TransactionValid)
                            {
                                _pcPos.DebitPcLog = " Res:" +
                                (_pcPos.TransactionResult.TransactionValid ? "Yes" : "NotValid") + "_"
                                + _pcPos.TransactionResult.Message + " _F: "
                                + _pcPos.Factor
                                + _pcPos.TransactionResult.GetRecieptData("SerialId");



                                clsResultPayment pret = new clsResultPayment()
                                {
                                    Amount = Mablag,
                                    Factor = Factor,
                                    PayStatus = _pcPos.TransactionResult.TransactionValid ? "Yes" : "NotValid",
                                    RetMessage = _pcPos.TransactionResult.Message,
                                    AccountNo = _pcPos.TransactionResult.GetRecieptData("AccountNo"),
                                    CardNo = _pcPos.TransactionResult.GetRecieptData("CardNo"),
                                    SerialId = _pcPos.TransactionResult.GetRecieptData("SerialId")
                                };
                                Changed(pret);
                            }
                            else
                            {
                                clsResultPayment pret = new clsResultPayment()
                                {
                                    Amount = Mablag,
                                    Factor = Factor,
                                    PayStatus = _pcPos.TransactionResult.TransactionValid ? "Yes" : "NotValid",
                                    RetMessage = _pcPos.TransactionResult.Message,
                                    AccountNo = _pcPos.TransactionResult.GetRecieptData("AccountNo"),
                                    CardNo = _pcPos.TransactionResult.GetRecieptData("CardNo"),
                                    SerialId = _pcPos.TransactionResult.GetRecieptData("SerialId")
                                };
                                Changed(pret);


                            }
                        }
                        catch (Exception ex)
                        {


                            clsResultPayment pret = new clsResultPayment()
                            {
                                Amount = Mablag,
                                Factor = Factor,
                                PayStatus = "NotValid",
                                RetMessage = ex.Message,
                                AccountNo = "",
                                CardNo = "",
                                SerialId = ""
                            };
                            Changed(pret);
                        }
                    }, 0);
                    
                }
            }
            catch (Exception err1)
            {
                // Errors raised while preparing either path are shown through clsError only.
                // Changed is not called for them.
                new clsError().ShowError(err1, Setting.pr_SetrrErr1);
            }
        }

        internal void Stop()
        { }

        internal void Dispose()
        { }

        internal bool HavAsync
        {
            get { return true; }
            set { }
        }



        private bool havAsync;

        // order payment: the site's terminal, loaded once, and a sale sent through it
        private PCPos orderPcPos;
        private string orderPosName = "";

        /// <summary>Sets up the terminal the site's settings name (dbo.possetting: its system's address and terminal code).</summary>
        public void DoCallDllPOS()
        {
            // A null setting returns early and leaves orderPcPos as it was, so an earlier setup
            // stays in use; with none, DoSendToPayment reports that no terminal is set up.
            var setting = new ConfigProvider().POSSetting;
            if (setting == null)
                return;
            // Each call replaces the terminal with a new instance.
            orderPcPos = new PCPos();
            orderPcPos.CreatePcPosSetup(PosCom.PosSetup_PcPos(setting.System_IP, setting.POS_Code));
            // A null product name is stored as empty, so results always carry a non-null terminal
            // name.
            orderPosName = setting.ProName ?? "";
        }

        /// <summary>How long (seconds) a sale waits for the terminal's answer, kept in the terminal's settings.</summary>
        public void SetTimeOut(int seconds)
        {
            // Goes through the Setting getter, so the value is written onto mySetting.Pospos.
            Setting.TimeOut = seconds;
        }

        /// <summary>
        /// Sends a sale of the amount to the terminal and hands its answer (paid or not, the card, the terminal's name, the
        /// amount paid) to onDone; when no terminal is set up, or the terminal fails, onError gets the reason.
        /// </summary>
        public void DoSendToPayment(long amount, Action<clsResultPayment> onDone, Action<string> onError)
        {
            // Reached when DoCallDllPOS never ran or found no setting. onError gets a fixed
            // message and onDone is not called.
            if (orderPcPos == null)
            {
                onError("کارتخوانی تنظیم نشده است.");
                return;
            }
            try
            {
                orderPcPos.TransactionType = enTransactionType.Debit;
                orderPcPos.SilentMode = true;
                // In the default unchecked context, a long above int range wraps instead of
                // throwing, so 3,000,000,000 turns into a negative amount.
                orderPcPos.ReadAmount = (int)amount;
                orderPcPos.SendTransaction();
                TransactionResult answer = orderPcPos.TransactionResult;
                // A declined sale reports amount 0. For example, a sale of 250000 that the
                // terminal rejects yields valid false, amount 0 and the terminal's message.
                onDone(new clsResultPayment(answer.TransactionValid, answer.GetRecieptData("CardNo"), orderPosName, answer.GetRecieptData("SerialId"),
                    answer.TransactionValid ? amount : 0, answer.Message));
            }
            catch (Exception error)
            {
                // Only the exception message is passed on. An exception thrown by onDone itself
                // also ends up here.
                onError(error.Message);
            }
        }
    }
    /// <summary>
    /// Keeps the delegate it is given in Changed. Both callbacks have empty bodies, so attaching
    /// this handler passes nothing on to that delegate.
    /// </summary>
    public class MyHandler:  PosInterface.ITransactionDoneHandler 
    {
        private ChangedEventHandler changedHandler;
        public event ChangedEventHandler Changed;
        public MyHandler(ChangedEventHandler pChanged)
        {
            Changed = pChanged;
        }
        public void OnTransactionDone(TransactionResult result)    
        {
            
        }
        public void OnFinish(string message)
        {
            
        }
    }

}
