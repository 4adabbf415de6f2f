/*
 * Builds in-memory data sets whose tables and columns are declared in their constructors, with row
 * classes that read each column by name. Getters that cast with (T) throw on a DBNull value, while
 * getters that use as return null or a fixed default. DstTableAdapter moves rows between a
 * database table and one of these tables through DBRoozHeader.Query. Fill and
 * SelectWhere_TemPlateID clear the target, copy in the matching non-null columns and accept the
 * changes. Update then inserts only the rows added since, and accepts again. That order keeps
 * loaded rows out of the next insert.
 */
using System;
using System.Data;

namespace DataBaseControlers
{
    /// <summary>The typed data set DstFactor: its tables, with the columns that the screens read and write.</summary>
    public partial class DstFactor : DataSet
    {
        /// <summary>
        /// The property is HeaderData but the table is named HFactor, so a lookup through Tables by
        /// name needs "HFactor".
        /// </summary>
        public HFactorDataTable HeaderData { get; private set; }
        public BFactorDataTable BFactor { get; private set; }
        public roozDataTable rooz { get; private set; }
        /// <summary>
        /// View and DTableCall start with no columns and hold only the columns that other code adds
        /// to them.
        /// </summary>
        public DataTable View { get; private set; }
        public DataTable DTableCall { get; private set; }

        public DstFactor()
        {
            // Tables are added in this order, so Tables[0] is HFactor and Tables[4] is DTableCall;
            // moving a line shifts every index-based lookup.
            Tables.Add(HeaderData = new HFactorDataTable());
            Tables.Add(BFactor = new BFactorDataTable());
            Tables.Add(rooz = new roozDataTable());
            Tables.Add(View = new DataTable("View"));
            Tables.Add(DTableCall = new DataTable("DTableCall"));
        }

        public partial class HFactorDataTable : TypedTableBase<HFactorRow>
        {
            /// <summary>
            /// The table and its two columns exist as soon as it is constructed, and neither column
            /// has a default value, so a new row holds DBNull in both.
            /// </summary>
            public HFactorDataTable() : base()
            {
                TableName = "HFactor";
                Columns.Add("kol_price", typeof(long));
                Columns.Add("tedad_ch", typeof(decimal));
            }

            /// <summary>
            /// Casts the stored row; an index outside 0 to Rows.Count - 1 throws.
            /// </summary>
            public HFactorRow this[int index] { get { return (HFactorRow)Rows[index]; } }
            /// <summary>
            /// NewRow returns a detached row in the table's shape; the row joins the table, in the
            /// Added state, only through AddHFactorRow.
            /// </summary>
            public HFactorRow NewHFactorRow() { return (HFactorRow)NewRow(); }
            public void AddHFactorRow(HFactorRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(HFactorRow); }
            /// <summary>
            /// The table's NewRow goes through this builder, so every row it makes is an
            /// HFactorRow; the casts in the indexer and in NewHFactorRow depend on that.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new HFactorRow(builder); }
        }

        public partial class HFactorRow : DataRow
        {
            internal HFactorRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The (long) cast throws InvalidCastException while the column is DBNull, for example
            /// on a new row before kol_price is set.
            /// </summary>
            public long kol_price { get { return (long)this["kol_price"]; } set { this["kol_price"] = value; } }
            public decimal tedad_ch { get { return (decimal)this["tedad_ch"]; } set { this["tedad_ch"] = value; } }
        }

        public partial class BFactorDataTable : TypedTableBase<BFactorRow>
        {
            public BFactorDataTable() : base()
            {
                TableName = "BFactor";
                Columns.Add("CodeConcat", typeof(string));
                Columns.Add("IDLevelAfloat", typeof(string));
                Columns.Add("nameCode", typeof(long));
            }

            public BFactorRow this[int index] { get { return (BFactorRow)Rows[index]; } }
            public BFactorRow NewBFactorRow() { return (BFactorRow)NewRow(); }
            public void AddBFactorRow(BFactorRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(BFactorRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BFactorRow(builder); }
        }

