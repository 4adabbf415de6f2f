/*
 * Builds a fresh DataTable of report columns that a report dialog can offer, with one row per
 * column. Each row pairs a ColumnCodes value with a source table name, a field name, a caption, a
 * ColumnFormat value and an alias, and every alias is the table name and the field name joined by
 * an underscore. The requested report type decides which sections are appended. Factor and receipt
 * share most sections, a run of cheque, journal and account-level sections is added for factor
 * alone, one journal-header row is added for receipt alone, and the price-list rows close every
 * table. Captions come from GetColumnCaption on a separate Common instance, except three rows
 * whose text is fixed or built from a setting.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DataBaseControlers;

namespace Elsanex
{
    public partial class clsPublicFunction
    {
        //------------------------------------------------------------------------ Common
        public partial class Common : Utilities.clsUTCommon
        {
            //-------------------------------------------------------------------- GetReportsColumn
            /// <summary>
            /// Get Report Columns.
            /// </summary>
            public System.Data.DataTable GetReportsColumn(Utilities.GetColumnReportType mode)
            {
                // Builds a new table of selectable report columns, one row per column, holding ID,
                // Caption, tblName, FieldName, FieldFormat and AsName. The mode decides which
                // sections go in. Most sections are added for factor or receipt, some only for
                // factor, one only for receipt, and the pricekala2 section for every mode. A
                // factor call returns 174 rows, a receipt call 136, and any other mode only the 7
                // price rows.
                System.Data.DataTable dt_Columns = new DataTable();
                // ID is typed Int32, so each ColumnCodes value assigned to it must convert to
                // Int32. Otherwise the assignment throws before the row is added.
                dt_Columns.Columns.Add("ID", typeof(System.Int32));
                // Caption holds the text a report dialog can show for the column. Most rows fill
                // it from GetColumnCaption, while pricekol and the first two rang rows use literal
                // text, and every block in this method assigns it before its Rows.Add.
                dt_Columns.Columns.Add("Caption", typeof(System.String));
                // tblName is written in every block ahead of the caption lookup and the alias
                // line, which both read it back with ToString. A String cell returns the string it
                // was given, so the lookup and the alias always see the literal written a line or
                // two earlier.
                dt_Columns.Columns.Add("tblName", typeof(System.String));
                // FieldName keeps the spelling and case it is given. Most rows pass a literal,
                // while the hesab_kf rows after onvan pass the result of GetPropertName on a
                // viewhesab member, so their spelling follows that member's name.
                dt_Columns.Columns.Add("FieldName", typeof(System.String));
                // FieldFormat receives ColumnFormat values, and the rows below use four of them:
                // numbrt, date, currency and currencyWithNoDecimals. The sharhh2 row and the
                // hesab_rann code row have no FieldFormat assignment, so those two rows carry
                // DBNull in this column.
                dt_Columns.Columns.Add("FieldFormat", typeof(System.String));
                // The table has no primary key or unique constraint, so Rows.Add does not compare
                // IDs or aliases. Nothing in this method rejects a repeated ID.
                dt_Columns.Columns.Add("AsName", typeof(System.String));

                // Every caption lookup in this method goes through this instance, created once per
                // call.
                clsPublicFunction.Common cmn = new clsPublicFunction.Common();

                // One row variable is reused for every entry. NewRow returns a detached row with
                // this table's schema, and the row joins the table only at Rows.Add. A cell not
                // assigned before Rows.Add stays DBNull.
                System.Data.DataRow dr = null;
                #region factor
                // Every section below repeats its own mode test instead of sharing one block. A
                // new section needs its own condition, and moving rows between sections changes
                // which modes see them. This factor section adds 52 rows for both factor and
                // receipt.
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    // Rows are appended in the order written, so the position of each block sets
                    // that column's position in the returned table.
                    dr = dt_Columns.NewRow();
                    // This is the first row appended, so for factor and receipt it lands at index
                    // 0 of the returned table. For any other mode this whole section is skipped,
                    // and index 0 goes to pricekala2_ConsumerPrice, the first row of the
                    // unconditional price section.
                    dr["ID"] = Utilities.ColumnCodes.factor_factor;
                    // With tblName "factor" and FieldName "factor" this row's alias is
                    // "factor_factor", and its caption is looked up with that same pair of
                    // strings. The numbrt format follows.
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "factor";
                    // Caption is looked up from the tblName and FieldName cells just written, so
                    // those two assignments must stay above this line. Moved higher, the lookup
                    // would read cells that do not yet hold the table and field names.
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    // numbrt is one of the four ColumnFormat values this method assigns, together
                    // with date, currency and currencyWithNoDecimals. It is stored in the String
                    // column FieldFormat declared above.
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    // The alias is tblName, an underscore, then FieldName. For example "factor"
                    // and "sh_san_f" give "factor_sh_san_f". "asName" reaches the "AsName" column
                    // because DataRow column lookup falls back to a case-insensitive match when no
                    // column has the exact name. A misspelt column name throws ArgumentException
                    // at this assignment.
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    // Rows.Add attaches the row at the end of the table. Until the next NewRow, dr
                    // still refers to that attached row, so a write through dr in between would
                    // change a row already in the table rather than start a new one.
                    dt_Columns.Rows.Add(dr);
                        //***
                        dr = dt_Columns.NewRow();
                        // Index 1 for factor and receipt, with alias "factor_sh_san_f" and numbrt
                        // format. The deeper indentation of this block, like that of later blocks
                        // that look nested, is layout only. The block sits in the same if-block as
                        // its neighbours and is added under the same mode test.
                        dr["ID"] = Utilities.ColumnCodes.factor_sh_san_f;
                        dr["tblName"] = "factor";
                        dr["FieldName"] = "sh_san_f";
                        // Suppose the FieldName line above were removed. The cell would still be
                        // DBNull here, ToString on it gives an empty string, and the lookup would
                        // receive ("factor", "") while the alias became "factor_". Neither step
                        // throws, so the row would still be added.
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 2. This is the one row of the factor section whose tblName is not
                    // "factor", although its code still comes from the factor_ family of
                    // ColumnCodes.
                    dr["ID"] = Utilities.ColumnCodes.factor_date;
                    // This row reads from factorheader, not factor. Its caption is looked up under
                    // factorheader and its alias is "factorheader_date", so changing tblName
                    // changes both.
                    dr["tblName"] = "factorheader";
                    dr["FieldName"] = "date";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    // No other row in the method has tblName factorheader, so the alias
                    // "factorheader_date" appears exactly once in a factor or receipt table. The
                    // row uses the date format.
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // The alias is "factor_tedad". The same field name under hadaf_frosh gives
                    // "hadaf_frosh_tedad".
                    dr["ID"] = Utilities.ColumnCodes.factor_tedad;
                    // Index 3. The caption lookup here receives the pair ("factor", "tedad"),
                    // while the hadaf_frosh row at index 92 asks for ("hadaf_frosh", "tedad"), so
                    // the two rows can show different captions for the same field name.
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "tedad";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // FieldName keeps its mixed case, so the alias is "factor_TedadInOut".
                    dr["ID"] = Utilities.ColumnCodes.factor_TedadInOut;
                    // Index 4, with numbrt format. The lookup and the alias both receive
                    // "TedadInOut" exactly as written, so changing the case of this literal
                    // changes the alias that a report has to match.
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "TedadInOut";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // The price rows of the factor table, price, pricekhales and pricekol, all use
                    // the currency format. Their aliases are "factor_price", "factor_pricekhales"
                    // and "factor_pricekol".
                    dr["ID"] = Utilities.ColumnCodes.factor_price;
                    // Index 5. It is the first of three adjacent currency rows, price, pricekhales
                    // and pricekol, which occupy indexes 5 to 7 for factor and receipt.
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "price";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        //******
                        dr = dt_Columns.NewRow();
                        // Index 6. Its caption is looked up under ("factor", "pricekhales") and
                        // its alias is "factor_pricekhales". The row after it does not use the
                        // lookup.
                        dr["ID"] = Utilities.ColumnCodes.factor_pricekhales;
                        dr["tblName"] = "factor";
                        dr["FieldName"] = "pricekhales";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        //******
                        dr = dt_Columns.NewRow();
                        // This row keeps the computed alias "factor_pricekol" even though its
                        // caption is a fixed literal.
                        dr["ID"] = Utilities.ColumnCodes.factor_pricekol;
                        // Index 7. tblName and FieldName are still written on this row because the
                        // alias line below reads them, even though the caption on this row does
                        // not.
                        dr["tblName"] = "factor";
                        dr["FieldName"] = "pricekol";
                        // The caption here is a fixed literal, not a GetColumnCaption lookup. It
                        // stays the same whatever the lookup would return for factor and pricekol.
                        dr["Caption"] = "قیمت کل";
                        dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 8. mem, mem2 and mem3 follow one another at indexes 8 to 10, all with
                    // the date format. mem4, at index 14, uses numbrt instead.
                    dr["ID"] = Utilities.ColumnCodes.factor_mem;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mem";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 9. The alias is "factor_mem2" and the caption is looked up under
                    // ("factor", "mem2"), with the date format.
                    dr["ID"] = Utilities.ColumnCodes.factor_mem2;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mem2";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 10, the last of the three consecutive mem rows. The sharhh rows come
                    // next at 11 and 12.
                    dr["ID"] = Utilities.ColumnCodes.factor_mem3;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mem3";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 11. The alias is "factor_sharhh", and the row uses the date format
                    // like the mem rows before it.
                    dr["ID"] = Utilities.ColumnCodes.factor_sharhh;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "sharhh";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 12. This block has no FieldFormat assignment, so the row is added with
                    // DBNull in that cell, and ToString on that cell gives an empty string.
                    dr["ID"] = Utilities.ColumnCodes.factor_sharhh2;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "sharhh2";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    // Rows.Add accepts the unset FieldFormat because the column was created with
                    // the default AllowDBNull of true. With AllowDBNull set to false on that
                    // column, this call would throw instead.
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 13. The alias is "factor_vo_kh", the caption key is ("factor",
                    // "vo_kh"), and the format is date.
                    dr["ID"] = Utilities.ColumnCodes.factor_vo_kh;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "vo_kh";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 14. Unlike mem, mem2 and mem3, this row uses numbrt, so the format
                    // comes from each block's own assignment and not from a pattern in the field
                    // name.
                    dr["ID"] = Utilities.ColumnCodes.factor_mem4;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mem4";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 15. The alias is "factor_bargg" and the format is date.
                    dr["ID"] = Utilities.ColumnCodes.factor_bargg;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "bargg";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 16. ttoll and sh_ttl, at indexes 16 and 17, both use the date format,
                    // and their aliases are "factor_ttoll" and "factor_sh_ttl".
                    dr["ID"] = Utilities.ColumnCodes.factor_ttoll;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "ttoll";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 17. The caption is looked up under ("factor", "sh_ttl").
                    dr["ID"] = Utilities.ColumnCodes.factor_sh_ttl;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "sh_ttl";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 18. The alias is "factor_baste" and the format is numbrt.
                    dr["ID"] = Utilities.ColumnCodes.factor_baste;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "baste";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 19. The alias is "factor_modat" and the format is date.
                    dr["ID"] = Utilities.ColumnCodes.factor_modat;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "modat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 20. takkh, takkhhf and reval form a run of currency rows at indexes 20
                    // to 22 for factor and receipt.
                    dr["ID"] = Utilities.ColumnCodes.factor_takkh;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "takkh";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 21. The alias is "factor_takkhhf" and the caption key is ("factor",
                    // "takkhhf").
                    dr["ID"] = Utilities.ColumnCodes.factor_takkhhf;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "takkhhf";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 22, the last row of that currency run. gotr follows with numbrt.
                    dr["ID"] = Utilities.ColumnCodes.factor_reval;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "reval";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 23. gotr, tull, arzz and mass occupy indexes 23 to 26, all with
                    // numbrt, and their aliases run from "factor_gotr" to "factor_mass".
                    dr["ID"] = Utilities.ColumnCodes.factor_gotr;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "gotr";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 24. The alias is "factor_tull".
                    dr["ID"] = Utilities.ColumnCodes.factor_tull;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "tull";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 25. The alias is "factor_arzz".
                    dr["ID"] = Utilities.ColumnCodes.factor_arzz;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "arzz";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 26. The alias is "factor_mass".
                    dr["ID"] = Utilities.ColumnCodes.factor_mass;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mass";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 27. barname and baskul, at 27 and 28, keep numbrt like the four rows
                    // before them.
                    dr["ID"] = Utilities.ColumnCodes.factor_barname;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "barname";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 28. The alias is "factor_baskul".
                    dr["ID"] = Utilities.ColumnCodes.factor_baskul;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "baskul";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 29. kamun is the one date-format row between the numbrt rows at
                    // indexes 23 to 28 and those at 30 and 31.
                    dr["ID"] = Utilities.ColumnCodes.factor_kamun;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "kamun";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 30. The alias is "factor_madan" and the format is numbrt.
                    dr["ID"] = Utilities.ColumnCodes.factor_madan;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "madan";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 31. The alias is "factor_gatee" and the format is numbrt.
                    dr["ID"] = Utilities.ColumnCodes.factor_gatee;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "gatee";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 32. fi_ker and anaam, at 32 and 33, use the currency format.
                    dr["ID"] = Utilities.ColumnCodes.factor_fi_ker;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "fi_ker";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 33. The alias is "factor_anaam".
                    dr["ID"] = Utilities.ColumnCodes.factor_anaam;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "anaam";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // The code's name uses "Amat", but the alias is built from the lowercase
                    // FieldName: "factor_amat".
                    dr["ID"] = Utilities.ColumnCodes.factor_Amat;
                    // Index 34. This row uses the date format, and its caption key is ("factor",
                    // "amat").
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "amat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 35. The alias is "factor_dars_bas" and the format is numbrt.
                    dr["ID"] = Utilities.ColumnCodes.factor_dars_bas;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "dars_bas";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 36. maliat and avarez sit together at 36 and 37, both with the
                    // currency format.
                    dr["ID"] = Utilities.ColumnCodes.factor_maliat;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "maliat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 37. The alias is "factor_avarez".
                    dr["ID"] = Utilities.ColumnCodes.factor_avarez;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "avarez";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                        // Index 38. The alias is "factor_factorrooz" and the format is numbrt.
                        dr["ID"] = Utilities.ColumnCodes.factor_factorrooz;
                        dr["tblName"] = "factor";
                        dr["FieldName"] = "factorrooz";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        //***
                        dr = dt_Columns.NewRow();
                        // The alias keeps the capital letter of FieldName: "factor_Radif".
                        dr["ID"] = Utilities.ColumnCodes.factor_Radif;
                        // Index 39. The lookup receives "Radif" with its capital R, exactly as
                        // written here, and the format is numbrt.
                        dr["tblName"] = "factor";
                        dr["FieldName"] = "Radif";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                            //***
                            dr = dt_Columns.NewRow();
                            // The alias is "factor_mem5". The code is referenced directly under
                            // ColumnCodes, not under a factor_ name.
                            dr["ID"] = Utilities.ColumnCodes.mem5;
                            // Index 40. It is the first of three rows at 40 to 42 whose codes sit
                            // directly under ColumnCodes without a factor_ prefix, all with the
                            // date format.
                            dr["tblName"] = "factor";
                            dr["FieldName"] = "mem5";
                            dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                            dr["FieldFormat"] = Utilities.ColumnFormat.date;
                            dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                            dt_Columns.Rows.Add(dr);
                            //***
                            dr = dt_Columns.NewRow();
                            // The alias is "factor_mem6", built like the row above.
                            dr["ID"] = Utilities.ColumnCodes.mem6;
                            // Index 41. The caption is looked up under ("factor", "mem6").
                            dr["tblName"] = "factor";
                            dr["FieldName"] = "mem6";
                            dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                            dr["FieldFormat"] = Utilities.ColumnFormat.date;
                            dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                            dt_Columns.Rows.Add(dr);
                            //***
                            dr = dt_Columns.NewRow();
                            // The alias is built from FieldName, not from the name of the code, so
                            // this row's alias is "factor_date2".
                            dr["ID"] = Utilities.ColumnCodes.mem7;
                            // Index 42, the last of the three rows with unprefixed codes. Its
                            // caption is looked up under ("factor", "date2").
                            dr["tblName"] = "factor";
                            dr["FieldName"] = "date2";
                            dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                            dr["FieldFormat"] = Utilities.ColumnFormat.date;
                            dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                            dt_Columns.Rows.Add(dr);
                        //********
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 43. mojkala, mankala, mojbaste and manbaste follow at 43 to 46, all
                    // with numbrt.
                    dr["ID"] = Utilities.ColumnCodes.factor_mojkala;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mojkala";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 44. The alias is "factor_mankala".
                    dr["ID"] = Utilities.ColumnCodes.factor_mankala;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mankala";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 45. The alias is "factor_mojbaste".
                    dr["ID"] = Utilities.ColumnCodes.factor_mojbaste;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mojbaste";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 46. The alias is "factor_manbaste".
                    dr["ID"] = Utilities.ColumnCodes.factor_manbaste;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "manbaste";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 47. input and output sit at 47 and 48, both with numbrt, and their
                    // aliases are "factor_input" and "factor_output".
                    dr["ID"] = Utilities.ColumnCodes.factor_input;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "input";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 48. The caption is looked up under ("factor", "output").
                    dr["ID"] = Utilities.ColumnCodes.factor_output;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "output";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 49. mprice and khprice, at 49 and 50, use the currency format.
                    dr["ID"] = Utilities.ColumnCodes.factor_mprice;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "mprice";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                    dr = dt_Columns.NewRow();
                    // Index 50. The alias is "factor_khprice".
                    dr["ID"] = Utilities.ColumnCodes.factor_khprice;
                    dr["tblName"] = "factor";
                    dr["FieldName"] = "khprice";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        //***
                        dr = dt_Columns.NewRow();
                        // The alias is "factor_SharhSanad". This is the last of the 52 rows in the
                        // factor section.
                        dr["ID"] = Utilities.ColumnCodes.factor_SharhSanad;
                        // Index 51. Because this is the last factor row, the anbar section starts
                        // at index 52 for both factor and receipt.
                        dr["tblName"] = "factor";
                        dr["FieldName"] = "SharhSanad";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }

                #endregion

                #region anbar
                // This section adds 20 rows for factor and receipt. Several of its field names,
                // price_for to price_for4 and ConsumerPrice, also appear under pricekala2. The
                // prefix keeps the aliases apart, for example "anbar_price_for" against
                // "pricekala2_price_for".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    // Anbar Name
                    dr = dt_Columns.NewRow();
                    // The alias is "anbar_name", distinct from "type_name", "synekar_name" and
                    // "kh_fortitle_name" by prefix alone.
                    dr["ID"] = Utilities.ColumnCodes.anbar_name;
                    // Index 52, the first anbar row for factor and receipt. The caption is looked
                    // up under ("anbar", "name") and the format is date.
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "name";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        // Vahed
                        dr = dt_Columns.NewRow();
                        // Index 53. The alias is "anbar_vahed" and the format is date.
                        dr["ID"] = Utilities.ColumnCodes.anbar_vahed;
                        dr["tblName"] = "anbar";
                        dr["FieldName"] = "vahed";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                    // decimal
                    dr = dt_Columns.NewRow();
                    // The field is called "decimal", and the alias is "anbar_decimal". The name is
                    // only a string here, so it does not clash with the C# keyword.
                    dr["ID"] = Utilities.ColumnCodes.anbar_decimal;
                    // Index 54, with numbrt format.
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "decimal";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // code_cala
                    dr = dt_Columns.NewRow();
                    // The alias is "anbar_code_cala".
                    dr["ID"] = Utilities.ColumnCodes.anbar_code_cala;
                    // Index 55, with numbrt like the decimal row before it.
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "code_cala";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // price_for
                    dr = dt_Columns.NewRow();
                    // Index 56. price_for to price_for4 occupy indexes 56 to 59 for factor and
                    // receipt. Their pricekala2 counterparts come last in the table, at 170 to 173
                    // for factor and at 132 to 135 for receipt.
                    dr["ID"] = Utilities.ColumnCodes.anbar_price_for;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "price_for";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    // This row uses the currency format, while the pricekala2 row with the same
                    // field name uses currencyWithNoDecimals. They are separate rows, each with
                    // its own format.
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // price_for2
                    dr = dt_Columns.NewRow();
                    // Index 57. The alias is "anbar_price_for2" and the format is currency.
                    dr["ID"] = Utilities.ColumnCodes.anbar_price_for2;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "price_for2";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // price_for3
                    dr = dt_Columns.NewRow();
                    // Index 58. The alias is "anbar_price_for3" and the format is currency.
                    dr["ID"] = Utilities.ColumnCodes.anbar_price_for3;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "price_for3";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // price_for4
                    dr = dt_Columns.NewRow();
                    // Index 59, the last of the four price_for rows in this section. The alias is
                    // "anbar_price_for4".
                    dr["ID"] = Utilities.ColumnCodes.anbar_price_for4;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "price_for4";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // price_kh
                    dr = dt_Columns.NewRow();
                    // The alias is "anbar_price_kh".
                    dr["ID"] = Utilities.ColumnCodes.anbar_price_kh;
                    // Index 60. The caption key is ("anbar", "price_kh") and the format is
                    // currency.
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "price_kh";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // in_baste
                    dr = dt_Columns.NewRow();
                    // Index 61. The alias is "anbar_in_baste" and the format is numbrt.
                    dr["ID"] = Utilities.ColumnCodes.anbar_in_baste;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "in_baste";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // fanni
                    dr = dt_Columns.NewRow();
                    // Index 62. fanni, barcode and khdm, at 62 to 64, use the date format.
                    dr["ID"] = Utilities.ColumnCodes.anbar_fanni;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "fanni";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // barcode
                    dr = dt_Columns.NewRow();
                    // Index 63. The alias is "anbar_barcode".
                    dr["ID"] = Utilities.ColumnCodes.anbar_barcode;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "barcode";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // khdm
                    dr = dt_Columns.NewRow();
                    // Index 64. The alias is "anbar_khdm".
                    dr["ID"] = Utilities.ColumnCodes.anbar_khdm;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "khdm";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // dars_mal
                    dr = dt_Columns.NewRow();
                    // Index 65. dars_mal, dars_ava, chegali and porsant occupy 65 to 68, all with
                    // numbrt.
                    dr["ID"] = Utilities.ColumnCodes.anbar_dars_mal;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "dars_mal";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // dars_ava
                    dr = dt_Columns.NewRow();
                    // Index 66. The alias is "anbar_dars_ava".
                    dr["ID"] = Utilities.ColumnCodes.anbar_dars_ava;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "dars_ava";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // chegali
                    dr = dt_Columns.NewRow();
                    // Index 67. The alias is "anbar_chegali".
                    dr["ID"] = Utilities.ColumnCodes.anbar_chegali;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "chegali";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // porsant
                    dr = dt_Columns.NewRow();
                    // Index 68. The alias is "anbar_porsant".
                    dr["ID"] = Utilities.ColumnCodes.anbar_porsant;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "porsant";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // mozd
                    dr = dt_Columns.NewRow();
                    // Index 69. mozd and sarbar, at 69 and 70, use the currency format.
                    dr["ID"] = Utilities.ColumnCodes.anbar_mozd;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "mozd";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // sarbar
                    dr = dt_Columns.NewRow();
                    // Index 70. The alias is "anbar_sarbar".
                    dr["ID"] = Utilities.ColumnCodes.anbar_sarbar;
                    dr["tblName"] = "anbar";
                    dr["FieldName"] = "sarbar";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        // ConsumerPrice
                        dr = dt_Columns.NewRow();
                        // The alias is "anbar_ConsumerPrice". The price section at the end adds
                        // "pricekala2_ConsumerPrice" as a separate column.
                        dr["ID"] = Utilities.ColumnCodes.anbar_ConsumerPrice;
                        // Index 71, the last anbar row. type_name follows at 72.
                        dr["tblName"] = "anbar";
                        dr["FieldName"] = "ConsumerPrice";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region type

                // This section adds 2 rows for factor and receipt, with aliases "type_name" and
                // "type_code".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    // name
                    dr = dt_Columns.NewRow();
                    // The alias is "type_name".
                    dr["ID"] = Utilities.ColumnCodes.type_name;
                    // Index 72 for factor and receipt. The caption is looked up under ("type",
                    // "name") and the format is date.
                    dr["tblName"] = "type";
                    dr["FieldName"] = "name";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        // tcode
                        dr = dt_Columns.NewRow();
                        // The code is type_code and FieldName is "code", giving "type_code".
                        dr["ID"] = Utilities.ColumnCodes.type_code;
                        // Index 73. The caption key is ("type", "code") and the format is numbrt.
                        dr["tblName"] = "type";
                        dr["FieldName"] = "code";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region tozih

                // This section adds a single row for factor and receipt, with alias "tozih_seri".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 74. This row, with date format, is the only one drawn from the tozih
                    // table.
                    dr["ID"] = Utilities.ColumnCodes.tozih_seri;
                    dr["tblName"] = "tozih";
                    dr["FieldName"] = "seri";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region rang
                // This section adds 3 rows for factor and receipt. Two of them build their
                // captions from a prefix and a setting instead of GetColumnCaption.
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // The field is "sshhr", so the alias is "rang_sshhr".
                    dr["ID"] = Utilities.ColumnCodes.rang_title;
                    // Index 75. The caption on this row does not use tblName or FieldName, but
                    // both are still needed for the alias "rang_sshhr".
                    dr["tblName"] = "rang";
                    dr["FieldName"] = "sshhr";
                    // The caption is a fixed prefix plus Utilities.clsCnf.___OnvanKala2, read when
                    // this line runs, so a changed setting shows on the next call. If the setting
                    // is null, string concatenation treats it as empty and the caption is only the
                    // prefix.
                    dr["Caption"] = "نام " + Utilities.clsCnf.___OnvanKala2;
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 76. If ___OnvanKala2 holds the text S, the row above gets the
                        // caption "نام S" and this row gets "کد S". The two lines read the setting
                        // separately.
                        dr["ID"] = Utilities.ColumnCodes.rang_code;
                        dr["tblName"] = "rang";
                        dr["FieldName"] = "code_rang";
                        // This row builds its caption the same way as the row above, with a
                        // different fixed prefix. It does not go through GetColumnCaption.
                        dr["Caption"] = "کد " + Utilities.clsCnf.___OnvanKala2;
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 77, the last rang row, with numbrt format. kh_fortitle_code
                        // follows at 78.
                        dr["ID"] = Utilities.ColumnCodes.rang_value;
                        dr["tblName"] = "rang";
                        dr["FieldName"] = "value";
                        // Unlike the two rang rows above, this caption is looked up. The alias is
                        // "rang_value".
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region فهرست حسابها - تفضیلی

                // This section adds 2 rows for factor and receipt, with aliases "kh_fortitle_code"
                // and "kh_fortitle_name".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    // kh_fortitle_code and kh_fortitle_name take indexes 78 and 79 for factor and
                    // receipt, with numbrt and date formats.
                    dr = dt_Columns.NewRow();
                    // The caption is looked up under "kh_fortitle" and "code". The alias is
                    // "kh_fortitle_code".
                    dr["ID"] = Utilities.ColumnCodes.kh_fortitle_code;
                    dr["tblName"] = "kh_fortitle";
                    dr["FieldName"] = "code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 79. The caption is looked up under ("kh_fortitle", "name").
                        dr["ID"] = Utilities.ColumnCodes.kh_fortitle_name;
                        dr["tblName"] = "kh_fortitle";
                        dr["FieldName"] = "name";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region فهرست حسابها - سرفصلها

                // This section adds 2 rows for factor and receipt, with aliases
                // "code_sertitle_code" and "code_sertitle_name".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 80. The caption is looked up under ("code_sertitle", "code") and the
                    // format is numbrt.
                    dr["ID"] = Utilities.ColumnCodes.code_sertitle_code;
                    dr["tblName"] = "code_sertitle";
                    dr["FieldName"] = "code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 81. The alias is "code_sertitle_name" and the format is date.
                        dr["ID"] = Utilities.ColumnCodes.code_sertitle_name;
                        dr["tblName"] = "code_sertitle";
                        dr["FieldName"] = "name";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍synekar

                // This section adds 2 rows for factor and receipt, with aliases "synekar_code" and
                // "synekar_name".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 82. The caption key is ("synekar", "code") and the format is numbrt.
                    dr["ID"] = Utilities.ColumnCodes.synekar_code;
                    dr["tblName"] = "synekar";
                    dr["FieldName"] = "code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 83. The caption key is ("synekar", "name") and the format is date.
                        dr["ID"] = Utilities.ColumnCodes.synekar_name;
                        dr["tblName"] = "synekar";
                        dr["FieldName"] = "name";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - انبار

                // This section adds 2 rows for factor and receipt, with aliases "anb_cc_anb" and
                // "anb_nn_anb".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // The caption is looked up under "anb" and "cc_anb".
                    dr["ID"] = Utilities.ColumnCodes.anb_cc_anb;
                    // Index 84 for factor and receipt, with numbrt format.
                    dr["tblName"] = "anb";
                    dr["FieldName"] = "cc_anb";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 85. The alias is "anb_nn_anb", the caption key is ("anb",
                        // "nn_anb"), and the format is date.
                        dr["ID"] = Utilities.ColumnCodes.anb_nn_anb;
                        dr["tblName"] = "anb";
                        dr["FieldName"] = "nn_anb";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - کالا

                // These rows use the same field names as the anb section, cc_anb and nn_anb. Only
                // the table name keeps the aliases apart: "otheranb_cc_anb" against "anb_cc_anb".
                // Captions are looked up under each table name separately.
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // The caption is looked up under "otheranb" and "cc_anb", independently of the
                    // anb row.
                    dr["ID"] = Utilities.ColumnCodes.otheranb_cc_anb;
                    // Index 86, with numbrt like the anb_cc_anb row at 84.
                    dr["tblName"] = "otheranb";
                    dr["FieldName"] = "cc_anb";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 87. The alias is "otheranb_nn_anb" and the format is date.
                        dr["ID"] = Utilities.ColumnCodes.otheranb_nn_anb;
                        dr["tblName"] = "otheranb";
                        dr["FieldName"] = "nn_anb";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍ فهرست حسابها - کالا آدرس

                // This section adds 2 rows for factor and receipt, with aliases
                // "calaaddrss_address" and "calaaddrss_sefaresh".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // The alias is "calaaddrss_address".
                    dr["ID"] = Utilities.ColumnCodes.calaaddrss_address;
                    // Index 88 for factor and receipt, with date format.
                    dr["tblName"] = "calaaddrss";
                    dr["FieldName"] = "address";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 89. The caption key is ("calaaddrss", "sefaresh") and the format
                        // is numbrt.
                        dr["ID"] = Utilities.ColumnCodes.calaaddrss_sefaresh;
                        dr["tblName"] = "calaaddrss";
                        dr["FieldName"] = "sefaresh";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region فهرست حسابها - کالا آدرس 2

                // This section uses the same field names as calaaddrss under cala2addrss. The
                // aliases "cala2addrss_address" and "cala2addrss_sefaresh" keep them separate.
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // The alias is "cala2addrss_address".
                    dr["ID"] = Utilities.ColumnCodes.cala2addrss_address;
                    // Index 90, with date format.
                    dr["tblName"] = "cala2addrss";
                    dr["FieldName"] = "address";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 91. The caption key is ("cala2addrss", "sefaresh") and the format
                        // is numbrt.
                        dr["ID"] = Utilities.ColumnCodes.cala2addrss_sefaresh;
                        dr["tblName"] = "cala2addrss";
                        dr["FieldName"] = "sefaresh";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - hadaf_frosh

                // This section adds a single row for factor and receipt.
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // The field is "tedad", so the alias is "hadaf_frosh_tedad", not a name built
                    // from the code. It stays distinct from "factor_tedad" through the table
                    // prefix.
                    dr["ID"] = Utilities.ColumnCodes.hadaf_frosh_amount;
                    // Index 92, the single hadaf_frosh row, with numbrt format. The Level A1 rows
                    // start at 93.
                    dr["tblName"] = "hadaf_frosh";
                    dr["FieldName"] = "tedad";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - Level A1

                // Level A1, A2 and A3 each add idlevelafloat, codeConcat and nameLevelAfloat for
                // factor and receipt, 9 rows in all. Only the table name differs, for example
                // "levelafloat1_codeConcat".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // The alias is "levelafloat1_idlevelafloat".
                    dr["ID"] = Utilities.ColumnCodes.levelafloat1_idlevelafloat;
                    // Index 93. The same code, levelafloat1_idlevelafloat, is assigned again to
                    // the roozlevelafloat1 row at index 140 of a factor table. In factor mode two
                    // rows therefore carry this ID, and they differ only in tblName, caption key
                    // and alias.
                    dr["tblName"] = "levelafloat1";
                    dr["FieldName"] = "idlevelafloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // The alias is "levelafloat1_codeConcat". Level A2 and A3 give
                        // "levelafloat2_codeConcat" and "levelafloat3_codeConcat".
                        dr["ID"] = Utilities.ColumnCodes.levelafloat1_codeConcat;
                        // Index 94. The caption is looked up under ("levelafloat1", "codeConcat")
                        // and the format is numbrt.
                        dr["tblName"] = "levelafloat1";
                        dr["FieldName"] = "codeConcat";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 95. Its code, levelafloat1_nameLevelAfloat, is also given to the
                        // roozlevelafloat1 row at index 141 of a factor table.
                        dr["ID"] = Utilities.ColumnCodes.levelafloat1_nameLevelAfloat;
                        dr["tblName"] = "levelafloat1";
                        dr["FieldName"] = "nameLevelAfloat";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - Level A2

                // This section has the same three fields as Level A1 under levelafloat2. Its
                // aliases start with "levelafloat2_".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 96. This code also goes to the roozlevelafloat2 row at index 142 of a
                    // factor table.
                    dr["ID"] = Utilities.ColumnCodes.levelafloat2_idlevelafloat;
                    dr["tblName"] = "levelafloat2";
                    dr["FieldName"] = "idlevelafloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 97. The alias is "levelafloat2_codeConcat". No roozlevelafloat row
                        // uses this code.
                        dr["ID"] = Utilities.ColumnCodes.levelafloat2_codeConcat;
                        dr["tblName"] = "levelafloat2";
                        dr["FieldName"] = "codeConcat";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 98. This code also goes to the roozlevelafloat2 row at index 143
                        // of a factor table.
                        dr["ID"] = Utilities.ColumnCodes.levelafloat2_nameLevelAfloat;
                        dr["tblName"] = "levelafloat2";
                        dr["FieldName"] = "nameLevelAfloat";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - Level A3

                // This section has the same three fields under levelafloat3. Its aliases start
                // with "levelafloat3_".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 99. This code also goes to the roozlevelafloat3 row at index 144 of a
                    // factor table.
                    dr["ID"] = Utilities.ColumnCodes.levelafloat3_idlevelafloat;
                    dr["tblName"] = "levelafloat3";
                    dr["FieldName"] = "idlevelafloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 100. The caption key is ("levelafloat3", "codeConcat") and the
                        // format is numbrt.
                        dr["ID"] = Utilities.ColumnCodes.levelafloat3_codeConcat;
                        dr["tblName"] = "levelafloat3";
                        dr["FieldName"] = "codeConcat";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 101, the last Level A row. This code also goes to the
                        // roozlevelafloat3 row at index 145 of a factor table.
                        dr["ID"] = Utilities.ColumnCodes.levelafloat3_nameLevelAfloat;
                        dr["tblName"] = "levelafloat3";
                        dr["FieldName"] = "nameLevelAfloat";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - hesab_kf

                // This section adds 15 rows for factor and receipt, the largest section after
                // factor and anbar. The first two rows use literal field names. The rest take
                // their names from viewhesab.
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 102, the first hesab_kf row for factor and receipt. The hesab_kf rows
                    // run from here to index 115.
                    dr["ID"] = Utilities.ColumnCodes.hesab_kf_code;
                    dr["tblName"] = "hesab_kf";
                    dr["FieldName"] = "code";
                    // FieldFormat is set before Caption here. Only tblName and FieldName have to
                    // come before the caption lookup, so this order gives the same row.
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    // The caption lookup uses "hesab_kf" and "code". The alias comes out as
                    // "hesab_kf_code".
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 103, with date format and a literal FieldName. The rows after it
                        // switch to GetPropertName.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_onvan;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = "onvan";
                        // The alias is "hesab_kf_onvan". The hesab_taraf, hesab_rann,
                        // hesab_bazaryab, hesab_codeOther, hesab1_cala and hesab2_cala sections
                        // repeat the code and onvan pair under their own prefixes.
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);

                        // mem
                        viewhesab vhesab = new DataBaseControlers.viewhesab();
                        // The rows below take FieldName from viewhesab members through
                        // GetPropertName instead of a string literal. FieldName, the caption
                        // lookup and the alias all follow those members, so renaming a member
                        // changes the alias it produces.
                        dr = dt_Columns.NewRow();
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_mem;
                        dr["tblName"] = "hesab_kf";
                        // Index 104. FieldName is set from GetPropertName applied to the lambda ()
                        // => vhesab.mem. The caption line and the alias line then read the same
                        // cell back, so both follow that one result.
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.mem);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        //CodeCity1
                        dr = dt_Columns.NewRow();
                        // Index 105. From here the rows alternate a CodeCity field and a phone
                        // field: CodeCity1 and tel at 105 and 106, CodeCity2 and phone2 at 107 and
                        // 108, CodeCity3 and phone3 at 109 and 110, and CodeCityfax and fax at 111
                        // and 112.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_CodeCity1;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.CodeCity1);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        // tel
                        dr = dt_Columns.NewRow();
                        // Index 106. The member passed is vhesab.tel, and the format is date.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_tel;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.tel);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        //CodeCity2
                        dr = dt_Columns.NewRow();
                        // Index 107. The member passed is vhesab.CodeCity2.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_CodeCity2;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.CodeCity2);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        // phone2
                        dr = dt_Columns.NewRow();
                        // Index 108. The member passed is vhesab.phone2.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_phone2;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.phone2);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        //CodeCity3
                        dr = dt_Columns.NewRow();
                        // Index 109. The member passed is vhesab.CodeCity3.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_CodeCity3;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.CodeCity3);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        // phone3
                        dr = dt_Columns.NewRow();
                        // Index 110. The member passed is vhesab.phone3.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_phone3;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.phone3);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        //CodeCityfax
                        dr = dt_Columns.NewRow();
                        // Index 111. The member passed is vhesab.CodeCityfax.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_CodeCityfax;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.CodeCityfax);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        // fax
                        dr = dt_Columns.NewRow();
                        // Index 112. The member passed is vhesab.fax, the last of the CodeCity and
                        // phone pairs.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_fax;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.fax);
                        dr["Caption"] =cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        // Mobile1
                        dr = dt_Columns.NewRow();
                        // Index 113. Mobile1, Mobile2 and Mobile3 fill 113 to 115, all with date
                        // format and GetPropertName field names.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_Mobile1;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.Mobile1);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        // Mobile2
                        dr = dt_Columns.NewRow();
                        // Index 114. The member passed is vhesab.Mobile2.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_Mobile2;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.Mobile2);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                        // Mobile3
                        dr = dt_Columns.NewRow();
                        // Index 115, the last hesab_kf row. hesab_taraf_code follows at 116.
                        dr["ID"] = Utilities.ColumnCodes.hesab_kf_Mobile3;
                        dr["tblName"] = "hesab_kf";
                        dr["FieldName"] = Utilities.clsStaticFunction.GetPropertName(() => vhesab.Mobile3);
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - hesab_taraf

                // This section adds 2 rows for factor and receipt, with aliases "hesab_taraf_code"
                // and "hesab_taraf_onvan".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 116 for factor and receipt. As with hesab_kf code, FieldFormat is
                    // written before Caption, which gives the same row.
                    dr["ID"] = Utilities.ColumnCodes.hesab_taraf_code;
                    dr["tblName"] = "hesab_taraf";
                    dr["FieldName"] = "code";
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    dr = dt_Columns.NewRow();
                    // Index 117. The caption key is ("hesab_taraf", "onvan") and the format is
                    // date.
                    dr["ID"] = Utilities.ColumnCodes.hesab_taraf_onvan;
                    dr["tblName"] = "hesab_taraf";
                    dr["FieldName"] = "onvan";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region فهرست حسابها - ‍hesab_rann

                // This section adds 2 rows for factor and receipt, with aliases "hesab_rann_code"
                // and "hesab_rann_onvan".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 118. This block has no FieldFormat assignment, so the cell stays
                    // DBNull, while hesab_taraf_code and hesab_bazaryab_code on either side get
                    // numbrt.
                    dr["ID"] = Utilities.ColumnCodes.hesab_rann_code;
                    dr["tblName"] = "hesab_rann";
                    dr["FieldName"] = "code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 119. The alias is "hesab_rann_onvan" and the format is date.
                        dr["ID"] = Utilities.ColumnCodes.hesab_rann_onvan;
                        dr["tblName"] = "hesab_rann";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - hesab_bazaryab

                // This section adds 2 rows for factor and receipt, with aliases
                // "hesab_bazaryab_code" and "hesab_bazaryab_onvan".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 120, with numbrt format.
                    dr["ID"] = Utilities.ColumnCodes.hesab_bazaryab_code;
                    dr["tblName"] = "hesab_bazaryab";
                    dr["FieldName"] = "code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 121. The caption key is ("hesab_bazaryab", "onvan").
                        dr["ID"] = Utilities.ColumnCodes.hesab_bazaryab_onvan;
                        dr["tblName"] = "hesab_bazaryab";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - ‍hesab_codeOther

                // This section adds 2 rows for factor and receipt, with aliases
                // "hesab_codeOther_code" and "hesab_codeOther_onvan".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 122, with numbrt format.
                    dr["ID"] = Utilities.ColumnCodes.hesab_codeOther_code;
                    dr["tblName"] = "hesab_codeOther";
                    dr["FieldName"] = "code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 123. It is the last row that has the same index in factor and
                        // receipt tables, because the factor-only rows that follow shift every
                        // later shared row.
                        dr["ID"] = Utilities.ColumnCodes.hesab_codeOther_onvan;
                        dr["tblName"] = "hesab_codeOther";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - ‍hesab_chek_kf

                // From here on, the hesab_chek, hesab_rooz, roozlevelafloat, chek and rooz
                // sections are added only for factor. Together they contribute 39 rows, and a
                // receipt table contains none of them.
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    dr = dt_Columns.NewRow();
                    // Index 124 in a factor table only. The caption key is ("hesab_chek_kf",
                    // "code").
                    dr["ID"] = Utilities.ColumnCodes.hesab_chek_kf_code;
                    dr["tblName"] = "hesab_chek_kf";
                    dr["FieldName"] = "code";
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 125. The alias is "hesab_chek_kf_onvan" and the format is date.
                        dr["ID"] = Utilities.ColumnCodes.hesab_chek_kf_onvan;
                        dr["tblName"] = "hesab_chek_kf";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - hesab_chek_bank

                // This section adds 2 rows for factor only, with aliases "hesab_chek_bank_code"
                // and "hesab_chek_bank_onvan".
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    dr = dt_Columns.NewRow();
                    // Index 126 in a factor table, with numbrt format.
                    dr["ID"] = Utilities.ColumnCodes.hesab_chek_bank_code;
                    dr["tblName"] = "hesab_chek_bank";
                    dr["FieldName"] = "code";
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 127. The caption key is ("hesab_chek_bank", "onvan").
                        dr["ID"] = Utilities.ColumnCodes.hesab_chek_bank_onvan;
                        dr["tblName"] = "hesab_chek_bank";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - ‍hesab_chek_taraf_hes

                // This section adds 2 rows for factor only, with aliases
                // "hesab_chek_taraf_hes_code" and "hesab_chek_taraf_hes_onvan".
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    dr = dt_Columns.NewRow();
                    // Index 128 in a factor table. In a receipt table, index 128 holds
                    // roozheader_san_no instead.
                    dr["ID"] = Utilities.ColumnCodes.hesab_chek_taraf_hes_code;
                    dr["tblName"] = "hesab_chek_taraf_hes";
                    dr["FieldName"] = "code";
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 129, the last of the six factor-only rows that sit before the
                        // hesab1_cala section.
                        dr["ID"] = Utilities.ColumnCodes.hesab_chek_taraf_hes_onvan;
                        dr["tblName"] = "hesab_chek_taraf_hes";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - hesab1_cala

                // This section adds 2 rows for factor and receipt, with aliases "hesab1_cala_code"
                // and "hesab1_cala_onvan".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 130 in a factor table but 124 in a receipt table, because the six
                    // factor-only rows at 124 to 129 come first. Code that reads a row by position
                    // has to take the mode into account.
                    dr["ID"] = Utilities.ColumnCodes.hesab1_cala_code;
                    dr["tblName"] = "hesab1_cala";
                    dr["FieldName"] = "code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 131 for factor and 125 for receipt. The alias is
                        // "hesab1_cala_onvan".
                        dr["ID"] = Utilities.ColumnCodes.hesab1_cala_onvan;
                        dr["tblName"] = "hesab1_cala";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - hesab2_cala

                // This section adds 2 rows for factor and receipt, with aliases "hesab2_cala_code"
                // and "hesab2_cala_onvan".
                if (mode == Utilities.GetColumnReportType.factor ||
                    mode == Utilities.GetColumnReportType.receipt)
                {
                    dr = dt_Columns.NewRow();
                    // Index 132 for factor and 126 for receipt, with numbrt format.
                    dr["ID"] = Utilities.ColumnCodes.hesab2_cala_code;
                    dr["tblName"] = "hesab2_cala";
                    dr["FieldName"] = "code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 133 for factor and 127 for receipt. In a receipt table,
                        // roozheader_san_no comes next at 128.
                        dr["ID"] = Utilities.ColumnCodes.hesab2_cala_onvan;
                        dr["tblName"] = "hesab2_cala";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region ‍فهرست حسابها - hesab_rooz_kol

                // This section adds 2 rows for factor only, with aliases "hesab_rooz_kol_code" and
                // "hesab_rooz_kol_onvan".
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    dr = dt_Columns.NewRow();
                    // Index 134 in a factor table. hesab_rooz_kol, hesab_rooz_moin and
                    // hesab_rooz_code together fill 134 to 139.
                    dr["ID"] = Utilities.ColumnCodes.hesab_rooz_kol_code;
                    dr["tblName"] = "hesab_rooz_kol";
                    dr["FieldName"] = "code";
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;

                    // The caption lookup still follows the tblName and FieldName assignments above
                    // it, which is the one order this block depends on.
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 135. The caption key is ("hesab_rooz_kol", "onvan").
                        dr["ID"] = Utilities.ColumnCodes.hesab_rooz_kol_onvan;
                        dr["tblName"] = "hesab_rooz_kol";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region فهرست حسابها - hesab_rooz_moin

                // This section adds 2 rows for factor only, with aliases "hesab_rooz_moin_code"
                // and "hesab_rooz_moin_onvan".
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    dr = dt_Columns.NewRow();
                    // Index 136, with numbrt format written before the caption.
                    dr["ID"] = Utilities.ColumnCodes.hesab_rooz_moin_code;
                    dr["tblName"] = "hesab_rooz_moin";
                    dr["FieldName"] = "code";
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;

                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 137. The alias is "hesab_rooz_moin_onvan".
                        dr["ID"] = Utilities.ColumnCodes.hesab_rooz_moin_onvan;
                        dr["tblName"] = "hesab_rooz_moin";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region فهرست حسابها - hesab_rooz_code

                // This section adds 2 rows for factor only, with aliases "hesab_rooz_code_code"
                // and "hesab_rooz_code_onvan".
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    dr = dt_Columns.NewRow();
                    // Index 138. The alias is "hesab_rooz_code_code", where the table name and the
                    // field name both contain "code".
                    dr["ID"] = Utilities.ColumnCodes.hesab_rooz_code_code;
                    dr["tblName"] = "hesab_rooz_code";
                    dr["FieldName"] = "code";
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;

                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        dr = dt_Columns.NewRow();
                        // Index 139, the last account row before the roozlevelafloat sections.
                        dr["ID"] = Utilities.ColumnCodes.hesab_rooz_code_onvan;
                        dr["tblName"] = "hesab_rooz_code";
                        dr["FieldName"] = "onvan";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region کمیته
                // This section reuses the field names of Level A1, and the table name keeps its
                // aliases apart: "roozlevelafloat1_idlevelafloat" against
                // "levelafloat1_idlevelafloat". Unlike the Level A sections, it has no codeConcat
                // row.
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    // Index 140 in a factor table. The ID written next is the same value the Level
                    // A1 row at index 93 carries.
                    dr = dt_Columns.NewRow();
                    // The table name here is "roozlevelafloat1", so the caption is looked up under
                    // that name, not under "levelafloat1".
                    dr["ID"] = Utilities.ColumnCodes.levelafloat1_idlevelafloat;
                    dr["tblName"] = "roozlevelafloat1";
                    dr["FieldName"] = "idlevelafloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // nameLevelAfloat
                    dr = dt_Columns.NewRow();
                    // The alias is "roozlevelafloat1_nameLevelAfloat".
                    dr["ID"] = Utilities.ColumnCodes.levelafloat1_nameLevelAfloat;
                    // Index 141. Its ID is the same value as that of the Level A1 row at index 95.
                    dr["tblName"] = "roozlevelafloat1";
                    dr["FieldName"] = "nameLevelAfloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region کارگاه
                // The same pattern applies for roozlevelafloat2, with aliases
                // "roozlevelafloat2_idlevelafloat" and "roozlevelafloat2_nameLevelAfloat". It is
                // added for factor only.
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    // Index 142. Its ID repeats that of the Level A2 row at index 96.
                    dr = dt_Columns.NewRow();
                    // The caption is looked up under "roozlevelafloat2".
                    dr["ID"] = Utilities.ColumnCodes.levelafloat2_idlevelafloat;
                    dr["tblName"] = "roozlevelafloat2";
                    dr["FieldName"] = "idlevelafloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // nameLevelAfloat
                    dr = dt_Columns.NewRow();
                    // Index 143. Its ID repeats that of the Level A2 row at index 98, and the
                    // alias is "roozlevelafloat2_nameLevelAfloat".
                    dr["ID"] = Utilities.ColumnCodes.levelafloat2_nameLevelAfloat;
                    dr["tblName"] = "roozlevelafloat2";
                    dr["FieldName"] = "nameLevelAfloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                }
                #endregion
                #region زیر مجموعه
                // The same pattern applies for roozlevelafloat3, with two rows for factor only.
                // The three roozlevelafloat sections add 6 rows in all.
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    // Index 144. Its ID repeats that of the Level A3 row at index 99.
                    dr = dt_Columns.NewRow();
                    // The caption is looked up under "roozlevelafloat3".
                    dr["ID"] = Utilities.ColumnCodes.levelafloat3_idlevelafloat;
                    dr["tblName"] = "roozlevelafloat3";
                    dr["FieldName"] = "idlevelafloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // nameLevelAfloat
                    dr = dt_Columns.NewRow();
                    // Index 145, the last roozlevelafloat row. Its ID repeats that of the row at
                    // index 101.
                    dr["ID"] = Utilities.ColumnCodes.levelafloat3_nameLevelAfloat;
                    dr["tblName"] = "roozlevelafloat3";
                    dr["FieldName"] = "nameLevelAfloat";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region chek

                // This section adds 14 rows, all from the chek table and only for factor.
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    // radif_ch
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_radif_ch".
                    dr["ID"] = Utilities.ColumnCodes.chek_radif_ch;
                    // Index 146 in a factor table, the first of the chek rows that fill 146 to
                    // 159.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "radif_ch";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // shobe
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_shobe".
                    dr["ID"] = Utilities.ColumnCodes.chek_shobe;
                    // Index 147, with date format.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "shobe";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // date_ch
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_date_ch".
                    dr["ID"] = Utilities.ColumnCodes.chek_date_ch;
                    // Index 148. date_ch, date_so and date_pa_vo, at 148 to 150, all use the date
                    // format.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "date_ch";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // date_so
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_date_so".
                    dr["ID"] = Utilities.ColumnCodes.chek_date_so;
                    // Index 149. The caption key is ("chek", "date_so").
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "date_so";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // date_pa_vo
                    dr = dt_Columns.NewRow();
                    // Index 150. The alias is "chek_date_pa_vo".
                    dr["ID"] = Utilities.ColumnCodes.chek_date_pa_vo;
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "date_pa_vo";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // mablag
                    dr = dt_Columns.NewRow();
                    // Index 151. The caption key is ("chek", "mablag").
                    dr["ID"] = Utilities.ColumnCodes.chek_mablag;
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "mablag";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    // This is the only currency-formatted row in the chek section apart from
                    // man_gest. The other chek rows use numbrt or date.
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // vos_pas
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_vos_pas".
                    dr["ID"] = Utilities.ColumnCodes.chek_vos_pas;
                    // Index 152, with numbrt format.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "vos_pas";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // San_no
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_San_no".
                    dr["ID"] = Utilities.ColumnCodes.chek_San_no;
                    // Index 153, with numbrt format, while the rooz row with the same FieldName at
                    // 160 uses date.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "San_no";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // san_pa_vo
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_san_pa_vo".
                    dr["ID"] = Utilities.ColumnCodes.chek_san_pa_vo;
                    // Index 154, with numbrt format.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "san_pa_vo";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // active
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_active".
                    dr["ID"] = Utilities.ColumnCodes.chek_active;
                    // Index 155, with date format.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "active";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                        // date_pa_vo
                        dr = dt_Columns.NewRow();
                        // Index 156. The code is date_pa_vo, without a chek_ prefix, and FieldName
                        // is "d_p", so the alias is "chek_d_p" and the caption key is ("chek",
                        // "d_p"). The chek_date_pa_vo row at 150 is a separate column.
                        dr["ID"] = Utilities.ColumnCodes.date_pa_vo;
                        dr["tblName"] = "chek";
                        dr["FieldName"] ="d_p";
                        dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                        dr["FieldFormat"] = Utilities.ColumnFormat.date;
                        dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                        dt_Columns.Rows.Add(dr);
                    // radif_ag
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_radif_ag".
                    dr["ID"] = Utilities.ColumnCodes.chek_radif_ag;
                    // Index 157, with numbrt format.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "radif_ag";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // factor
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_factor". A factor field also exists under factor and
                    // rooz, giving "factor_factor" and "rooz_factor", and the three are separate
                    // columns.
                    dr["ID"] = Utilities.ColumnCodes.chek_factor;
                    // Index 158, with numbrt format.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "factor";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // man_gest
                    dr = dt_Columns.NewRow();
                    // The alias is "chek_man_gest". This is the last chek row for factor.
                    dr["ID"] = Utilities.ColumnCodes.chek_man_gest;
                    // Index 159, with currency format. The rooz section starts at 160.
                    dr["tblName"] = "chek";
                    dr["FieldName"] = "man_gest";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.currency;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //***
                }

                #endregion

                #region rooz

                // This section adds 7 rows from the rooz table, only for factor.
                if (mode == Utilities.GetColumnReportType.factor)
                {
                    // San_no
                    dr = dt_Columns.NewRow();
                    // The alias is "rooz_San_no". The same FieldName under chek gives
                    // "chek_San_no".
                    dr["ID"] = Utilities.ColumnCodes.rooz_San_no;
                    // Index 160 in a factor table. Every one of the seven rooz rows, 160 to 166,
                    // uses the date format.
                    dr["tblName"] = "rooz";
                    dr["FieldName"] = "San_no";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);

                    // date
                    dr = dt_Columns.NewRow();
                    // The alias is "rooz_date", distinct from "factorheader_date" and
                    // "chek_date_ch".
                    dr["ID"] = Utilities.ColumnCodes.rooz_date;
                    // Index 161. The caption key is ("rooz", "date").
                    dr["tblName"] = "rooz";
                    dr["FieldName"] = "date";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    //bedeh
                    dr = dt_Columns.NewRow();
                    // The alias is "rooz_bedeh".
                    dr["ID"] = Utilities.ColumnCodes.rooz_bedeh;
                    // Index 162. The alias is "rooz_bedeh".
                    dr["tblName"] = "rooz";
                    dr["FieldName"] = "bedeh";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // bestan
                    dr = dt_Columns.NewRow();
                    // The alias is "rooz_bestan".
                    dr["ID"] = Utilities.ColumnCodes.rooz_bestan;
                    // Index 163. The alias is "rooz_bestan".
                    dr["tblName"] = "rooz";
                    dr["FieldName"] = "bestan";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // vazz
                    dr = dt_Columns.NewRow();
                    // The alias is "rooz_vazz".
                    dr["ID"] = Utilities.ColumnCodes.rooz_vazz;
                    // Index 164. The alias is "rooz_vazz".
                    dr["tblName"] = "rooz";
                    dr["FieldName"] = "vazz";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // factor
                    dr = dt_Columns.NewRow();
                    // The alias is "rooz_factor", distinct from "chek_factor" and "factor_factor"
                    // by its table prefix.
                    dr["ID"] = Utilities.ColumnCodes.rooz_factor;
                    // Index 165. The caption key is ("rooz", "factor").
                    dr["tblName"] = "rooz";
                    dr["FieldName"] = "factor";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                    // san_code
                    dr = dt_Columns.NewRow();
                    // The alias is "rooz_san_code". This is the last rooz row.
                    dr["ID"] = Utilities.ColumnCodes.rooz_san_code;
                    // Index 166. The price section follows at 167.
                    dr["tblName"] = "rooz";
                    dr["FieldName"] = "san_code";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.date;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                }
                #endregion

                #region roozheader

                // This is the only section added for receipt alone. It contributes one row, and a
                // factor table does not contain it.
                if (mode == Utilities.GetColumnReportType.receipt)
                {
                    // San_no
                    dr = dt_Columns.NewRow();
                    // This is the one row added only for receipt.
                    dr["ID"] = Utilities.ColumnCodes.roozheader_San_no;
                    // Index 128 in a receipt table. It sits between hesab2_cala_onvan at 127 and
                    // the price rows at 129 to 135.
                    dr["tblName"] = "roozheader";
                    // FieldName is lowercase "san_no" here, and the alias keeps that case:
                    // "roozheader_san_no", while the rooz and chek rows give "rooz_San_no" and
                    // "chek_San_no".
                    dr["FieldName"] = "san_no";
                    dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                    dr["FieldFormat"] = Utilities.ColumnFormat.numbrt;
                    dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                    dt_Columns.Rows.Add(dr);
                }
                #endregion
                #region pricekala2

                // ConsumerPrice
                dr = dt_Columns.NewRow();
                // The aliases in this section are "pricekala2_ConsumerPrice",
                // "pricekala2_ConsumerPrice2", "pricekala2_ConsumerPrice3" and
                // "pricekala2_price_for" to "pricekala2_price_for4".
                dr["ID"] = Utilities.ColumnCodes.pricekala2_ConsumerPrice;
                // This section has no mode test, so its seven rows are added in every mode. This
                // first row lands at index 167 for factor, 129 for receipt and 0 for any other
                // mode.
                dr["tblName"] = "pricekala2";
                dr["FieldName"] = "ConsumerPrice";
                dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                // This row and the six below use currencyWithNoDecimals. Only this section uses
                // that format.
                dr["FieldFormat"] = Utilities.ColumnFormat.currencyWithNoDecimals;
                dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                dt_Columns.Rows.Add(dr);
                // ConsumerPrice2
                dr = dt_Columns.NewRow();
                // Index 168 for factor, 130 for receipt and 1 for other modes.
                dr["ID"] = Utilities.ColumnCodes.pricekala2_ConsumerPrice2;
                dr["tblName"] = "pricekala2";
                dr["FieldName"] = "ConsumerPrice2";
                dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                dr["FieldFormat"] = Utilities.ColumnFormat.currencyWithNoDecimals;
                dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                dt_Columns.Rows.Add(dr);
                // ConsumerPrice3
                dr = dt_Columns.NewRow();
                // Index 169 for factor, 131 for receipt and 2 for other modes.
                dr["ID"] = Utilities.ColumnCodes.pricekala2_ConsumerPrice3;
                dr["tblName"] = "pricekala2";
                dr["FieldName"] = "ConsumerPrice3";
                dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                dr["FieldFormat"] = Utilities.ColumnFormat.currencyWithNoDecimals;
                dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                dt_Columns.Rows.Add(dr);
                // price_for
                dr = dt_Columns.NewRow();
                // "pricekala2_price_for" is a separate column from "anbar_price_for", and its
                // format differs: currencyWithNoDecimals here, currency there.
                dr["ID"] = Utilities.ColumnCodes.pricekala2_price_for;
                // Index 170 for factor, 132 for receipt and 3 for other modes.
                dr["tblName"] = "pricekala2";
                dr["FieldName"] = "price_for";
                dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                dr["FieldFormat"] = Utilities.ColumnFormat.currencyWithNoDecimals;
                dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                dt_Columns.Rows.Add(dr);
                // price_for2
                dr = dt_Columns.NewRow();
                // Index 171 for factor, 133 for receipt and 4 for other modes.
                dr["ID"] = Utilities.ColumnCodes.pricekala2_price_for2;
                dr["tblName"] = "pricekala2";
                dr["FieldName"] = "price_for2";
                dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                dr["FieldFormat"] = Utilities.ColumnFormat.currencyWithNoDecimals;
                dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                dt_Columns.Rows.Add(dr);
                // price_for3
                dr = dt_Columns.NewRow();
                // Index 172 for factor, 134 for receipt and 5 for other modes.
                dr["ID"] = Utilities.ColumnCodes.pricekala2_price_for3;
                dr["tblName"] = "pricekala2";
                dr["FieldName"] = "price_for3";
                dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                dr["FieldFormat"] = Utilities.ColumnFormat.currencyWithNoDecimals;
                dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                dt_Columns.Rows.Add(dr);
                // price_for4
                dr = dt_Columns.NewRow();
                // Index 173 for factor, 135 for receipt and 6 for other modes. It is the final row
                // of every table.
                dr["ID"] = Utilities.ColumnCodes.pricekala2_price_for4;
                dr["tblName"] = "pricekala2";
                dr["FieldName"] = "price_for4";
                dr["Caption"] = cmn.GetColumnCaption(dr["tblName"].ToString(), dr["FieldName"].ToString());
                dr["FieldFormat"] = Utilities.ColumnFormat.currencyWithNoDecimals;
                dr["asName"] = dr["tblName"].ToString() + "_" + dr["FieldName"].ToString();
                // This is the last Rows.Add in every mode, so the row it adds has index equal to
                // the row count minus one: 173, 135 or 6.
                dt_Columns.Rows.Add(dr);
                #endregion
                // Each call returns a new table that the caller owns. Building it costs one
                // GetColumnCaption call per row, except the three rows with fixed captions. That
                // is 172 lookups for factor, 134 for receipt and 7 for any other mode.
                return dt_Columns;
            }
            //------------------------------------------------------------------------ 
        }
        //------------------------------------------------------------------------ 
    }
}
