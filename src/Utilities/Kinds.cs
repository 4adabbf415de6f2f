using System;
using System.Linq;

namespace Utilities
{
    // Enumerations the screens use through their values only (compare, switch, pass on).

    /// <summary>How a grid filter compares a column with the typed text. A flag set: the
    /// String* conversions combine with one comparison (see the account card's filter).
    /// Several names stand for one comparison, as the screens name them.</summary>
    [Flags]
    public enum FilterOperand : long
    {
        None = 0,
        Equal = 1L << 0,
        NotEqual = 1L << 1,
        GreaterThan = 1L << 2,
        LessThan = 1L << 3,
        GreaterThanOrEqual = 1L << 4,
        LessThanOrEqual = 1L << 5,
        StringConvertToShamsi = 1L << 6,
        StringIndexOf = 1L << 7,
        StringToInt = 1L << 8,
        StringToDouble = 1L << 9,
        StringToLong = 1L << 10,
        StringToBoolean = 1L << 11,
        StringToDatetime = 1L << 12,
        StringToDatetime2 = 1L << 13,
        StringToDecimal = 1L << 14,
        StringToNull = 1L << 15,
        // The rest are plain choices, never combined: numbered above the flag bits.
        Contains = 1L << 32, StartsWith, EndsWith, NotContains, Equals, EndWith, StartWith, DoesNotContain,
        EqualTo, EqualToDate, NotStartsWith, NotEqualTo, NotEndsWith, MoreThan, EQUAL, NotEqualToString, Like,
        LessThanOrEqualToDate, LessThanOrEqualTo, LessThanDate, GreaterThanOrEqualToDate, GreaterThanOrEqualTo,
        GreaterThanDate, EqualToString, BeginWith, UNEQUAL, UNCONTAINS, Start, STARTSWITH, LessOrEqualTo, IsNotEmpty,
        IsEmpty, In, GreaterOrEqualTo, FilterContaining, Contain, CONTAINS, Auto, All, stratsWith, NotLIKE, NotEquals,
        NOTEQUAL, LIKE, IsEqualTo, ExtEqual, End, Different, Contains2, start, lessThanEqualTo, lessThan,
        gratherThanEqualTo, gratherThan, equals, UNSTARTSWITH, StartWithHash, NotNull, NoEqual, NoContains, IsNot,
        Is, Finish, EndsWithHash, EndsWithDollar, DoesNotConatain, Between
    }

    public enum Operand { Null, Equal, NotEqual, Contains, NotContains, BeginWith, NotBeginWith, EndsWith, NotEndsWith }

    public enum AttColumn { cVisble, cNotVisble, cTheFirst, cTheNotFirst, cTheLast, cG, cPercent }

    public enum EnsortType { Up, Down }

    public enum YesNoEn { no, yes }

    public enum TypeFactor { NoSelect, Buy, Sale }

    public enum EnumEditState { DontCare, EditRecord, EditRecordSelect, DeleteRecord }

    public enum EnumShortcutKeyStyle { Esc, F2, AltF2, CtrlA, CtrlSaMad, CtrlShfitA, CtrlShfitR, CtrlShfitS }

    public enum EnumState { Input, Show }

    public enum EnumStyle { Identifier }

    public enum EnumTableName { Table_ClienteleClubPatternToClubGroup }

    public enum EnumTaeed { NASHODE, SHODE }

    public enum Enum_FormHelp { FormHelp }

    public enum EnumParvandeType { MashmooleKasri_Ghanooni }

    public enum EnmessageboxType { Information, Warning, Error, Question }

    public enum Enabled_HeaderDetails { Header, Details }

    public enum OnlyAddHesabKol { Non, Kol }

    public enum FilterType { First, All }

    public enum Element { Add, Edite, Delete }

    public enum DameHogh { EN }

    public enum Direction { Rtl, Ltr }

    public enum IndFormsWords { Saraneh, tyt }

    public enum MessageDlgButtons { OK, OKCancel, YesNo, YesNoCancel }

    public enum TextConstantEnum { NoText }

    public enum TypeLogFile { FormError }

    public enum ValueType { CountRow, Sum }

    public enum enumlanguage { C, F, E }

    public enum arrFormName { frmAddAshkhas, frmSettingShares }

    public enum EnumMessagesP { MsgCancelEdit, MsgCancelMessages, MsgDoEdit, MsgDoINSERT }

    public static class GrideXEnum
    {
        public enum action_enum { asChecked, asCheckAll, asCheckReverse }
        public enum store_state { sqlite }
    }

    public static class cScreen
    {
        public enum GrohKAla { FrmPArseKala }
    }

    public static class frmAssist
    {
        public enum EnTable { Report, ChangeProductVersion, CurrencyUnits }
    }

    public static class EnumPPermissions
    {
        /// <summary>The columns of the insurance list that take a permission: Col1 to Col20.</summary>
        public static readonly string[] EnumPPerinstitutions =
            System.Linq.Enumerable.Range(1, 20).Select(i => "Col" + i).ToArray();
    }

    public enum EListChangMode { combobox, checkbox, radionbutton, device }

    /// <summary>The kind of value a grid column searches on.</summary>
    public enum tType { TGeneral, TInt, TDecimal, TShamsiDate, TGrid }

    public enum GetColumnReportType { factor, receipt }

    /// <summary>How the agents' discounts are applied; the screens only pass it on.</summary>
    public enum ApplyAvamelType { }

    /// <summary>The key of a cheque; the screens only pass it on.</summary>
    public struct StruPkChek { }

    /// <summary>The column settings a grid takes in one piece; the grid only receives it.</summary>
    public class clsGridColumnProperties { }
}