        public partial class BFactorRow : DataRow
        {
            internal BFactorRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// String columns are read through as, so DBNull comes back as null instead of
            /// throwing.
            /// </summary>
            public string CodeConcat { get { return this["CodeConcat"] as string; } set { this["CodeConcat"] = value; } }
            public string IDLevelAfloat { get { return this["IDLevelAfloat"] as string; } set { this["IDLevelAfloat"] = value; } }
            /// <summary>
            /// The only non-string column in this row; its cast throws on DBNull.
            /// </summary>
            public long nameCode { get { return (long)this["nameCode"]; } set { this["nameCode"] = value; } }
        }

        public partial class roozDataTable : TypedTableBase<roozRow>
        {
            public roozDataTable() : base()
            {
                // Thirty-four columns, all strings except code, which is a long; the names repeat
                // in groups of three with the suffixes 1, 2 and 3.
                TableName = "rooz";
                Columns.Add("CALevel1", typeof(string));
                Columns.Add("CALevel2", typeof(string));
                Columns.Add("CALevel3", typeof(string));
                Columns.Add("CConcatLevel1", typeof(string));
                Columns.Add("CConcatLevel2", typeof(string));
                Columns.Add("CConcatLevel3", typeof(string));
                Columns.Add("code", typeof(long));
                Columns.Add("ID_Level1", typeof(string));
                Columns.Add("ID_Level2", typeof(string));
                Columns.Add("ID_Level3", typeof(string));
                Columns.Add("IDTypeLevel1", typeof(string));
                Columns.Add("IDTypeLevel2", typeof(string));
                Columns.Add("IDTypeLevel3", typeof(string));
                Columns.Add("L1Level1", typeof(string));
                Columns.Add("L1Level2", typeof(string));
                Columns.Add("L1Level3", typeof(string));
                Columns.Add("L2Level1", typeof(string));
                Columns.Add("L2Level2", typeof(string));
                Columns.Add("L2Level3", typeof(string));
                Columns.Add("L3Level1", typeof(string));
                Columns.Add("L3Level2", typeof(string));
                Columns.Add("L3Level3", typeof(string));
                Columns.Add("nameLevel1", typeof(string));
                Columns.Add("nameLevel2", typeof(string));
                Columns.Add("nameLevel3", typeof(string));
                Columns.Add("OnvanLevel1", typeof(string));
                Columns.Add("OnvanLevel2", typeof(string));
                Columns.Add("OnvanLevel3", typeof(string));
                Columns.Add("onvanTypeAfloat1", typeof(string));
                Columns.Add("onvanTypeAfloat2", typeof(string));
                Columns.Add("onvanTypeAfloat3", typeof(string));
                Columns.Add("TALevel1", typeof(string));
                Columns.Add("TALevel2", typeof(string));
                Columns.Add("TALevel3", typeof(string));
            }

            public roozRow this[int index] { get { return (roozRow)Rows[index]; } }
            public roozRow NewroozRow() { return (roozRow)NewRow(); }
            public void AddroozRow(roozRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(roozRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new roozRow(builder); }
        }

