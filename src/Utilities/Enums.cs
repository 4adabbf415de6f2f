/*
 * Declares the enumerations the screens pass around as modes, states, kinds and keys. Unless a
 * number is given, each member's value is its position from 0 in declaration order. So the first
 * member is also every field's default, and inserting a member renumbers everything after it. A
 * few enums carry display texts as Description attributes, which BusinessUtilities.GetDescription
 * returns. EnSetrr adds high bits tested with HasFlag, and enDataGridViewContentAlignment copies
 * the WinForms alignment numbers.
 */
namespace Utilities
{
    // The enumerations the program uses; values as the screens name them.

    public enum ChekMode
    {
        /// <summary>
        /// Add is 0 and so is the default of any ChekMode field; Return, the last member, is 40.
        /// </summary>
        Add,
        Automatic,
        ByCode,
        ByCodeKala,
        ById,
        ByOldID,
        Check,
        CheckAndError,
        Checking,
        Delete,
        DontCare,
        Edit,
        Editing,
        Enter,
        EntityNotNull,
        Exist,
        Explict,
        GetItem,
        Insert,
        Leave,
        LoadForEdit,
        MaxID,
        MinID,
        NextID,
        NonObligatory,
        Normal,
        Obligatory,
        PrevID,
        SabtTel,
        Save,
        Saving,
        Search,
        SetFromGridSettings,
        Source,
        Equals,
        Undo,
        BackGround,
        FiledMode,
        Find,
        OnlyData,
        Return,
    }

    /// <summary>
    /// With one member, code is 0 and is also the value of any CurUser that was never set.
    /// </summary>
    public enum CurUser
    {
        code,
    }

    public enum EN_Factor
    {
        MahiRizi,
    }

    public enum EnAccess
    {
        A4_Add,
        A4_Edit,
        A4_NoAccess,
        A4_NoEnter,
        NotAccess,
        Readonly,
        Writable,
    }

    public enum EnAccountStatus
    {
        /// <summary>
        /// Persian names are ordinary identifiers with underscores between words. ToString returns
        /// them as written, and without a Description, GetDescription returns the same text.
        /// </summary>
        در_انتظار_تایید,
        تایید,
        رد,
    }

    public enum EnActive
    {
        /// <summary>
        /// Both is the plain value 1, not a combination: Active is 0, Deactive is 2, and the enum
        /// has no Flags attribute.
        /// </summary>
        Active,
        Both,
        Deactive,
    }

    public enum EnAdapterfillMode
    {
        Fill,
    }

    public enum EnAdvise
    {
        Edit,
        Register,
        View,
    }

    public enum EnAlignment
    {
        Center,
    }

    public enum EnAmaliatChek
    {
        DarEnteghal,
        EditChekResult,
        ParEnteghal,
        VaGozari,
        ابطال,
        اصلاح_سند,
        برگشت,
        تنفيذ,
        تنفيذ_تکچک,
        سرمايه_اوليه,
        صدور,
        صدور_برگشت,
        عودت,
        هزينه_وصول,
        واگذاري,
        وصول,
        وصول_برگشت,
        وصول_تکچک,
        وصول_کارت,
        پاس,
    }

    /// <summary>
    /// With no members, a field of this enum holds 0 by default, which names nothing, so ToString
    /// gives "0"; the other empty enums here behave the same.
    /// </summary>
    public enum EnBedBes
    {
    }

    public enum EnButtonState
    {
        ED,
        Home,
        New,
    }

    public enum EnCallFactor
    {
        Default,
    }

    public enum EnCheckNamayeshi
    {
        AddKol,
    }

    public enum EnCheckSetrr
    {
    }

    public enum EnCheckState
    {
        Disable,
        Enable,
    }

    public enum EnClsColorStatus
    {
        Success,
        Warning,
    }

    public enum EnColumn
    {
        KhalesBasteForosh,
        KhalesMablagForosh,
        KhalesTedadForosh,
        Select,
        SumMablagBForosh,
        SumMablagForosh,
        SumMablagTakhfifBForosh,
        SumMablagTakhfifForosh,
        code_cala,
        multiple,
        name,
    }

    public enum EnColumnId
    {
        ColNameHesab,
        NameTypeLevel1,
        NameTypeLevel2,
        NameTypeLevel3,
    }

    public enum EnColumnType
    {
        General,
        LineRadif,
        Masvat,
        Money,
        RealPrice,
        TedadBudjeh,
    }

    public enum EnColumntype
    {
        USD,
    }

    public enum EnControlType
    {
        Charge,
        ChargeAndGroup,
        Group,
    }

