using DataBaseControlers;
using System.Runtime.CompilerServices;
namespace Elsanex
{

    /// <summary>
    /// کلاس مربوط به کنترل فاکتورهای فرعی
    /// </summary>
    public class clsFactorChild
    {
        #region فیلد های کلاس
        stTitle _Title;
        /// <summary>
        /// This stays null until FrmFactor is assigned.
        /// </summary>
        frmFactor _frmFactor;
        #endregion

        #region خواص
        /// <summary>
        /// مشخصات فاکتور جاری
        /// </summary>
        public stTitle Title
        {
            // NoInlining makes the JIT emit a real call for this getter, so it keeps its own stack
            // frame.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Title; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Title = value; }
        }
        /// <summary>
        /// فرم فاکتوری که این فاکتور متعلق به ان می باشد
        /// </summary>
        public frmFactor FrmFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _frmFactor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _frmFactor = value; }
        }
        #endregion
    }
}