        public partial class roozRow : DataRow
        {
            internal roozRow(DataRowBuilder builder) : base(builder) { }
            public string CALevel1 { get { return this["CALevel1"] as string; } set { this["CALevel1"] = value; } }
            public string CALevel2 { get { return this["CALevel2"] as string; } set { this["CALevel2"] = value; } }
            public string CALevel3 { get { return this["CALevel3"] as string; } set { this["CALevel3"] = value; } }
            public string CConcatLevel1 { get { return this["CConcatLevel1"] as string; } set { this["CConcatLevel1"] = value; } }
            public string CConcatLevel2 { get { return this["CConcatLevel2"] as string; } set { this["CConcatLevel2"] = value; } }
            public string CConcatLevel3 { get { return this["CConcatLevel3"] as string; } set { this["CConcatLevel3"] = value; } }
            /// <summary>
            /// As with nameCode, reading code throws while the column is DBNull; every other getter
            /// in this row returns null instead.
            /// </summary>
            public long code { get { return (long)this["code"]; } set { this["code"] = value; } }
            public string ID_Level1 { get { return this["ID_Level1"] as string; } set { this["ID_Level1"] = value; } }
            public string ID_Level2 { get { return this["ID_Level2"] as string; } set { this["ID_Level2"] = value; } }
            public string ID_Level3 { get { return this["ID_Level3"] as string; } set { this["ID_Level3"] = value; } }
            public string IDTypeLevel1 { get { return this["IDTypeLevel1"] as string; } set { this["IDTypeLevel1"] = value; } }
            public string IDTypeLevel2 { get { return this["IDTypeLevel2"] as string; } set { this["IDTypeLevel2"] = value; } }
            public string IDTypeLevel3 { get { return this["IDTypeLevel3"] as string; } set { this["IDTypeLevel3"] = value; } }
            public string L1Level1 { get { return this["L1Level1"] as string; } set { this["L1Level1"] = value; } }
            public string L1Level2 { get { return this["L1Level2"] as string; } set { this["L1Level2"] = value; } }
            public string L1Level3 { get { return this["L1Level3"] as string; } set { this["L1Level3"] = value; } }
            public string L2Level1 { get { return this["L2Level1"] as string; } set { this["L2Level1"] = value; } }
            public string L2Level2 { get { return this["L2Level2"] as string; } set { this["L2Level2"] = value; } }
            public string L2Level3 { get { return this["L2Level3"] as string; } set { this["L2Level3"] = value; } }
            public string L3Level1 { get { return this["L3Level1"] as string; } set { this["L3Level1"] = value; } }
            public string L3Level2 { get { return this["L3Level2"] as string; } set { this["L3Level2"] = value; } }
            public string L3Level3 { get { return this["L3Level3"] as string; } set { this["L3Level3"] = value; } }
            public string nameLevel1 { get { return this["nameLevel1"] as string; } set { this["nameLevel1"] = value; } }
            public string nameLevel2 { get { return this["nameLevel2"] as string; } set { this["nameLevel2"] = value; } }
            public string nameLevel3 { get { return this["nameLevel3"] as string; } set { this["nameLevel3"] = value; } }
            public string OnvanLevel1 { get { return this["OnvanLevel1"] as string; } set { this["OnvanLevel1"] = value; } }
            public string OnvanLevel2 { get { return this["OnvanLevel2"] as string; } set { this["OnvanLevel2"] = value; } }
            public string OnvanLevel3 { get { return this["OnvanLevel3"] as string; } set { this["OnvanLevel3"] = value; } }
            public string onvanTypeAfloat1 { get { return this["onvanTypeAfloat1"] as string; } set { this["onvanTypeAfloat1"] = value; } }
            public string onvanTypeAfloat2 { get { return this["onvanTypeAfloat2"] as string; } set { this["onvanTypeAfloat2"] = value; } }
            public string onvanTypeAfloat3 { get { return this["onvanTypeAfloat3"] as string; } set { this["onvanTypeAfloat3"] = value; } }
            public string TALevel1 { get { return this["TALevel1"] as string; } set { this["TALevel1"] = value; } }
            public string TALevel2 { get { return this["TALevel2"] as string; } set { this["TALevel2"] = value; } }
            public string TALevel3 { get { return this["TALevel3"] as string; } set { this["TALevel3"] = value; } }
        }
    }

    /// <summary>The typed data set DstAmin: its tables, with the columns that the screens read and write.</summary>
    public partial class DstAmin : DataSet
    {
        /// <summary>
        /// Each property is set once in the constructor and points at the same table object that
        /// Tables holds.
        /// </summary>
        public bayganivalueDataTable bayganivalue { get; private set; }
        public bayganitypeDataTable bayganitype { get; private set; }
        public tblChkTemplateDataTable tblChkTemplate { get; private set; }
        public tblChkTxtBoxDataTable tblChkTxtBox { get; private set; }
        public tblChkTxtBoxTypeDataTable tblChkTxtBoxType { get; private set; }
        public telDataTable tel { get; private set; }
        public tblRipeFactorsDataTable tblRipeFactors { get; private set; }