    public enum EnCostWorkStationShowLevel
    {
        AllChildLevel,
        AllSameWorkStationTypeID,
        Navigator,
    }

    public enum EnCustomTextBox
    {
        Enable,
    }

    public enum EnD_P
    {
        Mans,
        Mosbat,
        بدون_اثر,
        دريافتي,
        دريافتي_برگشت,
        دريافتي_تنزيل,
        پرداختي,
        پرداختي_برگشت,
        پرداختي_تنزيل,
    }

    public enum EnDarParVam
    {
        PVamTotal_Factor,
        PVamTotal_List,
        RoundTotal_Factor,
        RoundTotal_List,
    }

    public enum EnDarParVamRound
    {
        Rial,
        Toman,
    }

    public enum EnDataGridViewColumnKind
    {
        ComboBox,
    }

    public enum EnDataType
    {
        Decimal,
        Integer,
        String,
    }

    public enum EnDatasetLoadMessage
    {
        /// <summary>
        /// None is 0, so a new field already reads None.
        /// </summary>
        None,
        AddNewRecordFromOtherForm,
        SortedByUserFirstTime,
    }

    public enum EnDefaultPermisson
    {
        Add,
        View,
    }

    public enum EnDefaultSetting
    {
        Browse_CostCprice,
        Browse_CostInfo,
    }

    public enum EnDelChek
    {
        DelRaschek,
    }

    public enum EnDetailTypeClienteleClubPrestigePatternDetail
    {
        None,
    }

    public enum EnDialogButtonCaption
    {
        sbc_OkCancel,
    }

    public enum EnDirectType
    {
    }

    /// <summary>
    /// None is 1 here, not 0, so an unset field holds DoNotSendDiscountPercentInRows.
    /// </summary>
    public enum EnDoNotSendRowsInGovTax
    {
        DoNotSendDiscountPercentInRows,
        None,
    }

    public enum EnDskmType
    {
        Arzi,
        NullMustDeside,
        Personnel,
        Riali,
        RialiArzi,
    }

    public enum EnEM
    {
        Add,
        Edit,
    }

    public enum EnEditRemove
    {
        E_EDIT,
        E_NEW,
    }

    public enum EnEditType
    {
        NumTV,
        Text,
    }

    public enum EnEmptyGrid
    {
        ChangIfSzero,
        NoEmptyGrid,
    }

    public enum EnErrState
    {
        Browse,
    }

    public enum EnErtebateParamterType
    {
        KargahHesabdari,
        PeymanHesabdari,
    }

    public enum EnEtebarPeriod
    {
        EnMah,
    }

    public enum EnEtebarType
    {
        Etebar,
        Mojoodi,
        NoEtebar,
    }

    public enum EnFactorAmaliat
    {
        GovTax,
    }

    public enum EnFactorStatus
    {
    }

    public enum EnFormName
    {
        A4_01_01_022,
        A4_01_13_009,
        /// <summary>
        /// FrmLevelAfloatScheduling, value 2, is the only member with a Description; GetDescription
        /// returns that text for it and the member names for the other two.
        /// </summary>
        [System.ComponentModel.Description("زمان بندی ویزیت بازاریاب")] FrmLevelAfloatScheduling,
    }

    public enum EnFormType
    {
        Insert,
    }

    public enum EnForm_Fetch
    {
        BrowseForoushBazaryab,
    }

    public enum EnFormatNumericRight
    {
        DigitNumber,
    }

    public enum EnFormatValue
    {
        Empty,
    }

    public enum EnFrmShowMessage
    {
        Ok,
    }

    public enum EnGetLevelInStart
    {
    }

    public enum EnGovTaxSendDescription
    {
        DoNotSend,
    }

    public enum EnGovTaxSubject
    {
        FactorSale,
        ReturnFactor,
        SendFactor,
        Buying,
        InventoryOfAssets,
        MerchandiseWaste,
        Other,
        ReversalBuying,
        ReversalSale,
        ReversalSelling,
        Sale,
        Selling,
        StorageInventory,
        StoreSideTransfer,
        StoreTransfer,
    }

    public enum EnGrade
    {
        HighgradeUser,
    }

    public enum EnGridColumnSummaryValueType
    {
        Sum,
    }

    public enum EnGridOrs
    {
        TopDown,
    }

