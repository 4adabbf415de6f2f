using System.Transactions;

namespace DataBaseControlers
{
    /// <summary>The database work a screen leaves open when it is closed.</summary>
    public static class DBTransactionSource
    {
        /// <summary>Drops the work of the transaction that is open around the caller, if one is; written work stays.</summary>
        public static void UndoAll()
        {
            if (Transaction.Current != null && Transaction.Current.TransactionInformation.Status == TransactionStatus.Active)
                Transaction.Current.Rollback();
        }
    }
}
