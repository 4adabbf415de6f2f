using System;
using System.Linq;

namespace Utilities
{
    // Enumerations the screens use through their values only (compare, switch, pass on).

    /// <summary>How a grid filter compares a column with the typed text. A flag set: the
    /// String* conversions combine with one comparison (see the account card's filter).
    /// The screens name one comparison in several ways; those names share its value, so that
    /// a screen's filter answers whichever name the grid passes.</summary>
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
        Contains = 1L << 32, StartsWith, EndsWith, NotContains, NotStartsWith, NotEndsWith, EqualToDate,
        LessThanDate, LessThanOrEqualToDate, GreaterThanDate, GreaterThanOrEqualToDate, IsEmpty, IsNotEmpty, In, Between,
        Auto, All, NotNull, ExtEqual, StartWithHash, EndsWithHash, EndsWithDollar,

        // Other names of the same comparisons.
        Equals = Equal, EqualTo = Equal, EQUAL = Equal, IsEqualTo = Equal, equals = Equal, Is = Equal, EqualToString = Equal,
        NotEqualTo = NotEqual, UNEQUAL = NotEqual, NOTEQUAL = NotEqual, NotEquals = NotEqual, NoEqual = NotEqual,
        Different = NotEqual, IsNot = NotEqual, NotEqualToString = NotEqual,
        MoreThan = GreaterThan, gratherThan = GreaterThan, lessThan = LessThan,
        GreaterThanOrEqualTo = GreaterThanOrEqual, GreaterOrEqualTo = GreaterThanOrEqual, gratherThanEqualTo = GreaterThanOrEqual,
        LessThanOrEqualTo = LessThanOrEqual, LessOrEqualTo = LessThanOrEqual, lessThanEqualTo = LessThanOrEqual,
        Contain = Contains, CONTAINS = Contains, FilterContaining = Contains, Contains2 = Contains, Like = Contains, LIKE = Contains,
        StartWith = StartsWith, BeginWith = StartsWith, Start = StartsWith, STARTSWITH = StartsWith, stratsWith = StartsWith, start = StartsWith,
        EndWith = EndsWith, End = EndsWith, Finish = EndsWith,
        DoesNotContain = NotContains, UNCONTAINS = NotContains, NoContains = NotContains, DoesNotConatain = NotContains, NotLIKE = NotContains,
        UNSTARTSWITH = NotStartsWith
    }

    public enum Operand { Null, Equal, NotEqual, Contains, NotContains, BeginWith, NotBeginWith, EndsWith, NotEndsWith }

    /// <summary>A grid filter's comparison as the number of its Operand (Operand.Null where it has none), as the
    /// reminders' filter compares it.</summary>
    public static class FilterOperandValues
    {
        extension(FilterOperand operand)
        {
            public int Value
            {
                get
                {
                    switch (operand)
                    {
                        case FilterOperand.Equal: return (int)Operand.Equal;
                        case FilterOperand.NotEqual: return (int)Operand.NotEqual;
                        case FilterOperand.Contains: return (int)Operand.Contains;
                        case FilterOperand.NotContains: return (int)Operand.NotContains;
                        case FilterOperand.StartsWith: return (int)Operand.BeginWith;
                        case FilterOperand.NotStartsWith: return (int)Operand.NotBeginWith;
                        case FilterOperand.EndsWith: return (int)Operand.EndsWith;
                        case FilterOperand.NotEndsWith: return (int)Operand.NotEndsWith;
                        default: return (int)Operand.Null;
                    }
                }
            }
        }
    }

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

    /// <summary>The key of a cheque: its row, received ("d") or paid ("p"), and its period.</summary>
    public struct StruPkChek
    {
        public int radif_ch;
        public string d_p;
        public int Doreh;
    }

    /// <summary>The column settings a grid takes in one piece; the grid only receives it.</summary>
    public class clsGridColumnProperties { }

    /// <summary>The border of a printed item's side.</summary>
    public enum ReportBorderType { None, Solid }

    /// <summary>Named by the marketers' list only through an alias.</summary>
    public static class DataRelationship { }

    /// <summary>The codes of the columns a user report can show (the report designer's column list).</summary>
    public enum ColumnCodes
    {
        factor_factor,
        factor_sh_san_f,
        factor_date,
        factor_tedad,
        factor_TedadInOut,
        factor_price,
        factor_pricekhales,
        factor_pricekol,
        factor_mem,
        factor_mem2,
        factor_mem3,
        factor_sharhh,
        factor_sharhh2,
        factor_vo_kh,
        factor_mem4,
        factor_bargg,
        factor_ttoll,
        factor_sh_ttl,
        factor_baste,
        factor_modat,
        factor_takkh,
        factor_takkhhf,
        factor_reval,
        factor_gotr,
        factor_tull,
        factor_arzz,
        factor_mass,
        factor_barname,
        factor_baskul,
        factor_kamun,
        factor_madan,
        factor_gatee,
        factor_fi_ker,
        factor_anaam,
        factor_Amat,
        factor_dars_bas,
        factor_maliat,
        factor_avarez,
        factor_factorrooz,
        factor_Radif,
        mem5,
        mem6,
        mem7,
        factor_mojkala,
        factor_mankala,
        factor_mojbaste,
        factor_manbaste,
        factor_input,
        factor_output,
        factor_mprice,
        factor_khprice,
        factor_SharhSanad,
        anbar_name,
        anbar_vahed,
        anbar_decimal,
        anbar_code_cala,
        anbar_price_for,
        anbar_price_for2,
        anbar_price_for3,
        anbar_price_for4,
        anbar_price_kh,
        anbar_in_baste,
        anbar_fanni,
        anbar_barcode,
        anbar_khdm,
        anbar_dars_mal,
        anbar_dars_ava,
        anbar_chegali,
        anbar_porsant,
        anbar_mozd,
        anbar_sarbar,
        anbar_ConsumerPrice,
        type_name,
        type_code,
        tozih_seri,
        rang_title,
        rang_code,
        rang_value,
        kh_fortitle_code,
        kh_fortitle_name,
        code_sertitle_code,
        code_sertitle_name,
        synekar_code,
        synekar_name,
        anb_cc_anb,
        anb_nn_anb,
        otheranb_cc_anb,
        otheranb_nn_anb,
        calaaddrss_address,
        calaaddrss_sefaresh,
        cala2addrss_address,
        cala2addrss_sefaresh,
        hadaf_frosh_amount,
        levelafloat1_idlevelafloat,
        levelafloat1_codeConcat,
        levelafloat1_nameLevelAfloat,
        levelafloat2_idlevelafloat,
        levelafloat2_codeConcat,
        levelafloat2_nameLevelAfloat,
        levelafloat3_idlevelafloat,
        levelafloat3_codeConcat,
        levelafloat3_nameLevelAfloat,
        hesab_kf_code,
        hesab_kf_onvan,
        hesab_kf_mem,
        hesab_kf_CodeCity1,
        hesab_kf_tel,
        hesab_kf_CodeCity2,
        hesab_kf_phone2,
        hesab_kf_CodeCity3,
        hesab_kf_phone3,
        hesab_kf_CodeCityfax,
        hesab_kf_fax,
        hesab_kf_Mobile1,
        hesab_kf_Mobile2,
        hesab_kf_Mobile3,
        hesab_taraf_code,
        hesab_taraf_onvan,
        hesab_rann_code,
        hesab_rann_onvan,
        hesab_bazaryab_code,
        hesab_bazaryab_onvan,
        hesab_codeOther_code,
        hesab_codeOther_onvan,
        hesab_chek_kf_code,
        hesab_chek_kf_onvan,
        hesab_chek_bank_code,
        hesab_chek_bank_onvan,
        hesab_chek_taraf_hes_code,
        hesab_chek_taraf_hes_onvan,
        hesab1_cala_code,
        hesab1_cala_onvan,
        hesab2_cala_code,
        hesab2_cala_onvan,
        hesab_rooz_kol_code,
        hesab_rooz_kol_onvan,
        hesab_rooz_moin_code,
        hesab_rooz_moin_onvan,
        hesab_rooz_code_code,
        hesab_rooz_code_onvan,
        chek_radif_ch,
        chek_shobe,
        chek_date_ch,
        chek_date_so,
        chek_date_pa_vo,
        chek_mablag,
        chek_vos_pas,
        chek_San_no,
        chek_san_pa_vo,
        chek_active,
        date_pa_vo,
        chek_radif_ag,
        chek_factor,
        chek_man_gest,
        rooz_San_no,
        rooz_date,
        rooz_bedeh,
        rooz_bestan,
        rooz_vazz,
        rooz_factor,
        rooz_san_code,
        roozheader_San_no,
        pricekala2_ConsumerPrice,
        pricekala2_ConsumerPrice2,
        pricekala2_ConsumerPrice3,
        pricekala2_price_for,
        pricekala2_price_for2,
        pricekala2_price_for3,
        pricekala2_price_for4
    }

    public enum AmiSortFlag { AlphabeticShingle }

    /// <summary>How a column's text wraps.</summary>
    public enum AmiWrtCol { NONE }

    /// <summary>How a shareholder's purchases are looked up.</summary>
    public enum AccessStockHolderBuy { Barcode }

    /// <summary>How a report column shows its values, and the summaries a grid computes over a column.</summary>
    public enum ColumnFormat { date, numbrt, currency, currencyWithNoDecimals, Avg, Max, Min, Sum }

    /// <summary>The text alignment of a column in the cost reports' grids.</summary>
    public enum Alignment { Left, Center, FarRight }
}

namespace Utilities.Classes
{
    public static class EnFormATName
    {
        /// <summary>The part a screen adds to its name for a use, so that each use keeps its own settings.</summary>
        public static string GetFormNameExtention(EnSetrr setrr) => "_" + setrr;
    }
}