    public enum EnGridSummaryCall
    {
        /// <summary>
        /// Values follow the order written, not alphabetical order, so AfterFetch, written after
        /// ToCall, is 42 and WithSelect, the last, is 51.
        /// </summary>
        AfterAdd,
        AfterDelete,
        AfterEdit,
        AfterGridFetch,
        AfterRowsChanged,
        ApplyFilter,
        BindingListListChanged,
        BySelectedChanged,
        CalculateSum,
        CellValidated,
        ClearFilter,
        Filter,
        GRIDVIEW,
        GrfuncionCalled,
        GridActiveRow,
        GridColChangeOrHandleCreate,
        GridLoadDataComplete,
        GridRecordSelected,
        InFilterMethod,
        InitialGride,
        ListChanged,
        ListChanged_Normal,
        ListChanged_With_ItemAdded,
        ListChanged_With_ItemDeleted,
        MaxCall,
        OnCustomeChanged,
        OnLoad,
        Other,
        Paint,
        PositionChanged,
        RowEnter,
        Set,
        ShowOneRecord,
        ShowSumMoienInFooter,
        ShowSumOfDifferentFooter,
        ShowSumOfSimilarFooter,
        ShowSummaryInputFooter,
        ShowSummaryInputOutputFooter,
        ShowSummaryOutputFooter,
        ShowTotalRowsInFooter,
        SumCall,
        ToCall,
        AfterFetch,
        CheckBox_Checked,
        Combobox_SelectedIndexChanged,
        Combobox_SelectedValueChanged,
        Combobox_TextChanged,
        EnDataError,
        FilterTimer,
        RadioButton_CheckedChanged,
        WithFilter,
        WithSelect,
    }

    public enum EnGridViewColumnDescription
    {
        ColumnCaption,
        ColumnName,
        ColumnWidth,
    }

    public enum EnGridViewName
    {
        dgvGroup,
    }

    public enum EnHesabDariFlagOfTables
    {
        useFinantial,
    }

    public enum EnHesabType
    {
        NotSet,
    }

    public enum EnISOldChek
    {
        IsOldChek,
    }

    public enum EnImageListForm
    {
        F_01_ENUM_Username,
    }

    public enum EnImportType
    {
        Manual,
    }

    public enum EnKartHesabFloatType
    {
        Level_Moeen,
        Level_Moeen_TafLvl1_TafLvl2_TafLvl3,
    }

    public enum EnKeyPressControlState
    {
        AllOff,
    }

    public enum EnLabelConverterType
    {
        متن,
        یعنی,
    }

    public enum EnLanguage
    {
        /// <summary>
        /// Farsi is 1 here but 0 in ClsLanguage, so converting between the two must go by name, not
        /// by cast.
        /// </summary>
        Arabic,
        Farsi,
    }

    public enum EnLevel
    {
        /// <summary>
        /// The numbers do not follow the level names. FourthLevel is 0, Level1 to Level3 are 1 to
        /// 3, and One, Three and Two are 4, 5 and 6.
        /// </summary>
        FourthLevel,
        Level1,
        Level2,
        Level3,
        One,
        Three,
        Two,
    }

    public enum EnLevelAfloat
    {
        /// <summary>
        /// The suffix is one more than the value: E_LevelAfloat1 is 0 and E_LevelAfloat3 is 2.
        /// </summary>
        E_LevelAfloat1,
        E_LevelAfloat2,
        E_LevelAfloat3,
    }

    public enum EnLevelAfloatPresentState
    {
        /// <summary>
        /// noAll is 1 and non is 2, so an unset field holds WithoutDelete_WithDeActived.
        /// </summary>
        WithoutDelete_WithDeActived,
        noAll,
        non,
    }

    public enum EnListBedBesType
    {
        Bedehkar,
        Bestankar,
    }

    public enum EnLogCategory
    {
        delete,
    }

    public enum EnLostFocusMode
    {
        Check,
    }

    public enum EnMaliAndAmar
    {
        Mali,
    }

    public enum EnMandehLevelfloat
    {
        Bed,
        Bes,
        Level_selectHesab_an_dateRange_SelectSanad,
    }

    public enum EnMarkazi
    {
        Markazi,
    }

    public enum EnMassegType
    {
        Error,
    }

    public enum EnMessage
    {
        Codedoreh,
        FromDate,
        GetDescription,
        NotAllowDeleteBecauseDorehExistInLog,
        NotAllowDeleteDoreh,
        NotAllowDeleteForCloseDoreh,
        ToDate,
    }

    public enum EnMessageAccess
    {
        ReadOnly,
    }

    public enum EnMessageBoxButton
    {
        OK,
    }

    public enum EnMessageBoxButtons
    {
        YesNo,
    }

    public enum EnMessageBoxIcon
    {
        Question,
    }

    public enum EnMessageBoxType
    {
        GreenMessageBox,
    }

