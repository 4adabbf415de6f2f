/*
 * Supplies what screens need to show and edit rows of the factor, rooz and chek tables. Captions
 * and edit types are looked up by table and column name, ignoring case, and combo choices come
 * back as ID/Name rows in a fresh table each time. Field lists take their captions from the
 * caption lookup, so the two stay in step. checkCodeConcatLevelAfloat compares a requested level
 * code with the code a row holds, and fills the caller's view from the row's stored values when
 * they agree. The remaining helpers route keys to screen actions and buttons, format amounts and
 * times, run small database queries, and set up grids and a pick-list dialog.
 */
using System;
using System.Data;
using WDofficeManager = Microsoft.Office.Interop.Word;
using System.Windows.Forms;

namespace Elsanex
{
    public partial class clsPublicFunction
    {
        public partial class Common : Utilities.clsUTCommon
        {
            /// <summary>
            /// Declares the gdi32 AddFontResource entry point for platform invoke. It takes a font
            /// file path and returns how many fonts were added, zero when none, and it ties this
            /// class to Windows.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("gdi32", EntryPoint = "AddFontResource")]
            private static extern int AddFontResource(string strFontFilePath);

            #region caption   //مبدا CAPTION

            /// <summary>
            /// Turns a column name into the caption a grid or field list shows, using the switch
            /// for the table. Both names are upper-cased first, so ("rooz", "bedeh") and ("ROOZ",
            /// "BEDEH") give the same caption. An unlisted column of a matched table comes back as
            /// the column name itself. A table name other than FACTOR, ROOZ, CHEK or ALL gives
            /// string.Empty. A null tableName always throws, and a null columnName throws once a
            /// table matches.
            /// </summary>
            public override string GetColumnCaption(string tableName, string columnName)
            {
                string strCaption = string.Empty;
                // The tests form an else-if chain, so ALL is caught here and gets the FACTOR
                // captions only. A matched table ends the lookup even when the column is not
                // listed in it: ("factor", "kol") gives "kol", not the ROOZ caption for KOL.
                if (tableName.ToString().ToUpper() == "FACTOR" || tableName.ToString().ToUpper() == "ALL")
                    switch (columnName.ToUpper())
                    {
                        // The captions are the text users see. One column name can carry different
                        // captions in different tables (RADIF and UUSSRR here versus in ROOZ), so
                        // a caption has to be edited in each table's switch separately.
                        case "EVENT_ID": strCaption = "شماره رخداد"; break;
                        case "EVENT_ROW": strCaption = "شماره رديف رخداد"; break;
                        case "RECINDEX": strCaption = "شماره رکورد"; break;
                        case "KH_FOR": strCaption = "نوع عمليات"; break;
                        case "CODE_CALA": strCaption = "کد کالا"; break;
                        case "FACTOR": strCaption = "شماره فاکتور"; break;
                        case "SAN_NO": strCaption = "شماره سند"; break;
                        case "SH_SAN_F": strCaption = "شماره دوم فاکتور"; break;
                        case "CODE_KF": strCaption = "کد طرف"; break;
                        case "DATE": strCaption = "تاريخ"; break;
                        case "TEDAD": strCaption = "تعداد"; break;
                        case "PRICE": strCaption = "قيمت"; break;
                        case "MANDEH": strCaption = "مانده"; break;
                        case "MEM": strCaption = "شرح فاکتور"; break;
                        case "MEM2": strCaption = "اشخاص متفرقه"; break;
                        case "MEM3": strCaption = "اقلام متفرقه"; break;
                        case "TARAFF": strCaption = "طرف حساب"; break;
                        case "SHARHH": strCaption = "شرح"; break;
                        case "SHARHH2": strCaption = "شرح"; break;
                        case "ANBAR": strCaption = "انبار"; break;
                        case "VO_KH": strCaption = "ورود/خروج"; break;
                        case "MEM4": strCaption = "شرح ستاره"; break;
                        case "BARGG": strCaption = "خريد/فروش"; break;
                        case "CODE_SER": strCaption = "نوع عمليات وابسته"; break;
                        case "OTHER": strCaption = "انبار ديگر"; break;
                        case "TTOLL": strCaption = "توليد/مصرف"; break;
                        case "SH_TTL": strCaption = "شماره توليد"; break;
                        case "BASTE": strCaption = "بسته"; break;
                        case "MODAT": strCaption = "مدت"; break;
                        case "LLOOCC": strCaption = "قفل"; break;
                        case "TAKKH": strCaption = "تخفيف رديفي"; break;
                        case "UUSSRR": strCaption = "کاربر"; break;
                        case "REVAL": strCaption = "روال فروش"; break;
                        case "SH_REL": strCaption = ""; break;
                        case "CODE_KKK": strCaption = "کد سطح شناور کالا"; break;
                        case "CODE_OTHER": strCaption = "شخص دیگر فاکتور"; break;
                        case "GOTR": strCaption = "قطر"; break;
                        case "TULL": strCaption = "طول"; break;
                        case "ARZZ": strCaption = "عرض"; break;
                        case "MASS": strCaption = "مساحت"; break;
                        case "BARNAME": strCaption = "بارنامه"; break;
                        case "BASKUL": strCaption = "باسکول"; break;
                        case "KAMUN": strCaption = "کاميون"; break;
                        case "RANN": strCaption = "راننده"; break;
                        case "MADAN": strCaption = "معدن"; break;
                        case "GATEE": strCaption = "قطعه"; break;
                        case "FI_KER": strCaption = "کرايه"; break;
                        case "ANAAM": strCaption = "انعام"; break;
                        case "COD_RANN": strCaption = "کد راننده"; break;
                        case "AMAT": strCaption = "امانت"; break;
                        case "KOD_FOR": strCaption = "ويزيتور"; break;
                        case "DARS_BAS": strCaption = "درصد"; break;
                        case "MALIAT": strCaption = "ماليات"; break;
                        case "AVAREZ": strCaption = "عوارض"; break;
                        case "TIME_LOG": strCaption = "زمان تغيير"; break;
                        case "BUSYUSER": strCaption = "کاربر جاري"; break;
                        case "POINT": strCaption = "شماره محل"; break;
                        case "SANADTASVIYEH": strCaption = "سند تسويه"; break;
                        case "FACTORROOZ": strCaption = "فاکتور روز"; break;
                        case "SYNEHKAR": strCaption = "سينه کار"; break;
                        case "RADIF": strCaption = "رديف فاکتور"; break;
                        // The *_NAME columns have captions of their own, so a grid showing a code
                        // column next to its name column, such as CODE_KF beside CODE_KF_NAME,
                        // labels them differently.
                        case "KH_FOR_NAME": strCaption = "نوع عمليات"; break;
                        case "CODE_KF_NAME": strCaption = "طرف"; break;
                        case "CODE_CALA_NAME": strCaption = "کالا"; break;
                        // This default returns straight out of the method, while the ROOZ and CHEK
                        // defaults assign and reach the final return. Either way the caller
                        // receives the column name unchanged.
                        default: return columnName;
                    }
                else if (tableName.ToString().ToUpper() == "ROOZ" || tableName.ToString().ToUpper() == "ALL")
                    switch (columnName.ToUpper())
                    {
                        case "EVENT_ID": strCaption = "شماره رخداد"; break;
                        case "EVENT_ROW": strCaption = "شماره رديف رخداد"; break;
                        case "RECINDEX": strCaption = "شماره رکورد"; break;
                        case "SAN_NO": strCaption = "شماره سند"; break;
                        case "DATE": strCaption = "تاريخ"; break;
                        case "KOL": strCaption = "حساب کل"; break;
                        case "MOIN": strCaption = "حساب معين"; break;
                        case "CODE": strCaption = "کد حساب"; break;
                        case "BEDEH": strCaption = "بدهکار"; break;
                        case "BESTAN": strCaption = "بستانکار"; break;
                        case "MANDEH": strCaption = "مانده"; break;
                        case "SHARH": strCaption = "شرح"; break;
                        case "STAR_SHARH": strCaption = "شرح ستاره"; break;
                        case "VAZZ": strCaption = "وضعيت"; break;
                        case "FACTOR": strCaption = "شماره فاکتور"; break;
                        // Giving LLOOCC its own name has the same effect as the default. Under
                        // FACTOR the same column has a caption.
                        case "LLOOCC": strCaption = columnName; break;
                        case "UUSSRR": strCaption = "کاربر اصلاح کننده"; break;
                        case "TIME_LOG": strCaption = "زمان تغيير"; break;
                        case "BUSYUSER": strCaption = "کاربر جاري"; break;
                        case "POINT": strCaption = "شماره محل"; break;
                        case "CHECKED": strCaption = "بررسي شده"; break;
                        case "RADIF": strCaption = "رديف سند"; break;
                        case "TYPECODEHESAB": strCaption = "نوع کد حساب"; break;
                        case "CODE_KF_NAME": strCaption = "حساب"; break;
                        default: strCaption = columnName; break;
                    }
                else if (tableName.ToString().ToUpper() == "CHEK" || tableName.ToString().ToUpper() == "ALL")
                    switch (columnName.ToUpper())
                    {
                        case "EVENT_ID": strCaption = "شماره رخداد"; break;
                        case "EVENT_ROW": strCaption = "شماره رديف رخداد"; break;
                        case "RECINDEX": strCaption = "شماره رکورد"; break;
                        case "RADIF_CH": strCaption = "رديف چک"; break;
                        case "SHOBE": strCaption = "بانک/شعبه"; break;
                        case "NUMBER": strCaption = "شماره"; break;
                        case "DATE_CH": strCaption = "تاريخ سررسيد"; break;
                        case "DATE_SO": strCaption = "تاريخ صدور"; break;
                        case "DATE_PA_VO": strCaption = "../تاريخ پاس/وصول"; break;
                        case "MABLAG": strCaption = "مبلغ"; break;
                        case "SH_HESAB": strCaption = "شماره حساب"; break;
                        case "CODE_KF": strCaption = "دريافت/پرداخت به"; break;
                        case "CODE_BANK": strCaption = "کد بانک"; break;
                        case "TARAF_HES": strCaption = "طرف حساب"; break;
                        case "VOS_PAS": strCaption = "کد عمليات"; break;
                        case "SAN_NO": strCaption = "شماره سند"; break;
                        case "SAN_PA_VO": strCaption = "شماره سند پاس/وصول/..."; break;
                        case "ACTIVE": strCaption = "فعال/غيرفعال"; break;
                        case "D_P": strCaption = "دريافت/پرداخت"; break;
                        case "MEM": strCaption = "شرح"; break;
                        case "SSSB": strCaption = columnName; break;
                        case "VOSS": strCaption = columnName; break;
                        case "BARAT": strCaption = "برات"; break;
                        case "RADIF_AG": strCaption = "شماره رديف قسط"; break;
                        case "FACTOR": strCaption = "شماره فاکتور"; break;
                        case "MAN_GEST": strCaption = "مانده قسط"; break;
                        case "UUSSRR": strCaption = "کاربر اصلاح کننده"; break;
                        case "TIME_LOG": strCaption = "زمان تغيير"; break;
                        case "BUSYUSER": strCaption = "کاربر جاري"; break;
                        case "POINT": strCaption = "شماره محل"; break;
                        case "DOREH": strCaption = "ذوره مالي"; break;
                        default: strCaption = columnName; break;
                    }
                // Reached by the ROOZ and CHEK branches, and by a table name that matched nothing,
                // in which case strCaption still holds string.Empty.
                return strCaption;
            }
            #endregion