        /// <summary>
        /// Adds seven tables and then query, so query sits at Tables[7] even though its property is
        /// declared further down.
        /// </summary>
        public DstAmin()
        {
            Tables.Add(bayganivalue = new bayganivalueDataTable());
            Tables.Add(bayganitype = new bayganitypeDataTable());
            Tables.Add(tblChkTemplate = new tblChkTemplateDataTable());
            Tables.Add(tblChkTxtBox = new tblChkTxtBoxDataTable());
            Tables.Add(tblChkTxtBoxType = new tblChkTxtBoxTypeDataTable());
            Tables.Add(tel = new telDataTable());
            Tables.Add(tblRipeFactors = new tblRipeFactorsDataTable());
            Tables.Add(query = new queryDataTable());
        }

        // archive values: the archive's queries, and the adapters that read and write the tables in the database
        public queryDataTable query { get; private set; }
        /// <summary>
        /// Reads tblchktemplate and matches templates on its TblChkTemplateId column, which
        /// SelectWhere_TemPlateID renames to TemplateID in its result.
        /// </summary>
        public DstTableAdapter tblChkTemplateTableAdapter { get; } = new DstTableAdapter("tblchktemplate", "TblChkTemplateId");
        /// <summary>
        /// Uses the default template column, TemplateID, so its template query needs no renaming.
        /// </summary>
        public DstTableAdapter tblChkTxtBoxTableAdapter { get; } = new DstTableAdapter("tblChkTxtBox");
        // the archive types: the archive templates (a record's type is its template)
        public DstTableAdapter bayganitypeTableAdapter { get; } = new DstTableAdapter("tblchktemplate", "TblChkTemplateId");
        /// <summary>
        /// DeleteQuery filters on bayganiid, localid and fk_concourseregcode, the same three
        /// columns that the bayganivalue data table declares.
        /// </summary>
        public DstTableAdapter bayganivalueTableAdapter { get; } = new DstTableAdapter("bayganivalue");
        public DstTableAdapter telTableAdapter { get; } = new DstTableAdapter("tel");

        public partial class queryDataTable : TypedTableBase<queryRow>
        {
            /// <summary>
            /// Unlike the other tables, query has no indexer or typed add methods; its rows come
            /// from NewRow and are cast to queryRow.
            /// </summary>
            public queryDataTable() : base()
            {
                TableName = "query";
                Columns.Add("queryid", typeof(int));
                Columns.Add("queryname", typeof(string));
            }

            protected override Type GetRowType() { return typeof(queryRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new queryRow(builder); }
        }

        public partial class queryRow : DataRow
        {
            internal queryRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// An empty queryid reads as 0 instead of throwing, because as int? gives null for
            /// DBNull.
            /// </summary>
            public int queryid { get { return this["queryid"] as int? ?? 0; } set { this["queryid"] = value; } }
            public string queryname { get { return this["queryname"] as string; } set { this["queryname"] = value; } }
        }

        public partial class bayganivalueDataTable : TypedTableBase<bayganivalueRow>
        {
            public bayganivalueDataTable() : base()
            {
                TableName = "bayganivalue";
                // Only bayganiid is an int; the other four columns are strings.
                Columns.Add("bayganiid", typeof(int));
                Columns.Add("fk_concourseregcode", typeof(string));
                Columns.Add("fk_TxtBoxTypeValue", typeof(string));
                Columns.Add("localid", typeof(string));
                Columns.Add("tblval", typeof(string));
            }

            public bayganivalueRow this[int index] { get { return (bayganivalueRow)Rows[index]; } }
            /// <summary>
            /// The number of rows in any state, which includes rows marked deleted until their
            /// changes are accepted.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            public bayganivalueRow NewbayganivalueRow() { return (bayganivalueRow)NewRow(); }
            public void AddbayganivalueRow(bayganivalueRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(bayganivalueRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new bayganivalueRow(builder); }
        }