    public enum EnMessageID
    {
        UserMesg,
    }

    public enum EnMessageInfo
    {
        GridEmpty,
        NotEmpty,
        RepeatError,
        UnsuccessfullConnectivity,
    }

    public enum EnMessageTitle
    {
        Information,
    }

    public enum EnMessageType
    {
        OK,
        غيرمجاز,
    }

    public enum EnMode
    {
        Show,
    }

    public enum EnMouseState
    {
        Add,
        Delete,
        Selected,
    }

    public enum EnMove
    {
        First,
        Last,
    }

    public enum EnMsg
    {
        Changes,
        Delete,
        SuccessDelete,
    }

    public enum EnNameCalaMode
    {
        GetDescription,
    }

    public enum EnNormalMachineryInteruptionReason
    {
    }

    public enum EnNumericBoxMaxValue
    {
        Non,
    }

    public enum EnNumericBoxMinValue
    {
        Non,
    }

    public enum EnOpenType
    {
        ShowDialog,
    }

    public enum EnOperand
    {
        BetweenFirst,
        BetweenSecond,
    }

    public enum EnOperation
    {
        Browse,
        Edit,
        mojodiganbar,
    }

    public enum EnOpreation
    {
        Kol,
        /// <summary>
        /// None is 1, so the default is Kol.
        /// </summary>
        None,
    }

    public enum EnOrder
    {
        /// <summary>
        /// GetDescription on these gives "ASC" and "DESC"; Asce is 0 and therefore the default.
        /// </summary>
        [System.ComponentModel.Description("ASC")]
        Asce,
        [System.ComponentModel.Description("DESC")]
        Desc,
    }

    public enum EnOrderSendAs
    {
    }

    public enum EnParamter
    {
        Hesabdari,
    }

    public enum EnPatternTypeClienteleClubPrestigePattern
    {
        BirthDate,
        BairnBirthDate,
        SpouseBirthDate,
        MarriageDate,
        Gift,
    }

    public enum EnPermissionTypes
    {
        CanEdit,
        CanInsert,
    }

    public enum EnPorsantPatternType
    {
        هیچکدام,
        تعداد,
        مبلغ,
        تعداد_ثابت,
    }

    public enum EnPorsantPatternTypeKala
    {
        هیچکدام,
        گروه_کالا,
        مبلغ_کل,
    }

    public enum EnPosTypeCommunication
    {
        TCP,
        /// <summary>
        /// non is 2, so an unset field holds TCP.
        /// </summary>
        com,
        non,
    }

    public enum EnPresentStateSelectHesab
    {
        Kol,
        Moin,
        Tafzil,
    }

    public enum EnPrintDevice
    {
        Excel,
    }

    public enum EnPrintType
    {
        Designer,
    }

    public enum EnProcedureTypeClienteleClubPrestigePatternDetail
    {
        None,
    }

    public enum EnProgramcnfGeneral
    {
        DataBaseLoction,
    }

    public enum EnRenderTypeMoeen
    {
        kolHesab,
    }

    public enum EnReportDefault
    {
        NoDelete,
    }

    public enum EnResult
    {
        /// <summary>
        /// Ok is 0, so an EnResult that was never set reads as Ok.
        /// </summary>
        Ok,
        Error,
    }

    public enum EnRoozHeaderGroupLevelStatus
    {
        All,
        Duty1,
        Duty2,
        Duty3,
        Tarrif1,
        Tarrif2,
        Tarrif3,
        Usuri_Manade_Hesab,
        Usuri_Piss_kharid,
    }

    public enum EnSMSPatternItemType
    {
        Insert,
        Update,
        Withdraw,
    }

    public enum EnSMSPatternType
    {
        /// <summary>
        /// GetDescription returns these Persian texts; non, the last member, is 3.
        /// </summary>
        [System.ComponentModel.Description("پس از تاریخ")] Afterth,
        [System.ComponentModel.Description("پیش از تاریخ")] Before,
        [System.ComponentModel.Description("عمومی")] General,
        [System.ComponentModel.Description("همه")] non,
    }

    public enum EnSalesType
    {
        Factor,
        Offer,
    }

    public enum EnSanadISGhanone
    {
        Ghatie,
        Movaghat,
    }

    public enum EnSanadType
    {
    }

    public enum EnSaveGrid
    {
        GirdColumnsOrders,
        GirdColumnsWidth,
    }

    public enum EnSearch
    {
        Show,
    }

    public enum EnSelModeLevel
    {
        All,
        InFilter,
        /// <summary>
        /// None is 2, so the default is All.
        /// </summary>
        None,
        NotInFilter,
        SelByLevel,
    }