            #region GetFieldType   //مبدا GetFieldType

            /// <summary>
            /// Decides how a column is edited: Int, Decimal, Money, String, Bool, DateCombo, Combo
            /// or Table. For Combo columns it also hands back, through dt, the rows the combo
            /// offers. The caller's dt is replaced on every call, so a table passed in is never
            /// reused or appended to.
            /// </summary>
            public Utilities.FieldType GetFieldType(string tableName, string columnName, ref System.Data.DataTable dt, string ExpressionTable = null)
            {
                // Decimal is the result wherever no switch assigns a type: an unknown table, or a
                // column not listed under EXPRESSION, FACTORHEADER, TITLE, HESAB, TBLCALAADDRESS,
                // LEVELAFLOAT, SSHARH, TYPE, ANBAR or RANG. FACTOR, ROOZ and CHEK default to Int
                // instead. For example, ("title", "code") gives Table, ("title", "x") gives
                // Decimal, and ("chek", "x") gives Int.
                Utilities.FieldType fieldType = Utilities.FieldType.Decimal;
                // CreateTypeTable runs on every path, so Int, Decimal and Table results also hand
                // back a new empty table. The combo branches below write into its ID and Name
                // columns.
                dt = CreateTypeTable();
                // Holds one combo row at a time. Each NewRow/Rows.Add pair appends a row, so the
                // choices appear in the order they are written here; a row made without Rows.Add
                // would not be in dt.
                System.Data.DataRow checkRows = null;
                // Built on every call, but only the CHEK columns VOS_PAS and D_P use it, to get a
                // caption for each choice.
                Utilities.clsUTChekHeader clsUTCH = new Utilities.clsUTChekHeader();

                // The table match ignores case because of ToUpper. A null tableName throws here,
                // before anything else is checked.
                switch (tableName.ToUpper())
                {
                    // EXPRESSION lists three columns. MAH is a twelve-row combo whose IDs are the
                    // strings "1" through "12". ROZ is a plain Int. SAL is an Int whose choice
                    // table comes from the database when a table name is supplied.
                    case "EXPRESSION":
                        switch (columnName.ToUpper())
                        {
                            case "MAH":
                                fieldType = Utilities.FieldType.Combo;
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "1"; checkRows["Name"] = "فروردين";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "2"; checkRows["Name"] = "ارديبهشت";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "3"; checkRows["Name"] = "خرداد";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "4"; checkRows["Name"] = "تير";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "5"; checkRows["Name"] = "مرداد";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "6"; checkRows["Name"] = "شهريور";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "7"; checkRows["Name"] = "مهر";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "8"; checkRows["Name"] = "آبان";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "9"; checkRows["Name"] = "آذر";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "10"; checkRows["Name"] = "دي";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "11"; checkRows["Name"] = "بهمن";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "12"; checkRows["Name"] = "اسفند";
                                dt.Rows.Add(checkRows);
                                break;
                            case "ROZ":
                                fieldType = Utilities.FieldType.Int;
                                break;
                            case "SAL":
                                fieldType = Utilities.FieldType.Int;
                                // Without ExpressionTable, SAL stays Int and dt remains the empty
                                // CreateTypeTable table. With it, GetYears replaces dt, built from
                                // the salmali value and the given table name.
                                if (ExpressionTable != null)
                                {
                                    DataBaseControlers.clsDBCommon DBC = new DataBaseControlers.clsDBCommon();
                                    dt = DBC.GetYears(Utilities.clsPublicUtilityVariable.salmali, ExpressionTable);
                                }
                                //Fill table years
                                break;
                        }
                        break;
                    case "FACTOR":
                        switch (columnName.ToUpper())
                        {
                            case "EVENT_ID": fieldType = Utilities.FieldType.Int; break;
                            case "EVENT_ROW": fieldType = Utilities.FieldType.Int; break;
                            case "RECINDEX": fieldType = Utilities.FieldType.Int; break;
                            // Table columns add no rows to dt; this method supplies no choices for
                            // them.
                            case "KH_FOR": fieldType = Utilities.FieldType.Table;
                                break;
                            case "CODE_CALA": fieldType = Utilities.FieldType.Table;
                                break;
                            // A column name can be typed differently in different tables. FACTOR
                            // is Table here but Int under ROOZ and CHEK, and SAN_NO is Table here
                            // and under ROOZ but Int under CHEK. Check every table's switch when
                            // changing one.
                            case "FACTOR": fieldType = Utilities.FieldType.Table;
                                break;
                            case "SAN_NO": fieldType = Utilities.FieldType.Table;
                                break;
                            case "SH_SAN_F": fieldType = Utilities.FieldType.Int; break;
                            case "CODE_KF": fieldType = Utilities.FieldType.Table;
                                break;
                            case "TEDAD": fieldType = Utilities.FieldType.Decimal; break;
                            case "PRICE": fieldType = Utilities.FieldType.Decimal; break;
                            case "MANDEH": fieldType = Utilities.FieldType.Decimal; break;
                            case "MEM": fieldType = Utilities.FieldType.String; break;
                            case "MEM2": fieldType = Utilities.FieldType.String; break;
                            case "MEM3": fieldType = Utilities.FieldType.String; break;
                            case "TARAFF": fieldType = Utilities.FieldType.Table; break;
                            case "SHARHH": fieldType = Utilities.FieldType.String; break;
                            case "SHARHH2": fieldType = Utilities.FieldType.String; break;
                            case "ANBAR": fieldType = Utilities.FieldType.Table;
                                break;
                            // Combo IDs are stored as strings, and VO_KH, BARGG, TTOLL, REVAL and
                            // AMAT each begin with ID "0". A caller comparing a stored value with
                            // these rows therefore compares text such as "0" or "3".
                            case "VO_KH": fieldType = Utilities.FieldType.Combo;
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "0"; checkRows["Name"] = "هيچکدام";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "1"; checkRows["Name"] = "ورود";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "2"; checkRows["Name"] = "خروج";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "3"; checkRows["Name"] = "ورود انتقال";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "4"; checkRows["Name"] = "خروج انتقال";
                                dt.Rows.Add(checkRows);
                                break;
                            case "MEM4": fieldType = Utilities.FieldType.String; break;
                            case "BARGG": fieldType = Utilities.FieldType.Combo;
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "0"; checkRows["Name"] = "هيچکدام";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "1"; checkRows["Name"] = "فروش";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "2"; checkRows["Name"] = "خريد";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "3"; checkRows["Name"] = "برگشت از خريد";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "4"; checkRows["Name"] = "برگشت از فروش";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "5"; checkRows["Name"] = "موجودی اول دوره";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "6"; checkRows["Name"] = "اصلاحات کسري";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "7"; checkRows["Name"] = "اصلاحات اضافی";
                                dt.Rows.Add(checkRows);
                                break;
                            case "CODE_SER": fieldType = Utilities.FieldType.Table;
                                break;
                            case "OTHER": fieldType = Utilities.FieldType.Table;
                                break;
                            case "TTOLL": fieldType = Utilities.FieldType.Combo;
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "0"; checkRows["Name"] = "هيچکدام";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "1"; checkRows["Name"] = "توليد";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "2"; checkRows["Name"] = "مصرف";
                                dt.Rows.Add(checkRows);
                                break;
                            case "SH_TTL": fieldType = Utilities.FieldType.Int; break;
                            case "BASTE": fieldType = Utilities.FieldType.Int; break;
                            case "MODAT": fieldType = Utilities.FieldType.DateCombo; break;
                            case "LLOOCC": fieldType = Utilities.FieldType.Int; break;
                            // Money and Decimal are kept apart: TAKKH, FI_KER and ANAAM are Money,
                            // while PRICE, MANDEH and TEDAD are Decimal.
                            case "TAKKH": fieldType = Utilities.FieldType.Money; break;
                            case "UUSSRR": fieldType = Utilities.FieldType.Int; break;
                            case "REVAL": fieldType = Utilities.FieldType.Combo;
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "0"; checkRows["Name"] = "هيچکدام";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "1"; checkRows["Name"] = "نقد";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "2"; checkRows["Name"] = "روال";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "3"; checkRows["Name"] = "مدت";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "4"; checkRows["Name"] = "ديگر";
                                dt.Rows.Add(checkRows);
                                break;
                            case "MARKAZ": fieldType = Utilities.FieldType.Table; break;
                            case "SH_REL": fieldType = Utilities.FieldType.Int; break;
                            case "CODE_KKK": fieldType = Utilities.FieldType.Table; break;
                            case "CODE_OTHER": fieldType = Utilities.FieldType.Int; break;
                            case "GOTR": fieldType = Utilities.FieldType.Decimal; break;
                            case "TULL": fieldType = Utilities.FieldType.Decimal; break;
                            case "ARZZ": fieldType = Utilities.FieldType.Decimal; break;
                            case "MASS": fieldType = Utilities.FieldType.Decimal; break;
                            case "BARNAME": fieldType = Utilities.FieldType.Int; break;
                            case "BASKUL": fieldType = Utilities.FieldType.Int; break;
                            case "KAMUN": fieldType = Utilities.FieldType.String; break;
                            case "RANN": fieldType = Utilities.FieldType.String; break;
                            case "MADAN": fieldType = Utilities.FieldType.String; break;
                            case "GATEE": fieldType = Utilities.FieldType.Int; break;
                            case "FI_KER": fieldType = Utilities.FieldType.Money; break;
                            case "ANAAM": fieldType = Utilities.FieldType.Money; break;
                            case "COD_RANN": fieldType = Utilities.FieldType.Table; break;
                            case "AMAT": fieldType = Utilities.FieldType.Combo;
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "0"; checkRows["Name"] = "هيچکدام";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "1"; checkRows["Name"] = "روال";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "2"; checkRows["Name"] = "پیش فروش";
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = "3"; checkRows["Name"] = "امانتي";
                                dt.Rows.Add(checkRows);
                                break;
                            case "KOD_FOR": fieldType = Utilities.FieldType.Table; break;
                            case "DARS_BAS": fieldType = Utilities.FieldType.Decimal; break;
                            case "MALIAT": fieldType = Utilities.FieldType.Decimal; break;
                            case "AVAREZ": fieldType = Utilities.FieldType.Decimal; break;
                            case "TIME_LOG": fieldType = Utilities.FieldType.String; break;
                            case "BUSYUSER": fieldType = Utilities.FieldType.Int; break;
                            case "POINT": fieldType = Utilities.FieldType.Int; break;
                            case "SANADTASVIYEH": fieldType = Utilities.FieldType.Int; break;
                            case "FACTORROOZ": fieldType = Utilities.FieldType.Int; break;
                            case "SYNEHKAR": fieldType = Utilities.FieldType.Table; break;
                            case "RADIF": fieldType = Utilities.FieldType.Int; break;
                            case "MARKAZ2": fieldType = Utilities.FieldType.Table; break;
                            case "MARKAZ3": fieldType = Utilities.FieldType.Table; break;
                            case "MARKAZ4": fieldType = Utilities.FieldType.Table; break;
                            case "MARKAZ5": fieldType = Utilities.FieldType.Table; break;
                            case "KH_FOR_NAME": fieldType = Utilities.FieldType.Table; break;
                            case "CODE_KF_NAME": fieldType = Utilities.FieldType.Table; break;
                            case "CODE_CALA_NAME": fieldType = Utilities.FieldType.Table; break;
                            // Any other FACTOR column, including one added to the table later, is
                            // typed Int; a column that needs another type needs its own case
                            // above.
                            default: fieldType = Utilities.FieldType.Int; break;
                        }
                        break;
                    // FACTORHEADER lists only DATE, so any other column there keeps the starting
                    // Decimal rather than Int.
                    case "FACTORHEADER":
                        switch (columnName.ToUpper())
                        {
                            case "DATE": fieldType = Utilities.FieldType.DateCombo; break;
                        }
                        break;
                    case "ROOZ":
                        switch (columnName.ToUpper())
                        {
                            case "EVENT_ID": fieldType = Utilities.FieldType.Int; break;
                            case "EVENT_ROW": fieldType = Utilities.FieldType.Int; break;
                            case "RECINDEX": fieldType = Utilities.FieldType.Int; break;
                            case "SAN_NO": fieldType = Utilities.FieldType.Table; break;
                            case "DATE": fieldType = Utilities.FieldType.DateCombo; break;
                            case "KOL": fieldType = Utilities.FieldType.Table; break;
                            case "MOIN": fieldType = Utilities.FieldType.Table; break;
                            case "CODE": fieldType = Utilities.FieldType.Table; break;
                            case "BEDEH": fieldType = Utilities.FieldType.Decimal; break;
                            case "BESTAN": fieldType = Utilities.FieldType.Decimal; break;
                            case "MANDEH": fieldType = Utilities.FieldType.Decimal; break;
                            case "SHARH": fieldType = Utilities.FieldType.String; break;
                            case "STAR_SHARH": fieldType = Utilities.FieldType.String; break;
                            case "VAZZ": fieldType = Utilities.FieldType.Int; break;
                            case "FACTOR": fieldType = Utilities.FieldType.Int; break;
                            case "SAN_CODE": fieldType = Utilities.FieldType.Table; break;
                            case "LLOOCC": fieldType = Utilities.FieldType.Int; break;
                            case "UUSSRR": fieldType = Utilities.FieldType.Int; break;
                            case "MARKAZ": fieldType = Utilities.FieldType.Table; break;
                            case "TIME_LOG": fieldType = Utilities.FieldType.String; break;
                            case "BUSYUSER": fieldType = Utilities.FieldType.Int; break;
                            case "POINT": fieldType = Utilities.FieldType.Int; break;
                            case "CHECKED": fieldType = Utilities.FieldType.Bool; break;
                            case "RADIF": fieldType = Utilities.FieldType.Int; break;
                            case "TYPECODEHESAB": fieldType = Utilities.FieldType.Table; break;
                            case "MARKAZ2": fieldType = Utilities.FieldType.Table; break;
                            case "MARKAZ3": fieldType = Utilities.FieldType.Table; break;
                            case "MARKAZ4": fieldType = Utilities.FieldType.Table; break;
                            case "MARKAZ5": fieldType = Utilities.FieldType.Table; break;
                            case "CODE_KF_NAME": fieldType = Utilities.FieldType.Table; break;
                            default: fieldType = Utilities.FieldType.Int; break;
                        }
                        break;
                    case "CHEK":
                        switch (columnName.ToUpper())
                        {
                            case "EVENT_ID": fieldType = Utilities.FieldType.Int; break;
                            case "EVENT_ROW": fieldType = Utilities.FieldType.Int; break;
                            case "RECINDEX": fieldType = Utilities.FieldType.Int; break;
                            case "RADIF_CH": fieldType = Utilities.FieldType.Int; break;
                            case "SHOBE": fieldType = Utilities.FieldType.Table; break;
                            case "NUMBER": fieldType = Utilities.FieldType.Int; break;
                            case "DATE_CH": fieldType = Utilities.FieldType.DateCombo; break;
                            case "DATE_SO": fieldType = Utilities.FieldType.DateCombo; break;
                            case "DATE_PA_VO": fieldType = Utilities.FieldType.DateCombo; break;
                            case "MABLAG": fieldType = Utilities.FieldType.Money; break;
                            case "SH_HESAB": fieldType = Utilities.FieldType.Decimal; break;
                            case "CODE_KF": fieldType = Utilities.FieldType.Table; break;
                            case "CODE_BANK": fieldType = Utilities.FieldType.Table; break;
                            case "TARAF_HES": fieldType = Utilities.FieldType.Table; break;
                            // Each VOS_PAS ID is the value val_intEnum returns for an
                            // EnAmaliatChek member, and each name is OnvanAmaliatChek for that
                            // same value. Only the sixteen members written here become choices, in
                            // this order, so a member added to the enum needs its own pair of
                            // lines.
                            case "VOS_PAS": fieldType = Utilities.FieldType.Combo;
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.وصول); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.وصول));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.برگشت); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.برگشت));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.تنفيذ); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.تنفيذ));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور_برگشت); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور_برگشت));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.اصلاح_سند); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.اصلاح_سند));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.وصول_برگشت); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.وصول_برگشت));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.وصول_تکچک); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.وصول_تکچک));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.تنفيذ_تکچک); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.تنفيذ_تکچک));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.وصول_کارت); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.وصول_کارت));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.پاس); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.پاس));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.واگذاري); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.واگذاري));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.هزينه_وصول); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.هزينه_وصول));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.سرمايه_اوليه); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.سرمايه_اوليه));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.ابطال); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.ابطال));
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.عودت); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.عودت));
                                dt.Rows.Add(checkRows);
                                break;
                            case "SAN_NO": fieldType = Utilities.FieldType.Int; break;
                            case "SAN_PA_VO": fieldType = Utilities.FieldType.Int; break;
                            case "ACTIVE": fieldType = Utilities.FieldType.Bool; break;
                            // D_P IDs differ from VOS_PAS: each is the EnD_P member's name from
                            // ToString, not a number. Every caption comes from OnvanAmaliatChek
                            // with the same EnAmaliatChek member, صدور, together with the EnD_P
                            // member.
                            case "D_P": fieldType = Utilities.FieldType.Combo;
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.EnD_P.دريافتي.ToString(); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور), Utilities.EnD_P.دريافتي);
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.EnD_P.پرداختي.ToString(); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور), Utilities.EnD_P.پرداختي);
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.EnD_P.دريافتي_تنزيل.ToString(); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور), Utilities.EnD_P.دريافتي_تنزيل);
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.EnD_P.پرداختي_تنزيل.ToString(); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور), Utilities.EnD_P.پرداختي_تنزيل);
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.EnD_P.دريافتي_برگشت.ToString(); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور), Utilities.EnD_P.دريافتي_برگشت);
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.EnD_P.پرداختي_برگشت.ToString(); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور), Utilities.EnD_P.پرداختي_برگشت);
                                dt.Rows.Add(checkRows);
                                checkRows = dt.NewRow();
                                checkRows["ID"] = Utilities.EnD_P.بدون_اثر.ToString(); checkRows["Name"] = clsUTCH.OnvanAmaliatChek(Utilities.clsMath.val_intEnum(Utilities.EnAmaliatChek.صدور), Utilities.EnD_P.بدون_اثر);
                                dt.Rows.Add(checkRows);
                                break;
                            case "MEM": fieldType = Utilities.FieldType.String; break;
                            case "SSSB": fieldType = Utilities.FieldType.Int; break;
                            case "VOSS": fieldType = Utilities.FieldType.Int; break;
                            case "BARAT": fieldType = Utilities.FieldType.Int; break;
                            case "RADIF_AG": fieldType = Utilities.FieldType.Int; break;
                            case "FACTOR": fieldType = Utilities.FieldType.Int; break;
                            case "MAN_GEST": fieldType = Utilities.FieldType.Money; break;
                            case "UUSSRR": fieldType = Utilities.FieldType.Int; break;
                            case "TIME_LOG": fieldType = Utilities.FieldType.String; break;
                            case "BUSYUSER": fieldType = Utilities.FieldType.Int; break;
                            case "POINT": fieldType = Utilities.FieldType.Int; break;
                            case "DOREH": fieldType = Utilities.FieldType.Int; break;
                            default: fieldType = Utilities.FieldType.Int; break;
                        }
                        break;
                    // The remaining tables list one to three columns each, all typed Table; any
                    // other column in them keeps the starting Decimal.
                    case "TITLE":
                        switch (columnName.ToUpper())
                        {
                            case "CODE": fieldType = Utilities.FieldType.Table; break;
                            case "CC_ANB": fieldType = Utilities.FieldType.Table; break;
                        }
                        break;
                    case "HESAB":
                        switch (columnName.ToUpper())
                        {
                            case "CODE": fieldType = Utilities.FieldType.Table; break;
                        }
                        break;
                    case "TBLCALAADDRESS":
                        switch (columnName.ToUpper())
                        {
                            case "CODE_CALA": fieldType = Utilities.FieldType.Table; break;
                            case "CODE_CALA2": fieldType = Utilities.FieldType.Table; break;
                            case "SEFARESH": fieldType = Utilities.FieldType.Table; break;
                        }
                        break;
                    case "LEVELAFLOAT":
                        switch (columnName.ToUpper())
                        {
                            case "IDLEVELAFLOAT": fieldType = Utilities.FieldType.Table; break;
                        }
                        break;
                    case "SSHARH":
                        switch (columnName.ToUpper())
                        {
                            case "T_CC": fieldType = Utilities.FieldType.Table; break;
                        }
                        break;
                    case "TYPE":
                        switch (columnName.ToUpper())
                        {
                            case "CODE": fieldType = Utilities.FieldType.Table; break;
                        }
                        break;
                    case "ANBAR":
                        switch (columnName.ToUpper())
                        {
                            case "CODE_CALA": fieldType = Utilities.FieldType.Table; break;
                        }
                        break;
                    case "RANG":
                        switch (columnName.ToUpper())
                        {
                            case "CODE_RANG": fieldType = Utilities.FieldType.Table; break;
                        }
                        break;
                    // An unlisted table returns Decimal with the empty dt.
                    default:
                        break;
                }
                return fieldType;
            }
            #endregion

            #region GetFields    //مبدا GetFields

            /// <summary>
            /// Builds the field list for one table. The result is a CreateTblFileds table with one
            /// row per field: FieldName in the case written here, and FiledCaption, which
            /// GetColumnCaption gives for the same tblName. Rows come out in the order written. As
            /// in GetColumnCaption the match ignores case and only the first matching branch runs,
            /// so ALL yields the ANBAR fields. Any other name gives an empty table.
            /// </summary>
            public DataTable GetTblFields(string tblName)
            {
                DataTable dtbl = CreateTblFileds();
                DataRow checkRows = null;
                // Captions are looked up with the caller's tblName. GetColumnCaption matches no
                // table for ANBAR, so these captions come back as string.Empty. For ALL they come
                // from its FACTOR switch, which lists none of these names, so each caption is the
                // field name itself.
                if (tblName.ToString().ToUpper() == "ANBAR" || tblName.ToString().ToUpper() == "ALL")
                {

                    // Each field takes three steps: a new row, its FieldName, and then its caption
                    // read back from that same FieldName, so name and caption always agree. The
                    // row joins dtbl only when Rows.Add runs.
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "name";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "vahed";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "decimal";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "price_for";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "price_for2";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "price_for3";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "price_for4";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "price_kh";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "hes_codd";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "hes_codd2";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "in_baste";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "fanni";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "barcode";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "vahed";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "dars_mal";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "dars_ava";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "chegali";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "porsant";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "mozd";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "Sarbar";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                }
                else if (tblName.ToString().ToUpper() == "FACTOR" || tblName.ToString().ToUpper() == "ALL")
                {
                    // FieldName keeps the case written here, while the caption lookup upper-cases
                    // it, so "San_no" finds the SAN_NO caption. "markaz" has no FACTOR caption and
                    // shows as its own name.
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "kh_for";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "code_cala";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "factor";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "San_no";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "sh_san_f";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "code_kf";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "date";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "tedad";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "price";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "Mandeh";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "taraff";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "anbar";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "vo_kh";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "bargg";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "code_ser";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "other";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "ttoll";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "sh_ttl";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "baste";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "modat";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "takkh";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "reval";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "markaz";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "code_other";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "gotr";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "tull";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "arzz";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "barname";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "baskul";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "kamun";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "madan";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "gatee";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "fi_ker";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "anaam";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "amat";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "kod_for";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "dars_bas";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "maliat";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "avarez";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "sanadTasviyeh";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "factorRooz";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                }
                else if (tblName.ToString().ToUpper() == "ROOZ" || tblName.ToString().ToUpper() == "ALL")
                {
                    // ROOZ captions come from GetColumnCaption's ROOZ switch. san_code and markaz
                    // are not listed there and show their own names.
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "San_no";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "date";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "moin";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "code";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "bedeh";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "bestan";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "date";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "vazz";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "factor";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "san_code";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "markaz";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                }
                else if (tblName.ToString().ToUpper() == "CHEK" || tblName.ToString().ToUpper() == "ALL")
                {
                    // markaz is the only name here without a caption in the CHEK switch, so it
                    // shows as "markaz".
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "radif_ch";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "shobe";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "date_ch";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "date_so";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "date_pa_vo";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "mablag";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "code_kf";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "code_bank";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "taraf_hes";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "vos_pas";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "San_no";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "san_pa_vo";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "active";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "radif_ag";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "factor";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "man_gest";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                    checkRows = dtbl.NewRow(); checkRows["FieldName"] = "markaz";
                    checkRows["FiledCaption"] = GetColumnCaption(tblName, checkRows["FieldName"].ToString());
                    dtbl.Rows.Add(checkRows);
                }
                // An unmatched tblName reaches this point with no rows added.
                return dtbl;
            }

            /// <summary>
            /// Checks whether the code requested at one level (ELevel) is the code the row already
            /// holds, and rebuilds the caller's view to match. A voucher row (IsFactor false) is
            /// read as DstFactor.roozRow, with separate CConcatLevel, ID_Level, TALevel and related
            /// columns for each level. A factor row has one CodeConcat column shared by every
            /// level, and without a row OldCodeConcat is used in its place. True means the stored
            /// code, or an inactive level; false means a code the row does not hold.
            /// </summary>
            public bool checkCodeConcatLevelAfloat(ref DataBaseControlers.ViewLevelAfloat VLevelAfloat, DataRow Row, string CodeConcatLevel, Utilities.EnLevel ELevel, bool IsFactor, string OldCodeConcat = "", string FirstCodeConcat = "")
	{
		bool HESAB_LEVEL1 = default(bool);
		string LEVEL1 = string.Empty;
		bool HESAB_LEVEL2 = default(bool);
		string LEVEL2 = string.Empty;
		bool HESAB_LEVEL3 = default(bool);
		string LEVEL3 = string.Empty;
		DataBaseControlers.clsDBCommon oDbcommon = new DataBaseControlers.clsDBCommon();
		// Only the three HESAB_LEVEL flags steer the branches below. When the flag for the
		// requested level is off, every check is skipped and the method returns true.
		oDbcommon.GetActiveLevelAfloat(out HESAB_LEVEL1, out LEVEL1, out HESAB_LEVEL2, out LEVEL2, out HESAB_LEVEL3, out LEVEL3, Utilities.EnSetrr.get_LevelAfloat);

		string CodeConcat1 = "";
		string strCodeConcat2 = "";
		string strCodeConcat3 = "";
		// Voucher rows keep one code per level, each read from its own column and trimmed. The
		// casts need Row to be a roozRow; a null Row here throws as soon as the first column is
		// read.
		if (IsFactor == false)
		{
			CodeConcat1 = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel1).Trim();
			strCodeConcat2 = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel2).Trim();
			strCodeConcat3 = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel3).Trim();
		}
		else if (IsFactor)
		{
			// Without a row, all three levels compare against the trimmed OldCodeConcat.
			if (Row == null)
			{
				string strStr = Utilities.clsStaticFunction.ToStringNull(OldCodeConcat).Trim();
				strCodeConcat3 = strStr;
				strCodeConcat2 = strStr;
				CodeConcat1 = strStr;
			}
			else
			{
				// A factor row has a single CodeConcat, so all three levels share it; a level-2
				// request is checked against the same text as a level-1 request.
				CodeConcat1 = Utilities.clsStaticFunction.ToStringNull(Row["CodeConcat"]).Trim();
				strCodeConcat2 = Utilities.clsStaticFunction.ToStringNull(Row["CodeConcat"]).Trim();
				strCodeConcat3 = Utilities.clsStaticFunction.ToStringNull(Row["CodeConcat"]).Trim();
			}
		}

		// Copies the view the caller passed in, field by field, into a separate object, because
		// VLevelAfloat is pointed at a new empty view next. The level-2 and level-3 factor paths
		// with no row hand this copy back, so the caller gets its own values again; every other
		// path starts from the empty view.
		DataBaseControlers.ViewLevelAfloat DefaultVLevelAfloat = new DataBaseControlers.ViewLevelAfloat();
		DefaultVLevelAfloat.CodeAfloat = VLevelAfloat.CodeAfloat;
		DefaultVLevelAfloat.codeConcat = VLevelAfloat.codeConcat;
		DefaultVLevelAfloat.CodeHesab = VLevelAfloat.CodeHesab;
		DefaultVLevelAfloat.CodeTitle = VLevelAfloat.CodeTitle;
		DefaultVLevelAfloat.IDLevelAfloat = VLevelAfloat.IDLevelAfloat;
		DefaultVLevelAfloat.IDTypeAfloat = VLevelAfloat.IDTypeAfloat;
		DefaultVLevelAfloat.Level1 = VLevelAfloat.Level1;
		DefaultVLevelAfloat.Level2 = VLevelAfloat.Level2;
		DefaultVLevelAfloat.Level3 = VLevelAfloat.Level3;
		DefaultVLevelAfloat.nameLevelAfloat = VLevelAfloat.nameLevelAfloat;
		DefaultVLevelAfloat.nameTypeLevelAfloat = VLevelAfloat.nameTypeLevelAfloat;
		DefaultVLevelAfloat.OnvanHT = VLevelAfloat.OnvanHT;
		DefaultVLevelAfloat.onvanTypeAfloat = VLevelAfloat.onvanTypeAfloat;
		DefaultVLevelAfloat.TAfloat = VLevelAfloat.TAfloat;
		// From here on the caller's reference holds the new empty view, including on the early
		// return for an inactive level, so the incoming values survive only in
		// DefaultVLevelAfloat.
		VLevelAfloat = new DataBaseControlers.ViewLevelAfloat();


		// A level branch runs only when that level is requested and its HESAB_LEVEL flag is set.
		// Otherwise the final else returns true with the empty view: for example, ELevel Level2
		// with HESAB_LEVEL2 false returns true without reading Row.
		if (ELevel == Utilities.EnLevel.Level1 & HESAB_LEVEL1)
		{

			// A match needs a non-blank request equal, after trimming both sides, to the row's
			// current code. A blank or whitespace request always takes the mismatch branch.
			// Example: the request " 5 " against a stored "5" matches.
			if (CodeConcatLevel.Trim() != string.Empty && CodeConcatLevel.Trim() == CodeConcat1)
			{
				// On a voucher match the view is filled from the row's level-1 columns: codeConcat
				// is copied untrimmed, CodeHesab comes from the row's code, and the numeric fields
				// pass through val_long, val_int and val_Byte.
				if (!IsFactor)
				{
					VLevelAfloat.codeConcat = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel1);
					VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
					VLevelAfloat.IDLevelAfloat = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).ID_Level1);
					VLevelAfloat.TAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).TALevel1);
					VLevelAfloat.CodeAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).CALevel1);
					VLevelAfloat.Level1 = ((DataBaseControlers.DstFactor.roozRow)Row).L1Level1.ToString();
					VLevelAfloat.Level2 = ((DataBaseControlers.DstFactor.roozRow)Row).L2Level1.ToString();
					VLevelAfloat.Level3 = ((DataBaseControlers.DstFactor.roozRow)Row).L3Level1.ToString();
					VLevelAfloat.nameLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).nameLevel1.ToString();
					VLevelAfloat.nameTypeLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).OnvanLevel1.ToString();
					VLevelAfloat.IDTypeAfloat = Utilities.clsMath.val_Byte(((DataBaseControlers.DstFactor.roozRow)Row).IDTypeLevel1);
					VLevelAfloat.onvanTypeAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).onvanTypeAfloat1.ToString();
					return true;
				}
				else if (IsFactor)
				{
					// A factor match with no row returns true at once and leaves the view empty,
					// whereas levels 2 and 3 return the caller's incoming copy in this case.
					if (Row == null)
					{
						return true;
					}
					// A factor row fills only codeConcat, IDLevelAfloat and nameLevelAfloat (taken
					// from nameCode); the other view fields keep their defaults. The columns are
					// read by name, so Row must have CodeConcat, IDLevelAfloat and nameCode
					// columns.
					VLevelAfloat.codeConcat = Utilities.clsStaticFunction.ToStringNull(Row["CodeConcat"]);
					VLevelAfloat.IDLevelAfloat = Utilities.clsMath.val_long(Row["IDLevelAfloat"]);
					VLevelAfloat.nameLevelAfloat = Row["nameCode"].ToString();
					return true;
				}
			}
			else
			{
				if (IsFactor == false)
				{
					// Only a Modified row has an original version that can differ from its current
					// one. RejectChanges on an Added row would remove it from its table, so the
					// original-value check runs for Modified rows only.
					if (Row.RowState == DataRowState.Modified)
					{
						// TempRow is a detached row from the same table, used only to hold a copy
						// of the current values; it is never added. Cloning the ItemArray keeps
						// that copy apart from the row that is rolled back next.
						DataBaseControlers.DstFactor.roozRow TempRow = (DataBaseControlers.DstFactor.roozRow)Row.Table.NewRow();
						TempRow.ItemArray = (object[])Row.ItemArray.Clone();
						// RejectChanges rolls the row back to its original values, so the
						// comparison below sees the code as it was before the edit. Example: a
						// stored level-1 code "5" edited to "7", with request "5". The first test
						// failed against "7", but here "5" matches, and the view is filled from
						// the original level-1 columns.
						Row.RejectChanges();
						if (CodeConcatLevel.Trim() == Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel1).Trim())
						{
							VLevelAfloat.codeConcat = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel1);
							VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
							VLevelAfloat.IDLevelAfloat = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).ID_Level1);
							VLevelAfloat.TAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).TALevel1);
							VLevelAfloat.CodeAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).CALevel1);
							VLevelAfloat.Level1 = ((DataBaseControlers.DstFactor.roozRow)Row).L1Level1.ToString();
							VLevelAfloat.Level2 = ((DataBaseControlers.DstFactor.roozRow)Row).L2Level1.ToString();
							VLevelAfloat.Level3 = ((DataBaseControlers.DstFactor.roozRow)Row).L3Level1.ToString();
							VLevelAfloat.nameLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).nameLevel1.ToString();
							VLevelAfloat.nameTypeLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).OnvanLevel1.ToString();
							VLevelAfloat.IDTypeAfloat = Utilities.clsMath.val_Byte(((DataBaseControlers.DstFactor.roozRow)Row).IDTypeLevel1);
							VLevelAfloat.onvanTypeAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).onvanTypeAfloat1.ToString();
							// Writing the saved values over the rolled-back row restores the
							// user's edits. The row becomes Modified again, with the pre-edit
							// values still as its original version; without this step the edits
							// would be lost.
							Row.ItemArray = (object[])TempRow.ItemArray.Clone();
							return true;
						}
						else
						{
							// The edits are restored on the no-match path too, before a new code
							// is reported, so no path leaves the row rolled back.
							Row.ItemArray = (object[])TempRow.ItemArray.Clone();
						}
					}
					// The request is a code the row does not hold, either currently or originally.
					// The view carries only the requested text, as passed, and the row's current
					// account code.
					VLevelAfloat.codeConcat = CodeConcatLevel;
					VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
					return false;
				}
				else if (IsFactor)
				{
					if (Row == null)
					{
						// With no factor row, an empty request gives false, and a request equal
						// after trimming to FirstCodeConcat gives true with the empty view;
						// anything else gives false. FirstCodeConcat is compared as passed, not
						// trimmed, so a value padded with spaces never matches.
						if (CodeConcatLevel == string.Empty)
							return false;
						else if (CodeConcatLevel.Trim() == FirstCodeConcat)
						{
							return true;
						}
						else
							return false;
					}
					else if (Row.RowState == DataRowState.Modified)
					{
						// Factor rows get the same roll-back check. The original CodeConcat is
						// read by column name and then through BFactorRow properties, so here Row
						// must be a DstFactor.BFactorRow or the casts throw InvalidCastException.
						DataRow TempRow = Row.Table.NewRow();
						TempRow.ItemArray = (object[])Row.ItemArray.Clone();
						Row.RejectChanges();
						if (CodeConcatLevel.Trim() == Utilities.clsStaticFunction.ToStringNull(Row["CodeConcat"]).Trim())
						{
							VLevelAfloat.codeConcat = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.BFactorRow)Row).CodeConcat);
							VLevelAfloat.IDLevelAfloat = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.BFactorRow)Row).IDLevelAfloat);
							VLevelAfloat.nameLevelAfloat = ((DataBaseControlers.DstFactor.BFactorRow)Row).nameCode.ToString();
							Row.ItemArray = (object[])TempRow.ItemArray.Clone();
							return true;
						}
						else
						{
							Row.ItemArray = (object[])TempRow.ItemArray.Clone();
						}
					}
					// A factor mismatch reports only the requested code; unlike voucher rows, no
					// account code is set.
					VLevelAfloat.codeConcat = CodeConcatLevel;
					return false;
				}
			}
		}
		else if (ELevel == Utilities.EnLevel.Level2 & HESAB_LEVEL2)
		{

			// Level 2 repeats level 1 using the level-2 columns (CConcatLevel2, ID_Level2 and so
			// on); its factor paths differ, as noted below.
			if (CodeConcatLevel.Trim() != string.Empty && CodeConcatLevel.Trim() == strCodeConcat2)
			{
				if (!IsFactor)
				{
					VLevelAfloat.codeConcat = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel2);
					VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
					VLevelAfloat.IDLevelAfloat = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).ID_Level2);
					VLevelAfloat.TAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).TALevel2);
					VLevelAfloat.CodeAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).CALevel2);
					VLevelAfloat.Level1 = ((DataBaseControlers.DstFactor.roozRow)Row).L1Level2.ToString();
					VLevelAfloat.Level2 = ((DataBaseControlers.DstFactor.roozRow)Row).L2Level2.ToString();
					VLevelAfloat.Level3 = ((DataBaseControlers.DstFactor.roozRow)Row).L3Level2.ToString();
					VLevelAfloat.nameLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).nameLevel2.ToString();
					VLevelAfloat.nameTypeLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).OnvanLevel2.ToString();
					VLevelAfloat.IDTypeAfloat = Utilities.clsMath.val_Byte(((DataBaseControlers.DstFactor.roozRow)Row).IDTypeLevel2);
					VLevelAfloat.onvanTypeAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).onvanTypeAfloat2.ToString();
					return true;
				}
				else if (IsFactor)
				{
					// A factor match with no row returns the copy of the caller's incoming view.
					// With a row nothing is filled, and control falls through to the final return
					// true with the empty view.
					if (Row == null)
					{
						VLevelAfloat = DefaultVLevelAfloat;
						return true;
					}
				}
			}
			else
			{

				if (IsFactor == false)
				{
					if (Row.RowState == DataRowState.Modified)
					{
						DataBaseControlers.DstFactor.roozRow TempRow = (DataBaseControlers.DstFactor.roozRow)Row.Table.NewRow();
						// ItemArray is taken here without Clone, which still gives TempRow its own
						// values, because DataRow.ItemArray returns a new array on every read.
						TempRow.ItemArray = ((DataBaseControlers.DstFactor.roozRow)Row).ItemArray;
						Row.RejectChanges();
						if (CodeConcatLevel.Trim() == Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel2).Trim())
						{

							VLevelAfloat.codeConcat = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel2);
							VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
							VLevelAfloat.IDLevelAfloat = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).ID_Level2);
							VLevelAfloat.TAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).TALevel2);
							VLevelAfloat.CodeAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).CALevel2);
							VLevelAfloat.Level1 = ((DataBaseControlers.DstFactor.roozRow)Row).L1Level2.ToString();
							VLevelAfloat.Level2 = ((DataBaseControlers.DstFactor.roozRow)Row).L2Level2.ToString();
							VLevelAfloat.Level3 = ((DataBaseControlers.DstFactor.roozRow)Row).L3Level2.ToString();
							VLevelAfloat.nameLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).nameLevel2.ToString();
							VLevelAfloat.nameTypeLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).OnvanLevel2.ToString();
							VLevelAfloat.IDTypeAfloat = Utilities.clsMath.val_Byte(((DataBaseControlers.DstFactor.roozRow)Row).IDTypeLevel2);
							VLevelAfloat.onvanTypeAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).onvanTypeAfloat2.ToString();
							Row.ItemArray = (object[])TempRow.ItemArray.Clone();
							return true;
						}
						else
						{
							Row.ItemArray = (object[])TempRow.ItemArray.Clone();
						}
					}
					// As at level 1, false carries only the requested code and the row's current
					// account code.
					VLevelAfloat.codeConcat = CodeConcatLevel;
					VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
					return false;
				}
				else if (IsFactor)
				{
					// The no-row rules match level 1, except that a match with FirstCodeConcat
					// returns the caller's incoming view instead of the empty one.
					if (Row == null)
					{
						if (CodeConcatLevel == string.Empty)
							return false;
						else if (CodeConcatLevel.Trim() == FirstCodeConcat)
						{
							VLevelAfloat = DefaultVLevelAfloat;
							return true;
						}
						else
							return false;
					}
					// A factor row at level 2 gets no roll-back check: any mismatch with its
					// current CodeConcat returns false, even when the original value would have
					// matched.
					VLevelAfloat.codeConcat = CodeConcatLevel;
					return false;

				}
			}
		}
		else if (ELevel == Utilities.EnLevel.Level3 & HESAB_LEVEL3)
		{

			// Level 3 mirrors level 2 using the level-3 columns, including the fall-through to
			// true with an empty view for a matching factor row.
			if (CodeConcatLevel.Trim() != string.Empty && CodeConcatLevel.Trim() == strCodeConcat3)
			{

				if (!IsFactor)
				{
					VLevelAfloat.codeConcat = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel3);
					VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
					VLevelAfloat.IDLevelAfloat = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).ID_Level3);
					VLevelAfloat.TAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).TALevel3);
					VLevelAfloat.CodeAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).CALevel3);
					VLevelAfloat.Level1 = ((DataBaseControlers.DstFactor.roozRow)Row).L1Level3.ToString();
					VLevelAfloat.Level2 = ((DataBaseControlers.DstFactor.roozRow)Row).L2Level3.ToString();
					VLevelAfloat.Level3 = ((DataBaseControlers.DstFactor.roozRow)Row).L3Level3.ToString();
					VLevelAfloat.nameLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).nameLevel3.ToString();
					VLevelAfloat.nameTypeLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).OnvanLevel3.ToString();
					VLevelAfloat.IDTypeAfloat = Utilities.clsMath.val_Byte(((DataBaseControlers.DstFactor.roozRow)Row).IDTypeLevel3);
					VLevelAfloat.onvanTypeAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).onvanTypeAfloat3.ToString();
					return true;
				}
				else if (IsFactor)
				{
					if (Row == null)
					{
						VLevelAfloat = DefaultVLevelAfloat;
						return true;
					}
				}
			}
			else
			{

				if (IsFactor == false)
				{
					// The row is rolled back only long enough to compare and copy its original
					// level-3 values; its edits are then written back on both outcomes.
					if (Row.RowState == DataRowState.Modified)
					{
						DataBaseControlers.DstFactor.roozRow TempRow = (DataBaseControlers.DstFactor.roozRow)Row.Table.NewRow();
						TempRow.ItemArray = (object[])Row.ItemArray.Clone();
						Row.RejectChanges();
						if (CodeConcatLevel.Trim() == Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel3).Trim())
						{
							VLevelAfloat.codeConcat = Utilities.clsStaticFunction.ToStringNull(((DataBaseControlers.DstFactor.roozRow)Row).CConcatLevel3);
							VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
							VLevelAfloat.IDLevelAfloat = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).ID_Level3);
							VLevelAfloat.TAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).TALevel3);
							VLevelAfloat.CodeAfloat = Utilities.clsMath.val_int(((DataBaseControlers.DstFactor.roozRow)Row).CALevel3);
							VLevelAfloat.Level1 = ((DataBaseControlers.DstFactor.roozRow)Row).L1Level3.ToString();
							VLevelAfloat.Level2 = ((DataBaseControlers.DstFactor.roozRow)Row).L2Level3.ToString();
							VLevelAfloat.Level3 = ((DataBaseControlers.DstFactor.roozRow)Row).L3Level3.ToString();
							VLevelAfloat.nameLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).nameLevel3.ToString();
							VLevelAfloat.nameTypeLevelAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).OnvanLevel3.ToString();
							VLevelAfloat.IDTypeAfloat = Utilities.clsMath.val_Byte(((DataBaseControlers.DstFactor.roozRow)Row).IDTypeLevel3);
							VLevelAfloat.onvanTypeAfloat = ((DataBaseControlers.DstFactor.roozRow)Row).onvanTypeAfloat3.ToString();
							Row.ItemArray = (object[])TempRow.ItemArray.Clone();
							return true;
						}
						else
						{
							Row.ItemArray = (object[])TempRow.ItemArray.Clone();
						}
					}

					VLevelAfloat.codeConcat = CodeConcatLevel;
					VLevelAfloat.CodeHesab = Utilities.clsMath.val_long(((DataBaseControlers.DstFactor.roozRow)Row).code);
					return false;
				}
				else if (IsFactor)
				{
					if (Row == null)
					{
						if (CodeConcatLevel == string.Empty)
							return false;
						else if (CodeConcatLevel.Trim() == FirstCodeConcat)
						{
							VLevelAfloat = DefaultVLevelAfloat;
							return true;
						}
						else
							return false;
					}
					// As at level 2, factor rows skip the roll-back check here, and a mismatch
					// returns false with only the requested code in the view.
					VLevelAfloat.codeConcat = CodeConcatLevel;
					return false;

				}
			}
		}
		else
		{
			// Reached when the requested level's flag is off, or when ELevel is not Level1, Level2
			// or Level3. The result is true with the empty view, and Row is untouched.
			return true;
		}

		// Reached only by a factor row that matches at level 2 or 3; the result is true with the
		// empty view.
		return true;
	}
        #endregion
        }
        /// <summary>A key handler's action: what a screen does on Enter, Escape, Down or Up.</summary>
        public delegate void KeyDelegate();

        /// <summary>
        /// The keys of a screen. Ent and CancelKeyInfo name the register and cancel keys; hook lists
        /// further key combinations (SendKeys notation, "^{F6}"); the long constructor routes Enter,
        /// Escape, Down and Up pressed on the form to the screen's actions.
        /// </summary>
        public class clsKeys : FormKeys, IDisposable
        {
            /// <summary>
            /// The form whose KeyDown Attach hooks. It is null after Dispose, which is how a second
            /// Dispose knows there is nothing to unhook.
            /// </summary>
            private Form form;
            /// <summary>
            /// Buttons for the text-box Enter path; their order decides which one Enter presses.
            /// </summary>
            private Button[] buttons;
            /// <summary>
            /// Text boxes in which Enter presses a button instead of running doEnter. It stays null
            /// under the long constructor, which turns that path off.
            /// </summary>
            private TextBox[] textBoxes;
            /// <summary>
            /// Actions for Enter, Escape, Down and Up; a null action sends that key on to otherKeys
            /// instead.
            /// </summary>
            private KeyDelegate doEnter, doExit, doDown, doUp;
            /// <summary>
            /// The form's own key handler, called with the same sender and event args for every key
            /// that has no action.
            /// </summary>
            private KeyEventHandler otherKeys;
            /// <summary>
            /// Whether each key, after its action runs, is marked handled with its key press
            /// suppressed; false lets the focused control see the key as well.
            /// </summary>
            private bool enterHandled, exitHandled, downHandled, upHandled;

            /// <summary>
            /// Hooks no form, so only hook and unHook have any effect.
            /// </summary>
            public clsKeys() { }

            /// <summary>Enter in one of the text boxes presses the first of the buttons that can be pressed.</summary>
            public clsKeys(Button[] pButtons, TextBox[] pTextBoxes, Form pForm)
            {
                buttons = pButtons;
                textBoxes = pTextBoxes;
                Attach(pForm);
            }

            /// <summary>
            /// Each of the four keys (Enter, Escape, Down, Up) is routed to its action when its flag is
            /// set; the flag after each action says the key is used up by it. Other keys go to the form's
            /// own key handler.
            /// </summary>
            public clsKeys(bool useEnter, bool useExit, bool useDown, bool useUp, Form pForm, KeyEventHandler formKeyDown,
                KeyDelegate pDoEnter, bool pEnterHandled, KeyDelegate pDoExit, bool pExitHandled,
                KeyDelegate pDoDown, bool pDownHandled, KeyDelegate pDoUp, bool pUpHandled,
                bool useOtherKeys, KeyDelegate pDoOther, bool pOtherHandled, bool keyPreview)
            {
                // A flag left false leaves its action null even when one is passed, so that key
                // goes to formKeyDown instead.
                if (useEnter) { doEnter = pDoEnter; enterHandled = pEnterHandled; }
                if (useExit) { doExit = pDoExit; exitHandled = pExitHandled; }
                if (useDown) { doDown = pDoDown; downHandled = pDownHandled; }
                if (useUp) { doUp = pDoUp; upHandled = pUpHandled; }
                // Kept whatever the flags say; pass null when the form needs no forwarding.
                otherKeys = formKeyDown;
                Attach(pForm);
            }

            private void Attach(Form pForm)
            {
                form = pForm;
                // A null form leaves the instance unattached, and form stays null, so Dispose then
                // does nothing.
                if (form == null) return;
                // KeyPreview makes the form's KeyDown run before the focused control's, so a key
                // can be marked handled before the control acts on it.
                form.KeyPreview = true;
                // Each Attach adds one handler, and Dispose removes it.
                form.KeyDown += Form_KeyDown;
            }

            private void Form_KeyDown(object sender, KeyEventArgs e)
            {
                // Keys that an earlier KeyDown handler of the form already handled are left alone;
                // handlers run in the order they were attached.
                if (e.Handled) return;
                // Enter in a listed text box (the form's ActiveControl) presses a button and never
                // reaches doEnter, even when no button can be pressed. In that case the key is not
                // marked handled, and the text box still receives it.
                if (textBoxes != null && e.KeyCode == Keys.Enter && Array.IndexOf(textBoxes, form.ActiveControl) >= 0)
                {
                    // A null buttons array is read as empty, and null, disabled or hidden buttons
                    // are passed over. Example: {null, a disabled button, an enabled visible one}
                    // clicks the third.
                    Button b = Array.Find(buttons ?? new Button[0], x => x != null && x.Enabled && x.Visible);
                    if (b != null) { b.PerformClick(); e.Handled = e.SuppressKeyPress = true; }
                    return;
                }
                KeyDelegate action = null;
                bool handled = false;
                switch (e.KeyCode)
                {
                    case Keys.Enter: action = doEnter; handled = enterHandled; break;
                    case Keys.Escape: action = doExit; handled = exitHandled; break;
                    case Keys.Down: action = doDown; handled = downHandled; break;
                    case Keys.Up: action = doUp; handled = upHandled; break;
                }
                // Keys other than the four, and any of the four without an action, go to
                // otherKeys, which may set Handled itself.
                if (action == null)
                {
                    if (otherKeys != null) otherKeys(sender, e);
                    return;
                }
                action();
                // SuppressKeyPress also stops the KeyPress that would follow, so for example a
                // handled Enter never reaches the focused control as a character.
                if (handled) e.Handled = e.SuppressKeyPress = true;
            }

            /// <summary>Lists a key combination written as SendKeys writes it ("^{F6}": Ctrl+F6).</summary>
            public void hook(string command)
            {
                // Prefix characters are read first: ^ adds Control, + adds Shift and % adds Alt,
                // in any order, and repeats are harmless because the flags are ORed. The rest,
                // with braces trimmed, is parsed as a Keys name ignoring case. Example: "^{F6}"
                // gives Control|F6, and "+%a" gives Shift|Alt|A. A name Keys lacks, or nothing
                // left after the prefixes, makes Enum.Parse throw ArgumentException.
                Keys key = Keys.None;
                string rest = command;
                for (; rest.Length > 0 && "^+%".IndexOf(rest[0]) >= 0; rest = rest.Substring(1))
                    key |= rest[0] == '^' ? Keys.Control : rest[0] == '+' ? Keys.Shift : Keys.Alt;
                key |= (Keys)Enum.Parse(typeof(Keys), rest.Trim('{', '}'), true);
                // A combination GetKey already finds is not listed twice. The stored NewKeyInfo
                // keeps the command text as written, together with the parsed keys.
                if (GetKey(key) == null) NewKeyInfoCollection.Add(new NewKeyInfo(key, command));
            }

            /// <summary>Drops the listed key combinations (and the form's routing too when the flag is set).</summary>
            public void unHook(bool withForm)
            {
                // Clearing this list does not touch KeyValue handlers, which stay attached to
                // their forms.
                NewKeyInfoCollection.Clear();
                // unHook(false) keeps the Enter, Escape, Down and Up routing; only true detaches
                // it.
                if (withForm) Dispose();
            }

            public void Dispose()
            {
                // Removing the handler is what stops the routing. Buttons, text boxes and actions
                // are kept, but nothing calls them once form is null.
                if (form != null) form.KeyDown -= Form_KeyDown;
                form = null;
            }
        }

        /// <summary>A key that presses a button of the button's form while the button can be pressed.</summary>
        public class KeyValue
        {
            /// <summary>
            /// Records, per button, which keys already have a handler on that button's form, so
            /// creating the same KeyValue again attaches no second handler and does not click
            /// twice. The ConditionalWeakTable does not keep a button alive; its list goes away
            /// with the button.
            /// </summary>
            private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Button, System.Collections.Generic.List<Keys>> passed =
                new System.Runtime.CompilerServices.ConditionalWeakTable<Button, System.Collections.Generic.List<Keys>>();

            public KeyValue(Keys key, Button button)
            {
                Key = key;
                Button = button;
                // FindForm returns null while the button is not yet on a form. Then nothing is
                // attached and the key is not recorded, so a KeyValue made after the button is
                // placed can still attach.
                Form f = button.FindForm();
                // GetOrCreateValue runs before the null check, so a button gets an empty list even
                // when no form is found.
                System.Collections.Generic.List<Keys> keys = passed.GetOrCreateValue(button);
                if (f == null || keys.Contains(key)) return;
                keys.Add(key);
                // KeyPreview lets the form see the key before the focused control, so the key
                // works wherever the focus is on that form.
                f.KeyPreview = true;
                f.KeyDown += (s, e) =>
                {
                    // KeyData includes the modifiers, so the match is exact: Control|S fires on
                    // Ctrl+S, but not on S or Ctrl+Shift+S. The button is checked each time the
                    // key arrives, so disabling or hiding it switches the key off without
                    // detaching anything.
                    if (e.KeyData == Key && Button.Enabled && Button.Visible)
                    {
                        Button.PerformClick();
                        // The lambda is never removed, so it keeps this KeyValue alive as long as
                        // the form's KeyDown list holds it.
                        e.Handled = e.SuppressKeyPress = true;
                    }
                };
            }

            /// <summary>
            /// Key and Button are fixed at construction, and the handler reads them on every key,
            /// so the pairing cannot change later.
            /// </summary>
            public Keys Key { get; }
            public Button Button { get; }
        }

        /// <summary>Presses the screen's button, as its key does, when the button can be pressed.</summary>
        public static void ButtonClick(Form form, Button button)
        {
            // The form is checked only when the button can be pressed. A null form therefore
            // passes when the button is null, disabled or hidden, but throws otherwise; a disposed
            // form blocks the click.
            if (button != null && button.Enabled && button.Visible && !form.IsDisposed) button.PerformClick();
        }

        /// <summary>An amount as the sum labels show it: grouped by thousands, no decimals; other text stays as it is.</summary>
        public static string TolTipMoney(string amount)
        {
            decimal d;
            // Parsing and the group separator follow the current culture, and "#,0" rounds to a
            // whole number. Example, under a culture with ',' for thousands and '.' for decimals:
            // "1234567.4" gives "1,234,567". Text that does not parse, null included, comes back
            // unchanged.
            return decimal.TryParse(amount, out d) ? d.ToString("#,0") : amount;
        }

        /// <summary>"yyyy/MM/dd" with two-digit month and day, so that dates sort as text.</summary>
        public static string ConvertPersianDateToSortableString(string shamsi)
        {
            // Only forwards to ClsUtile, so both names give the same text; HesabIsSabteSanad's
            // ordinal date test relies on dates in this fixed-width form.
            return Utilities.ClsUtile.ConvertPersianDateToSortableString(shamsi);
        }

        /// <summary>Document-side checks a screen runs before it opens.</summary>
        public class sanad
        {
            /// <summary>
            /// Sets the user a screen works for: an empty one becomes the logged-in user. Access rights
            /// are kept per user, not per screen (see clsAccess), so a screen may open whenever a user is set.
            /// </summary>
            public bool set_rrr(ref DataBaseControlers.user pCurrentUser, Utilities.EnSetrr ESetrr, bool checkUser, bool checkYear, bool showMessage)
            {
                // pCurrentUser is passed by ref, so the caller's variable is replaced by
                // Program.User when it was null, whatever checkUser says.
                if (pCurrentUser == null) pCurrentUser = Program.User;
                // True when a user is now set, and also when checkUser is false even though no
                // user is set.
                if (pCurrentUser != null || !checkUser) return true;
                // The message shows only when a user was required and none was found; false is
                // returned whether or not it shows.
                if (showMessage) MessageBox.Show("کاربر مشخص نیست");
                return false;
            }
        }

        /// <summary>
        /// Puts a grid back to its plain look before it is filled: columns made from its rows, no row
        /// headers, no column frozen (frozenColumn -1, else the columns up to it stay in place), and
        /// the column named fillColumn, or headed fillHeader, taking the width left.
        /// </summary>
        public static void resetGridSetting(System.Windows.Forms.DataGridView grid, int frozenColumn, string fillColumn, string fillHeader)
        {
            // With AutoGenerateColumns the grid builds one column per data column when a source is
            // bound.
            grid.AutoGenerateColumns = true;
            grid.RowHeadersVisible = false;
            // The frozen and fill settings are applied on DataBindingComplete, once the columns
            // exist. Every call adds another handler, so a grid reset twice runs both handlers on
            // each binding.
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (System.Windows.Forms.DataGridViewColumn column in grid.Columns)
                {
                    // Columns are frozen by index, up to and including frozenColumn: 2 freezes
                    // columns 0, 1 and 2, and -1 freezes none, since no index is below 0. Later
                    // columns are unfrozen here, so an earlier freeze does not linger.
                    column.Frozen = column.Index <= frozenColumn;
                    // Matching either the name or the header is enough, so several columns can
                    // take Fill and share the spare width.
                    if (column.Name == fillColumn || column.HeaderText == fillHeader)
                        column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                }
            };
        }

        // accounting: balance sheet of an account
        /// <summary>The time now: "pdate" the Persian day as yyyyMMdd, else the Persian day and the time ("yyyy/MM/dd HH:mm:ss").</summary>
        public static string GetNowTime(string kind = "")
        {
            // The text of PersianDate.Today is used as given. Only the exact, case-sensitive kind
            // "pdate" strips its slashes, so a "yyyy/MM/dd" day becomes yyyyMMdd. Any other kind,
            // including none, appends the local 24-hour time after a space.
            string day = Utilities.PersianDate.Today.ToString();
            return kind == "pdate" ? day.Replace("/", "") : day + " " + DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>The title of the account of that code; "" when there is none.</summary>
        public static string GetBalanceSheetAccountName(long codeHesab)
        {
            // The LINQ to SQL context is disposed after the query. In ExecuteQuery, {0} becomes a
            // command parameter holding codeHesab rather than text spliced into the SQL. The first
            // title found is returned; no row, or a NULL title, gives "".
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                return System.Linq.Enumerable.FirstOrDefault(db.ExecuteQuery<string>("SELECT [title] FROM [dbo].[hesab] WHERE [code] = {0}", codeHesab)) ?? "";
        }

        /// <summary>Whether a voucher row of the account stands on or before the day ("yyyy/MM/dd").</summary>
        public static bool HesabIsSabteSanad(string codeHesab, string date, string condition)
        {
            // codeHesab must parse as a decimal in the current culture; text that does not returns
            // false without a query.
            decimal code;
            if (!decimal.TryParse(codeHesab, out code))
                return false;
            // Reads every date of the account's rooz rows through roozheader and compares each
            // with date as text using CompareOrdinal. This orders correctly only when both sides
            // share one fixed-width form: a month written "9" compares after "10", because '9' is
            // greater than '1'. Any stops at the first date that qualifies.
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                return System.Linq.Enumerable.Any(db.ExecuteQuery<string>("SELECT h.[Date] FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE r.[code] = {0}", code),
                    d => string.CompareOrdinal(d, date) <= 0);
        }

        /// <summary>Runs the command on its connection (opened when closed).</summary>
        public static int ExecuteSimpleCommand(System.Data.Common.DbCommand command)
        {
            // The connection is opened only when it is not already open, and it is left open
            // afterwards, so closing it stays with the caller. The result is ExecuteNonQuery's
            // count of affected rows.
            if (command.Connection.State != System.Data.ConnectionState.Open)
                command.Connection.Open();
            return command.ExecuteNonQuery();
        }
    }
}