        public partial class bayganivalueRow : DataRow
        {
            internal bayganivalueRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Throws while bayganiid is DBNull; the string getters below return null instead.
            /// </summary>
            public int bayganiid { get { return (int)this["bayganiid"]; } set { this["bayganiid"] = value; } }
            public string fk_concourseregcode { get { return this["fk_concourseregcode"] as string; } set { this["fk_concourseregcode"] = value; } }
            public string fk_TxtBoxTypeValue { get { return this["fk_TxtBoxTypeValue"] as string; } set { this["fk_TxtBoxTypeValue"] = value; } }
            public string localid { get { return this["localid"] as string; } set { this["localid"] = value; } }
            public string tblval { get { return this["tblval"] as string; } set { this["tblval"] = value; } }
        }

        public partial class bayganitypeDataTable : TypedTableBase<bayganitypeRow>
        {
            public bayganitypeDataTable() : base()
            {
                // bayganitype declares no columns, so if Load fills it, each database row becomes
                // a row with no values.
                TableName = "bayganitype";
            }

            public bayganitypeRow this[int index] { get { return (bayganitypeRow)Rows[index]; } }
            public bayganitypeRow NewbayganitypeRow() { return (bayganitypeRow)NewRow(); }
            public void AddbayganitypeRow(bayganitypeRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(bayganitypeRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new bayganitypeRow(builder); }
        }