    public enum EnService
    {
        Res_Option,
    }

    public enum EnSetPriceInListKala
    {
        /// <summary>
        /// none is 5 and dobare is 6, so an unset field holds OstadBaziabKonandeh, not none.
        /// </summary>
        OstadBaziabKonandeh,
        OstadForush,
        OstadKharid,
        OstadKharidAAK,
        OstadMasrafKonandeh,
        none,
        dobare,
    }

    /// <summary>
    /// The underlying type is 64-bit. The members from Add to the last Persian name take 0 to 92 in
    /// order (Browse is 6, Edit is 24), all below bit 7, and the three record modes use bits 40 to
    /// 42.
    /// </summary>
    public enum EnSetrr : long
    {
        /// <summary>
        /// Because Add is 0, HasFlag(EnSetrr.Add) is true for every value.
        /// </summary>
        Add,
        AddNew,
        AdditionAndEdittingAndDeleting,
        Admin,
        AsBazdid,
        BoolValue,
        Browse,
        BrowseArticle,
        Browse_ReportVisitSaleVisitor,
        Browse_ReportVisitStatusVisitor,
        Browse_ReportVisitVisitor,
        Browse_SelectedFactor,
        Browse_SelectedFactorForSolvHesab,
        Buys,
        CanNotNew,
        /// <summary>
        /// DELETE (15) and Delete (16) are separate values, as are EDIT and Edit and NEW, New and
        /// N, and Enum.Parse matches names case-sensitively by default.
        /// </summary>
        DELETE,
        Default,
        Delete,
        DesignMode,
        DisplayOnly,
        DoParametersFrozen,
        E,
        EDIT,
        ESetrr_EnableCustomize,
        Edit,
        EniC1,
        EniC2,
        EniC3,
        Eslah,
        FastSelect,
        Free,
        Free_Setrr,
        FrmList,
        FrmSearch,
        GeneralTablesAdmin,
        GetCM,
        GetGP,
        GoodsAttribute,
        Hazf,
        Insert,
        MdiName,
        MojodyGoods,
        N,
        NEW,
        New,
        NewRecord,
        /// <summary>
        /// None, Null, non and unknown are 46, 48, 71 and 75, so a new EnSetrr field holds Add, not
        /// None.
        /// </summary>
        None,
        NormalShow,
        Null,
        OnlyShow,
        Oumad,
        Page_WebSales,
        Pharmacy,
        PrimaryData,
        RUN,
        ReportForroshCala_BaAnkan,
        Sabtjadid,
        SarResidTarkibiPasResid,
        SelectForReport,
        SelectFromAll,
        SelectMulti,
        SellsInvoices,
        Setting,
        Show,
        V,
        afterenter,
        afterescap,
        browse,
        callform,
        getPropertyValueAsSetrr,
        get_LevelAfloat,
        non,
        registering,
        rizrizi,
        sgrdfmFRMhesab,
        unknown,
        کارت_حساب,
        Browse_View,
        Browsing,
        DeleteParticular,
        Details,
        EditParticular,
        Form_External,
        Form_Inside,
        NewParticular,
        Record,
        ThisIsSMSform,
        ViewOnly,
        Watch,
        شماره_اصلی,
        شماره_همراه_1,
        شماره_همراه_2,
        نمایش_لیست_ثابت_های_مالیات,
        // The record modes are tested as flags (HasFlag): bits of their own, above the other values.
        ksetEditRecord = 1L << 40,
        /// <summary>
        /// Worked example: Edit combined with ksetEditRecord is 2^40 + 24. HasFlag(ksetEditRecord)
        /// is true and HasFlag(ksetInsertNewRecord) false, but the value no longer equals Edit
        /// unless the high bits are masked off. Without a Flags attribute, its ToString is the bare
        /// number 1099511627800.
        /// </summary>
        ksetInsertNewRecord = 1L << 41,
        ksetShowRecord = 1L << 42,
    }

    /// <summary>Whether a record's screen shows it, edits it or adds a new one.</summary>
    public enum processMode { Browse, Edit, New }

    public enum EnSetrrMode
    {
        NotConnectToNetwork,
    }

    public enum EnShortcutKey
    {
        SelectAllSelectPrinter,
        UnselectAllSelectPrinter,
    }

    public enum EnShortcuts
    {
        ESC,
        F10,
        F9,
    }

    public enum EnShowErrors
    {
        Exit,
    }

    public enum EnShowType
    {
        ForDialog,
    }

