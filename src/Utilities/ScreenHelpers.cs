using DataBaseControlers;

namespace Utilities
{
    /// <summary>Values the program's shared variables start from (clsPublicVariable derives from it).</summary>
    public class clsPublicUtilityVariable
    {
        /// <summary>How many times a failed save is tried again before the error is shown.</summary>
        public static int FailCount = 3;

        /// <summary>The fiscal year in use.</summary>
        public static int salmali { get { return Elsanex.Kernel.CurrentSalMaliCode; } }
    }

    /// <summary>Helpers a screen keeps for the current user; the screens create them and read no member yet.</summary>
    public abstract class clsUTUserHelper
    {
        protected clsUTUserHelper(user currentUser, object service) { CurrentUser = currentUser; Service = service; }

        public user CurrentUser { get; }
        public object Service { get; }
    }

    /// <summary>Telephone numbers of a person.</summary>
    public class clsUTTel : clsUTUserHelper { public clsUTTel(user currentUser, object service) : base(currentUser, service) { } }

    public class clsUTTelMobile : clsUTUserHelper { public clsUTTelMobile(user currentUser, object service) : base(currentUser, service) { } }

    public class clsUTTelPhone : clsUTUserHelper { public clsUTTelPhone(user currentUser, object service) : base(currentUser, service) { } }

    /// <summary>Floating levels (cost centres, projects) of an account.</summary>
    public class clsUTLevelAfloat : clsUTUserHelper { public clsUTLevelAfloat(user currentUser, object service) : base(currentUser, service) { } }

    /// <summary>Helpers the screens declare and never use.</summary>
    public class clsUTSSharh { }

    public class clsUTChekDaftar { }

    public class clsUTDataBase { }
}
