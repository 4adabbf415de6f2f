using System;

namespace Utilities
{
    /// <summary>What went wrong in a screen's own rules.</summary>
    public enum BaseAmin8ExceptionMode { ErrorInFilterOperand }

    /// <summary>An error of a screen's own rules (such as a filter asked for with an operand it doesn't handle).</summary>
    public class Amin8Exception : Exception
    {
        public Amin8Exception(BaseAmin8ExceptionMode mode) : base("خطا: " + mode)
        {
            Mode = mode;
        }

        public BaseAmin8ExceptionMode Mode { get; private set; }
    }
}