    public enum EnSortType
    {
        /// <summary>
        /// stEnd is 0 and stHome 1, while EnMove has First 0 and Last 1.
        /// </summary>
        stEnd,
        stHome,
    }

    public enum EnSpeedFactorMiz
    {
        برابر,
    }

    public enum EnSpeedFactorStatus
    {
    }

    public enum EnStateFrmSanad
    {
        CheckFrmSanad,
        NewFrmsanad,
    }

    public enum EnStatus
    {
        New,
    }

    public enum EnStatusApproved
    {
        NoApproved,
        WaitApproved,
        سفارش_جدید,
    }

    public enum EnStockHolderBuy
    {
        Pharmacy,
        Buys,
    }

    public enum EnStockHolderTypeBlock
    {
        Stockholder,
    }

    public enum EnStoreType
    {
        انبار_خودرو,
        نمایشگاه,
        همه,
    }

    public enum EnStorr
    {
        Anbar,
    }

    public enum EnSummaryCall
    {
        None,
        Sum,
    }

    public enum EnSummaryType
    {
        Count,
        Sum,
    }

    public enum EnTarazAzmayeshi
    {
        Filter,
        Kol_Moin_B,
        Kol_Moin_B_M,
    }

    public enum EnTemplateType
    {
        BayganiTemplate,
    }

    public enum EnTextBoxDataType
    {
        Int64,
    }

    public enum EnTextBoxValidate
    {
        NonValidate,
    }

    /// <summary>The user's access to a column: none (hidden), full, or full but kept (the value shown and edited, not cleared).</summary>
    public enum eProtectionLivel { Deny, Full, FullProtected }

    /// <summary>A message box's buttons and the answer given.</summary>
    public enum ShowButton { Yes, No, OK, Cancel }

    /// <summary>
    /// ShowButton and eMessageResult list the same four names in the same order, so a cast between
    /// them keeps Yes 0, No 1, OK 2 and Cancel 3.
    /// </summary>
    public enum eMessageResult { Yes, No, OK, Cancel }

    /// <summary>How a list screen's column is searched: not set, by its value, or by finding the text.</summary>
    public enum ModOrFind { NoSet, Mod, Find }

    /// <summary>What a printed band's group headings show.</summary>
    public enum enTypeCodHeadtTitleGrheBand { nameandeheband }

    public enum EnTextControl
    {
        TextBox,
    }

    public enum EnThrongHesab
    {
    }

    public enum EnTitleType
    {
        Fishery,
        FisheryForoosh,
        Kamiat_Amaliyat_Anbari,
        PashnahadMahsoulZaieat,
    }

    public enum EnTolidMasraf
    {
        Tolid,
    }

    public enum EnTotalType
    {
        Avg,
        NotUse,
        Sum,
    }

    public enum EnTxtValidatityCheck
    {
        tvMustFilled,
    }

    public enum EnType
    {
        Integer,
        Text,
    }

    public enum EnTypeAfloat
    {
        Company,
        Customer,
        businesspartners,
        group,
        servgroup,
        servsubgroup,
        servsubsubgroup,
        subsubgroup,
    }

    public enum EnTypeCRMCall
    {
    }

    public enum EnTypeCalaInBrowse
    {
        normalCala,
    }

    public enum EnTypeChapSatar
    {
        GetDescription,
        KalaKhals,
        TedadeIn,
        TedadeMojodi,
        TedadeOut,
        TedadeSefareshKol,
        TedadeSefareshMakole,
    }

    public enum EnTypeCityTownship
    {
        City,
        Township,
    }

    public enum EnTypeCnfHesab
    {
    }

    public enum EnTypeColumnDataGrid
    {
        ComboColWithTextSorc,
        TextColWithLabel,
    }

    public enum EnTypeData
    {
    }

    public enum EnTypeEvents
    {
        [System.ComponentModel.Description("ویرایش")] Edit,
        [System.ComponentModel.Description("ثبت")] Insert,
    }

    public enum EnTypeGroupClienteleClubGroup
    {
        /// <summary>
        /// The name's suffix is not its value: Normal10 is 3 and Normal3 is 4, because members are
        /// numbered in the order written.
        /// </summary>
        Discount,
        GroupA,
        Normal,
        Normal10,
        Normal3,
        Normal4,
        Normal5,
        Normal6,
        Normal7,
        Normal8,
        Normal9,
    }

    public enum EnTypeGroupCustomer
    {
        GroupA,
        Normal,
    }

    public enum EnTypeHesab
    {
        /// <summary>
        /// Kol is 0, Moin 1 and Tafzil 2, the same numbers as EnPresentStateSelectHesab's members
        /// of those names.
        /// </summary>
        Kol,
        Moin,
        Tafzil,
    }