namespace Elsanex
{
    public partial class clsPublicFunction
    {
        // fishery periods: the screen's saved settings (none are kept per user or in general, as no access
        // rights are: nothing to load) and the dialog that lists the chosen node's sub-nodes for correction
        public static void LoadUsersSetting(System.Windows.Forms.Form form, string formName, int idUser, string setrr)
        {
        }

        public static void LoadSetting(System.Windows.Forms.Form form)
        {
        }

        /// <summary>Lists the items handed in (the chosen node's sub-nodes) for the user to pick the one to correct.</summary>
        public class frmEslahatSelected : System.Windows.Forms.Form
        {
            public System.Windows.Forms.Control Target { get; set; }
            public string Node_key { get; set; }
            public System.Windows.Forms.Form OwnerForm { get; set; }

            public frmEslahatSelected(object[] args)
            {
                // The list fills the whole dialog and, like the dialog, runs right to left.
                var list = new System.Windows.Forms.ListBox { Dock = System.Windows.Forms.DockStyle.Fill, RightToLeft = System.Windows.Forms.RightToLeft.Yes };
                // Only the first argument counts, and only when it is a TreeNodeCollection. Each
                // node's text is listed in order, so list index i corresponds to node i of that
                // collection. Any other first argument, or none, gives an empty list; a null args
                // throws on Length.
                if (args.Length > 0 && args[0] is System.Windows.Forms.TreeNodeCollection)
                    foreach (System.Windows.Forms.TreeNode node in (System.Windows.Forms.TreeNodeCollection)args[0])
                        list.Items.Add(node.Text);
                Controls.Add(list);
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                // CenterParent takes effect when the dialog is opened with ShowDialog over an
                // owner.
                StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            }
        }
    }
}
