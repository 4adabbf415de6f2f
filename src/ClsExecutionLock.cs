namespace Elsanex
{
    public class ClsExecutionLock
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool chekAndCompareRamzExecutionCount(bool ChangExecutionCount, Utilities.clsLockValues objLockValues, DataBaseControlers.EnFormState EFormState)
        {
            // Returns true for every input; no count is read or changed, whatever
            // ChangExecutionCount says.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ClsExecutionLock()
        {
        }
    }
}