    public enum EnTypeJuridical
    {
    }

    public enum EnTypeMablagMaliati
    {
        /// <summary>
        /// This enum shares names with EnTypeMoshakhaseMaliati but not numbers: AllHesab is 2 here
        /// and 3 there, so convert by name, not by cast.
        /// </summary>
        Hamechi,
        MablaghMoshakhas,
        AllHesab,
        Mablagh,
    }

    public enum EnTypeMoshakhaseMaliati
    {
        Hamechi,
        Hesabha,
        NoMoshakhas,
        AllHesab,
        Null,
        Value,
    }

    public enum EnTypeOpenPrint
    {
        Preview,
        Print,
    }

    public enum EnTypeParamFormatSanad
    {
        AccountType,
        BankAccount,
        /// <summary>
        /// None is 2, so the default is AccountType.
        /// </summary>
        None,
        Project,
    }

    public enum EnTypePhone
    {
        Hamrah,
        Manzel,
        NoratTakmili,
        Ofis,
    }

    public enum EnTypePlight
    {
        Mostaghel,
        NoTafzili,
        Tafzili,
    }

    public enum EnTypePos
    {
        PAX_S80,
    }

    public enum EnTypePrice
    {
        NoratTakmili,
    }

    public enum EnTypeResid
    {
        Check,
        ResidNagdi,
    }

    public enum EnTypeReval
    {
    }

    public enum EnTypeTask
    {
        ConditionEasy,
        ConditionMultiState,
        Easy,
    }

    public enum EnTypeTel
    {
        ClienteleClub,
    }

    public enum EnTypeThisFactor
    {
        ForoosheMahi,
    }

    public enum EnTypeUseNFactor
    {
        Factor,
    }

    public enum EnTypeValueClienteleClubPrestigePatternDetail
    {
        None,
    }

    public enum EnUIViewName
    {
        View_Elsanex_storeV_creditCart_AnbarGeneralV_Service_Store,
        View_Elsanex_store_TipeSazyCarType,
        View_Elsanex_store_allowedToEnter,
    }

    public enum EnUserType
    {
        Viewer,
        ViewerOperator,
        ViewerSupport,
    }

    public enum EnValue
    {
        varghai,
    }

    public enum EnVer
    {
        System,
    }

    public enum EnVisibility
    {
        Visible,
    }

    public enum EnVo_Kh
    {
    }

    public enum EnWebPayType
    {
        EShop,
    }

    public enum En_EStorr
    {
        Add,
        Delet,
        Edit,
        Setting,
    }

    public enum EnchekSanNo
    {
        PrimaryNOK,
        PrimaryOK,
        Selecte,
    }

    public enum Enssharh
    {
        /// <summary>
        /// Coded sits between C and D as 3, and D is 4.
        /// </summary>
        A,
        B,
        C,
        Coded,
        D,
    }

    public enum Enum_ButtonType
    {
        /// <summary>
        /// Ok is 0 and UnSelectAll 1, ahead of the alphabetical run, so Sort, the last member, is
        /// 11.
        /// </summary>
        Ok,
        UnSelectAll,
        End,
        Exit,
        Home,
        PrintWithOutShow,
        PrintWithShow,
        RefreshData,
        Search,
        Select,
        SelectAll,
        Sort,
    }

    public enum EventTypes
    {
        A4_Event_Add,
        A4_Event_Edit,
        Cancell_Edit,
        Cancell_Entry,
        Hesab,
        InsertSharh,
    }

    public enum FieldType
    {
        Bool,
        Combo,
        DateCombo,
        Decimal,
        Int,
        Money,
        String,
        Table,
    }

    /// <summary>
    /// Several members differ only in letter case (Browse, BROWSE and browse; Edit and edit; Select
    /// and SELECT). Each is its own value, and comparing their ToString text is case-sensitive.
    /// </summary>
    public enum FormState
    {
        Add,
        AddMode,
        AddState,
        Append,
        AutoMode,
        BROWSE,
        Browse,
        Collapse,
        Creating,
        Delete,
        Edit,
        EditMode,
        Editing,
        IN,
        Insert,
        List,
        New,
        NoSet,
        Normal,
        PickUp,
        SELECT,
        Select,
        Show,
        Update,
        View,
        WaitingForDList,
        browse,
        edit,
        idle,
        modify,
        ok,
        wait,
        Enter,
        LoadData,
        MultiEdit,
        SelectMulti,
        SelectOne,
        Active,
    }