        public partial class bayganitypeRow : DataRow
        {
            internal bayganitypeRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class tblChkTemplateDataTable : TypedTableBase<tblChkTemplateRow>
        {
            public tblChkTemplateDataTable() : base()
            {
                TableName = "tblChkTemplate";
                // Title is declared here, but tblChkTemplateRow has no property for it, so it is
                // read as row["Title"].
                Columns.Add("High", typeof(int));
                Columns.Add("Picture", typeof(byte[]));
                Columns.Add("TemplateID", typeof(int));
                Columns.Add("Width", typeof(int));
                Columns.Add("Title", typeof(string));
            }

            public tblChkTemplateRow this[int index] { get { return (tblChkTemplateRow)Rows[index]; } }
            public tblChkTemplateRow NewtblChkTemplateRow() { return (tblChkTemplateRow)NewRow(); }
            public void AddtblChkTemplateRow(tblChkTemplateRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(tblChkTemplateRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new tblChkTemplateRow(builder); }
        }

        public partial class tblChkTemplateRow : DataRow
        {
            internal tblChkTemplateRow(DataRowBuilder builder) : base(builder) { }
            public int High { get { return (int)this["High"]; } set { this["High"] = value; } }
            /// <summary>
            /// An empty Picture reads as a zero-length array, never as null.
            /// </summary>
            public byte[] Picture { get { return this["Picture"] as byte[] ?? new byte[0]; } set { this["Picture"] = value; } }
            /// <summary>
            /// TemplateID is the column name that SelectWhere_TemPlateID guarantees in its result,
            /// through an alias when the database column is named differently.
            /// </summary>
            public int TemplateID { get { return (int)this["TemplateID"]; } set { this["TemplateID"] = value; } }
            public int Width { get { return (int)this["Width"]; } set { this["Width"] = value; } }
        }

        public partial class tblChkTxtBoxDataTable : TypedTableBase<tblChkTxtBoxRow>
        {
            public tblChkTxtBoxDataTable() : base()
            {
                TableName = "tblChkTxtBox";
                Columns.Add("Font", typeof(string));
                Columns.Add("Height", typeof(int));
                Columns.Add("IDTextBox", typeof(string));
                Columns.Add("TemplateID", typeof(int));
                Columns.Add("TxtBoxTypeID", typeof(long));
                Columns.Add("Width", typeof(int));
                Columns.Add("X", typeof(int));
                Columns.Add("Y", typeof(int));
                Columns.Add("EditebleBayganiValue", typeof(bool));
                Columns.Add("PrintValue", typeof(bool));
                Columns.Add("AutoValueFromprofile", typeof(bool));
                // PrintPictureTemplateID and Text have no properties in the row class, so they are
                // reached by column name.
                Columns.Add("PrintPictureTemplateID", typeof(int));
                Columns.Add("Text", typeof(string));
            }

            public tblChkTxtBoxRow this[int index] { get { return (tblChkTxtBoxRow)Rows[index]; } }
            public tblChkTxtBoxRow NewtblChkTxtBoxRow() { return (tblChkTxtBoxRow)NewRow(); }
            public void AddtblChkTxtBoxRow(tblChkTxtBoxRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(tblChkTxtBoxRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new tblChkTxtBoxRow(builder); }
        }

        public partial class tblChkTxtBoxRow : DataRow
        {
            internal tblChkTxtBoxRow(DataRowBuilder builder) : base(builder) { }
            public string Font { get { return this["Font"] as string; } set { this["Font"] = value; } }
            /// <summary>
            /// Height, TemplateID, TxtBoxTypeID, Width, X and Y cast directly and throw on DBNull.
            /// </summary>
            public int Height { get { return (int)this["Height"]; } set { this["Height"] = value; } }
            public string IDTextBox { get { return this["IDTextBox"] as string; } set { this["IDTextBox"] = value; } }
            public int TemplateID { get { return (int)this["TemplateID"]; } set { this["TemplateID"] = value; } }
            public long TxtBoxTypeID { get { return (long)this["TxtBoxTypeID"]; } set { this["TxtBoxTypeID"] = value; } }
            public int Width { get { return (int)this["Width"]; } set { this["Width"] = value; } }
            public int X { get { return (int)this["X"]; } set { this["X"] = value; } }
            public int Y { get { return (int)this["Y"]; } set { this["Y"] = value; } }
            /// <summary>
            /// The three flags read DBNull as false, so an unset flag and a false one look the
            /// same.
            /// </summary>
            public bool EditebleBayganiValue { get { return this["EditebleBayganiValue"] as bool? ?? false; } set { this["EditebleBayganiValue"] = value; } }
            public bool PrintValue { get { return this["PrintValue"] as bool? ?? false; } set { this["PrintValue"] = value; } }
            public bool AutoValueFromprofile { get { return this["AutoValueFromprofile"] as bool? ?? false; } set { this["AutoValueFromprofile"] = value; } }
        }

        public partial class tblChkTxtBoxTypeDataTable : TypedTableBase<tblChkTxtBoxTypeRow>
        {
            public tblChkTxtBoxTypeDataTable() : base()
            {
                TableName = "tblChkTxtBoxType";
                Columns.Add("HasFloat", typeof(bool));
                Columns.Add("Key", typeof(bool));
                Columns.Add("TxtBoxTypeID", typeof(long));
                Columns.Add("TxtBoxTypeValue", typeof(string));
                Columns.Add("NumberColumns", typeof(int));
            }

            public tblChkTxtBoxTypeRow this[int index] { get { return (tblChkTxtBoxTypeRow)Rows[index]; } }
            public tblChkTxtBoxTypeRow NewtblChkTxtBoxTypeRow() { return (tblChkTxtBoxTypeRow)NewRow(); }
            public void AddtblChkTxtBoxTypeRow(tblChkTxtBoxTypeRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(tblChkTxtBoxTypeRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new tblChkTxtBoxTypeRow(builder); }
        }

        public partial class tblChkTxtBoxTypeRow : DataRow
        {
            internal tblChkTxtBoxTypeRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// HasFloat, Key and TxtBoxTypeID cast directly and throw on DBNull, while
            /// NumberColumns falls back to 0.
            /// </summary>
            public bool HasFloat { get { return (bool)this["HasFloat"]; } set { this["HasFloat"] = value; } }
            public bool Key { get { return (bool)this["Key"]; } set { this["Key"] = value; } }
            public long TxtBoxTypeID { get { return (long)this["TxtBoxTypeID"]; } set { this["TxtBoxTypeID"] = value; } }
            public string TxtBoxTypeValue { get { return this["TxtBoxTypeValue"] as string; } set { this["TxtBoxTypeValue"] = value; } }
            public int NumberColumns { get { return this["NumberColumns"] as int? ?? 0; } set { this["NumberColumns"] = value; } }
        }

        public partial class telDataTable : TypedTableBase<telRow>
        {
            public telDataTable() : base()
            {
                TableName = "tel";
                Columns.Add("telnumber_l", typeof(string));
                Columns.Add("usernumber", typeof(int));
                Columns.Add("Registdate", typeof(string));
            }

            public telRow this[int index] { get { return (telRow)Rows[index]; } }
            public telRow NewtelRow() { return (telRow)NewRow(); }
            public void AddtelRow(telRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(telRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new telRow(builder); }
        }

        public partial class telRow : DataRow
        {
            internal telRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// An empty phone number reads as an empty string and an empty usernumber as 0; only
            /// Registdate can come back null.
            /// </summary>
            public string telnumber_l { get { return this["telnumber_l"] as string ?? ""; } set { this["telnumber_l"] = value; } }
            public int usernumber { get { return this["usernumber"] as int? ?? 0; } set { this["usernumber"] = value; } }
            public string Registdate { get { return this["Registdate"] as string; } set { this["Registdate"] = value; } }
        }

        public partial class tblRipeFactorsDataTable : TypedTableBase<tblRipeFactorsRow>
        {
            public tblRipeFactorsDataTable() : base()
            {
                // tblRipeFactors declares no columns, and its row class has no properties.
                TableName = "tblRipeFactors";
            }

            public tblRipeFactorsRow this[int index] { get { return (tblRipeFactorsRow)Rows[index]; } }
            public tblRipeFactorsRow NewtblRipeFactorsRow() { return (tblRipeFactorsRow)NewRow(); }
            public void AddtblRipeFactorsRow(tblRipeFactorsRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(tblRipeFactorsRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new tblRipeFactorsRow(builder); }
        }

        public partial class tblRipeFactorsRow : DataRow
        {
            internal tblRipeFactorsRow(DataRowBuilder builder) : base(builder) { }
        }
    }

    /// <summary>The typed data set DstFennotro: the report templates.</summary>
    public partial class DstFennotro : DataSet
    {
        public DstFennotro()
        {
            // The table is added before its columns, so it is Tables[0], the table that
            // GetDataTable(0) returns.
            Tables.Add(TblTemplate = new DataTable("TblTemplate"));
            // the cheque print templates (dbo.TblTemplate)
            var key = TblTemplate.Columns.Add("Template_ID", typeof(int));
            // Rows added in memory get keys -1, -2, -3 and so on, counting down from the seed by
            // the step.
            key.AutoIncrement = true;
            key.AutoIncrementSeed = -1;
            key.AutoIncrementStep = -1;
            TblTemplate.Columns.Add("BankName", typeof(string));
            TblTemplate.Columns.Add("Multi", typeof(bool));
            TblTemplate.Columns.Add("Width", typeof(int));
            TblTemplate.Columns.Add("Height", typeof(int));
            TblTemplate.Columns.Add("Count", typeof(int));
            TblTemplate.Columns.Add("ImageFile", typeof(byte[]));
            // As the primary key, Template_ID rejects a duplicate with a ConstraintException and
            // lets Rows.Find look a row up by key.
            TblTemplate.PrimaryKey = new[] { key };
        }

        public DataTable TblTemplate { get; private set; }

        /// <summary>The data set's table at this index.</summary>
        public DataTable GetDataTable(int index) { return Tables[index]; }

        // preview reports
        /// <summary>A data set that reads into a table of another data set (SelectFromServer without a table name).</summary>
        public DstFennotro(DataTable target) : this()
        {
            Target = target;
        }

        public DataTable Target { get; private set; }
    }

    /// <summary>Reads a table of the database into a data set's table of the same columns, and writes its new rows
    /// back.</summary>
    public class DstTableAdapter
    {
        /// <summary>
        /// The database table name, placed in square brackets in the dbo schema of every statement.
        /// </summary>
        private readonly string table;
        /// <summary>
        /// The database column that identifies a row's template; it is compared with the exact text
        /// "TemplateID" to decide whether an alias is needed.
        /// </summary>
        private readonly string templateColumn;

        /// <summary>The table, and the column that holds a row's template (read as TemplateID).</summary>
        public DstTableAdapter(string table, string templateColumn = "TemplateID")
        {
            this.table = table;
            this.templateColumn = templateColumn;
        }

        /// <summary>The table's rows, in place of those the data set's table holds.</summary>
        public void Fill(DataTable target)
        {
            // Reads every row and column of the table; Load clears the target first.
            Load(target, "SELECT * FROM [dbo].[" + table + "]");
        }

        /// <summary>The template's rows, in place of those the data set's table holds.</summary>
        public void SelectWhere_TemPlateID(DataTable target, int templateId)
        {
            // Example: for "tblchktemplate" with column "TblChkTemplateId" and templateId 5, the
            // query is SELECT *, [TblChkTemplateId] AS [TemplateID] FROM [dbo].[tblchktemplate]
            // WHERE [TblChkTemplateId] = @p0, with 5 as @p0. With the default column, no alias is
            // added. The alias is what lets Load copy the key into a target column named
            // TemplateID.
            string key = "[" + templateColumn + "]";
            Load(target, "SELECT *" + (templateColumn == "TemplateID" ? "" : ", " + key + " AS [TemplateID]") + " FROM [dbo].[" + table + "] WHERE " + key + " = @p0", templateId);
        }

        /// <summary>Deletes an archive record's value rows of a centre.</summary>
        public void DeleteQuery(int bayganiId, string localId, string concourseRegCode)
        {
            // The three values go in the order @p0, @p1, @p2. Every matching row is deleted, and
            // none if nothing matches; no data set table is touched.
            DBRoozHeader.Query("DELETE FROM [dbo].[" + table + "] WHERE [bayganiid] = @p0 AND [localid] = @p1 AND [fk_concourseregcode] = @p2", bayganiId, localId, concourseRegCode);
        }

        /// <summary>Writes the rows added to the data set's table into the database.</summary>
        public void Update(DataTable source)
        {
            // Only Added rows are inserted; modified and deleted rows send nothing to the
            // database. The state check comes before any value is read, so deleted rows, whose
            // current values cannot be read, are passed over.
            foreach (DataRow row in source.Rows)
            {
                if (row.RowState != DataRowState.Added)
                    continue;
                var columns = new System.Collections.Generic.List<string>();
                var values = new System.Collections.Generic.List<object>();
                foreach (DataColumn column in source.Columns)
                {
                    // Every column of the table goes into the insert, DBNull values included.
                    // Example: a new tel row gives INSERT INTO [dbo].[tel] ([telnumber_l],
                    // [usernumber], [Registdate]) VALUES (@p0, @p1, @p2).
                    columns.Add("[" + column.ColumnName + "]");
                    values.Add(row[column]);
                }
                var names = new string[values.Count];
                // Parameter names follow the column order, so @p0 carries the first column's
                // value.
                for (int i = 0; i < names.Length; i++)
                    names[i] = "@p" + i;
                DBRoozHeader.Query("INSERT INTO [dbo].[" + table + "] (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", names) + ")", values.ToArray());
            }
            // Marks the inserted rows Unchanged so that a second Update does not insert them
            // again; it also drops deleted rows and keeps modified values as current. If a Query
            // call throws, this line is not reached and every row keeps its state, including rows
            // already inserted.
            source.AcceptChanges();
        }

        private static void Load(DataTable target, string sql, params object[] values)
        {
            // Clearing first makes the result replace the table's rows, pending changes included,
            // instead of adding to them.
            target.Clear();
            DataTable rows = DBRoozHeader.Query(sql, values);
            foreach (DataRow row in rows.Rows)
            {
                DataRow copy = target.NewRow();
                // Only columns that the target also has are copied, and NULLs are skipped, which
                // leaves the new row's value as DBNull or the column default. Example: a tel row
                // with a NULL usernumber is copied without it, and usernumber then reads as 0.
                foreach (DataColumn column in rows.Columns)
                    if (target.Columns.Contains(column.ColumnName) && row[column] != DBNull.Value)
                        copy[column.ColumnName] = row[column];
                // Adding can throw, for example on a duplicate primary key in the target, and that
                // leaves the table partly filled.
                target.Rows.Add(copy);
            }
            // Loaded rows become Unchanged, so Update, which inserts only Added rows, does not
            // write them back.
            target.AcceptChanges();
        }
    }
}