    public enum FormStatus
    {
        Delete,
        Edit,
        Eslah,
        New,
        View,
    }

    public enum We_Cr
    {
        CrystalEn,
        WestEn,
    }

    public enum bargg
    {
        All,
    }

    public enum EnGovTaxFactorState
    {
        Equality,
        Successful,
        UnSuccessful,
        Unknown,
    }

    public enum EnGovTaxInsr
    {
        HasInsr,
        NotInsr,
        ByCustomDateTime,
        ByFactorCreateDateTime,
        NonInsr,
    }

    public enum EnGovTaxPattern
    {
        /// <summary>
        /// Empty is 0 both here and in EnGovTaxType, but SendGoodsItemList and SendInvoice are 3
        /// and 4 here and 6 and 7 there.
        /// </summary>
        Empty,
        FetchPattern,
        FullPattern,
        SendGoodsItemList,
        SendInvoice,
    }

    public enum EnGovTaxType
    {
        Empty,
        NewServer,
        OldServer,
        RegisterConsumption,
        RegisterFixinvpersonnel,
        RegisterInventory,
        SendGoodsItemList,
        SendInvoice,
    }

    namespace Amin8Resources
    {

        /// <summary>
        /// These are declared in the nested namespace Amin8Resources, so code outside Utilities
        /// reaches them as Utilities.Amin8Resources.EnKeysGridMaster.
        /// </summary>
        public enum EnKeysGridMaster
        {
            AddNew,
            End,
            Exit,
            Home,
            Next,
            Print,
            PrintWithPreview,
            PublicKeysFalseDataGridView,
            PublicKeysTrueDataGridView,
            ReverseSelect,
            SelectAll,
            SelectRow,
            ShowSearch,
            SortAndSearch,
            SortAndSearch2,
        }

        public enum EnValuesValidation
        {
        }

    }

    /// <summary>What a user may do on a screen.</summary>
    public enum ModeControl
    {
        Register,
        Edit,
        Delete
    }

    /// <summary>Whether the record a form shows is new or saved.</summary>
    public enum FormMode
    {
        /// <summary>
        /// New is 0, so a form whose mode was never set counts as new.
        /// </summary>
        New,
        Saved
    }

    /// <summary>The columns that name a floating level of each level in a filter.</summary>
    public enum EnLevelName
    {
        L1_Exception1,
        L2_Exception1,
        L3_Exception1,
    }

    /// <summary>The alignments of a grid column's text (as DataGridViewContentAlignment).</summary>
    public enum enDataGridViewContentAlignment
    {
        /// <summary>
        /// The numbers match WinForms' DataGridViewContentAlignment member for member, so casting
        /// between the two keeps the alignment; NotSet, 0, is also the default.
        /// </summary>
        NotSet = 0,
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomLeft = 256,
        BottomCenter = 512,
        BottomRight = 1024,
    }

    /// <summary>The value a grid column starts new rows with: none.</summary>
    public enum eDefault
    {
        DefaultNone,
    }
}

namespace Utilities
{
    // fishery periods: the kind of a message box, the access a button asks for, what a selection holds, and the
    // messages the level screens show
    public enum TipoMessage { Information, ErrorHand }

    public enum AccessState { Edit, Delete }

    public enum enSelectedType { Nodes }

    public class AmunitionPublic
    {
        /// <summary>
        /// The enum is nested in a class, so it is written AmunitionPublic.Message.IsRepetitive,
        /// and IsRepetitive is 2.
        /// </summary>
        public enum Message { NotHaveChildInLevelAfloat, DeleteTafsil, IsRepetitive }
    }

    // club2: the language a grid's menu is written in; how a screen that picks rows was left
    public enum ClsLanguage { Farsi, English }

    /// <summary>
    /// None is 0, so a FormResult reads None until it is set.
    /// </summary>
    public enum FormResult { None, Ok, Cancel }

    /// <summary>A screen's text in the language it is set to (the screens are written in Persian; other languages
    /// have no texts here, so the text stays as it is).</summary>
    public static class LanguageTexts
    {
        /// <summary>
        /// This is an extension method on EnLanguage named _, called as language._(text). It
        /// returns text unchanged for every language, null included.
        /// </summary>
        public static string _(this EnLanguage language, string text)
        {
            return text;
        }
    }
}

namespace Utilities
{
    // shareholders' list: the kind of screen, the tables whose columns a list shows, the shared captions
    public enum FormTypeID
    {
        Transaction,
    }

    public enum enTableName
    {
        Stockholders,
    }

    public enum PublicResourceName
    {
        BrowseStockHoldersText,
        FilterBasedText,
    }
}
