/*
 * Resolves a code typed into a textbox into a looked-up record, then writes the record's code back
 * into the box, its display name into the box's Tag, and, when given, that name into a label. The
 * upper-cased table and column names pick one lookup branch. Each branch runs only when IsEjbari
 * is set or the text parses as an int. It then calls a select helper or opens a picker form, and
 * either accepts the first result or clears the text. All branches end in a shared epilogue that
 * copies Tag into lbl and clears lblFanni when Tag is null, and the return value tells the caller
 * whether the box ended up non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Utilities;
using System.Security.Cryptography;
using DataBaseControlers;
using PosInterface;
using CallerIDCommon;
using UserControls;

using System.Net.Sockets;
namespace Elsanex
{
    public partial class clsPublicFunction
    {
        public partial class Common : clsUTCommon
        {
            /// <summary>
            /// Returns true when the box holds non-empty text afterwards. IsEjbari forces the
            /// lookup even when the text is not an integer, such as an empty box. ShowForm is
            /// passed on only by the KH_FOR factorType call, the two selectKalaList calls and the
            /// selectAllKala2 call; the other helpers get a fixed true. lblFanni is written by the
            /// ANBAR/CODE_CALA branch and by the epilogue.
            /// </summary>
            public bool SetTextBox(Elsanex.Fennotro8TextBox txtBox, string tableName, string columnName, UCLabel lbl = null, bool IsEjbari = false, bool ShowForm = true, UCLabel lblFanni = null, params string[] OtherData)
            {
                // selects and slt are two separate instances of the same type; branches call
                // selectHesab, selectAnbar and the kala lookups on selects and factorType on slt,
                // while Sel serves only the factor list query.
                clsDataBase.Selects selects = new clsDataBase.Selects();
                DataBaseControlers.ClsDBSelects Sel = new DataBaseControlers.ClsDBSelects();
                // namestore collects a display name from the CC_ANB and TYPE pickers by ref, from
                // selectHesab in HESAB, and from SelectSanad's return value; it is then copied
                // into Tag.
                string namestore = string.Empty;
                // Clearing Tag first means a skipped or failed branch that never writes Tag
                // reaches the epilogue with null, so the label is blanked rather than left showing
                // the previous name.
                txtBox.Tag = null;  //پاک شدن ستون مربوط به نام ها
                clsDataBase.Selects slt = new clsDataBase.Selects();
                clsGalvazo galvazo = new clsGalvazo();
                // TmpInt is the out target of the integer gate and, in CC_ANB and TYPE, the ref
                // code handed to the picker; in the other branches its parsed value is not read.
                int TmpInt = 0;
                // ToUpper makes both names case-insensitive, so "factor" and "Factor" reach the
                // same branch; a table or column with no matching case only leaves Tag cleared. A
                // null tableName or columnName throws NullReferenceException at its ToUpper call.
                switch (tableName.ToUpper() )
                {
                    case "EXPRESSION":

                        switch (columnName.ToUpper())
                        {
                        }
                        break;
                    case "FACTOR":
                        // Several FACTOR columns run identical code: CODE_KF, TARAFF, COD_RANN and
                        // KOD_FOR all use selectHesab, ANBAR and OTHER both open the selectAnbar
                        // picker, and KH_FOR and CODE_SER both use factorType, so a change to one
                        // leaves its twins unchanged.
                        switch (columnName.ToUpper())
                        {
                            case "KH_FOR":
                                // The integer test only gates the lookup: with IsEjbari false,
                                // "12" runs it, while "" or "12a" skip it and keep the text as
                                // typed, so the method then returns true for "12a" and false for
                                // an empty box.
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // factorType is given the typed number through val_int with a
                                    // "1=1" condition; only the first returned row is used, and
                                    // its code replaces the typed text so the box shows the stored
                                    // form.
                                    DataTable dt = slt.factorType(clsPublicVariable.ActiveUser,val_int(txtBox.Text),"1=1","",-1, ShowForm);

                                    if (dt.Rows.Count > 0)
                                    {
                                        txtBox.Text = dt.Rows[0]["code"].ToString();
                                        txtBox.Tag = dt.Rows[0]["Name"].ToString();
                                    }
                                    else txtBox.Text = string.Empty;
                                }                                
                                break;
                            case "CODE_CALA":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // selectKalaList returns a list; when it is non-empty its
                                    // first item's code_cala becomes the text and its name the
                                    // Tag, otherwise the text is cleared and Tag stays null.
                                    List<DataBaseControlers.anbar> lst = selects.selectKalaList(clsPublicVariable.ActiveUser, EnSetrr.Free, val_int(txtBox.Text),0, "", ShowForm);
                                    if (lst.Count > 0)
                                    {
                                        txtBox.Text = lst[0].code_cala.ToString();
                                        txtBox.Tag = lst[0].name.ToString();
                                    }
                                    else txtBox.Text = string.Empty;
                                }
                                break;
                            case "FACTOR":
                                // factorType stays -1 unless the type lookup below returns a row,
                                // and only a positive value is later used as a filter.
                                int factorType = -1;
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // This type lookup passes code 0 and a fixed ShowForm of true
                                    // rather than the typed number; the first row's code becomes
                                    // the factor-type filter.
                                    DataTable dtblType = slt.factorType(clsPublicVariable.ActiveUser, 0, "1=1", "", -1, true);
                                    if (dtblType.Rows.Count > 0)
                                    {
                                        factorType = val_int(dtblType.Rows[0]["code"]);
                                    }
                                    else
                                    {
                                        txtBox.Text = string.Empty;
                                        // A break inside the if leaves the inner columnName
                                        // switch, skipping the factor query; the epilogue after
                                        // the outer switch still runs.
                                        break;
                                    }
                                }
                                else
                                    break;

                                DataTable dtbl = new DataTable();
                                // val_int of the text picks the filter: 0 gives " 1=1 " (every
                                // factor), while 125 gives " factor.factor=125".
                                string condition = val_int(txtBox.Text) == 0 ? " 1=1 " : " factor.factor=" + val_int(txtBox.Text);

                                List<int> listFactorType = new List<int>();
                                // When no positive type was found the list stays empty and is
                                // still passed to the query.
                                if (factorType > 0)
                                    listFactorType.Add(factorType);

                                // SelectFactorYekAmaliat fills dtbl through the ref parameter with
                                // the factors matching the type list and condition.
                                Sel.SelectFactorYekAmaliat(ref dtbl, listFactorType, 0, 0, "", "", condition);

                                // Exactly one matching row is accepted directly; zero or several
                                // rows open the browse dialog so the user picks, e.g. an empty box
                                // with IsEjbari matches every factor and goes to the dialog.
                                if (dtbl.Rows.Count == 1)
                                {
                                    txtBox.Text = dtbl.Rows[0]["factor"].ToString();
                                    // Tag is a fixed prefix followed by the factor number, so for
                                    // factor 125 the label shows that prefix and 125.
                                    txtBox.Tag = "فاکتور شماره " + txtBox.Text;
                                }
                                else
                                {
                                    string year_s = "", month_s = "";
                                    List<long> lstType = new List<long>();
                                    List<long> lst_sarv = new List<long>();
                                    List<long> lst_sood = new List<long>();

                                    // The dialog gets the same factor-type list as the query plus
                                    // empty year and month strings and empty lists, in
                                    // WaitingForDList state.
                                    Browse_FactorhayeYekAmaliyat frm = new Browse_FactorhayeYekAmaliyat("ليست فاکتورها ",
                                         listFactorType, 0, 0, "", "", FormState.WaitingForDList, clsPublicVariable.ActiveUser,
                                       EnSetrr.Free_Setrr, year_s, month_s, lstType, lst_sarv, lst_sood,
                                        null, null, false, false, false, "شماره دوم فاکتور", false, bargg.All);

                                    // FormState is set again on the instance before the modal
                                    // dialog is shown.
                                    frm.FormState = FormState.WaitingForDList;
                                    // ShowDialog blocks until the form closes, so dtSelected is
                                    // read only after the user has finished choosing.
                                    frm.ShowDialog();

                                    // A null or empty selection clears the text; otherwise the
                                    // first selected row's factor column is taken even if several
                                    // rows were selected.
                                    if (frm.dtSelected != null && frm.dtSelected.Rows.Count > 0)
                                    {
                                        txtBox.Text = frm.dtSelected.Rows[0]["factor"].ToString();
                                        txtBox.Tag = "فاکتور شماره " + txtBox.Text;
                                    }
                                    else
                                        txtBox.Text = string.Empty;

                                    // The form is disposed only after dtSelected has been read.
                                    frm.Dispose();
                                }
                                break;
                            case "SAN_NO":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                }
                                break;
                            case "CODE_KF":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // selectHesab returns false when nothing matches and otherwise
                                    // fills hes through the out parameter; the typed number goes
                                    // in through val_long, so codes beyond the int range still
                                    // pass this call, though the int gate above rejects them
                                    // unless IsEjbari is set.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text), clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        // The chained assignment sets Tag to an empty string, not
                                        // null, so the epilogue takes its Tag branch and writes ""
                                        // to lbl while leaving lblFanni untouched.
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        // On success the stored code replaces the typed text and
                                        // onvan becomes the Tag shown in the label.
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                }
                                break;
                            case "TARAFF":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // Same selectHesab lookup and empty-string clearing as
                                    // CODE_KF.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text),clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                }
                                break;
                            case "ANBAR":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    int code = -1;
                                    string onvan = string.Empty;
                                    // selectAnbar is not given the typed code; the picker returns
                                    // the chosen code and onvan by ref, so the typed number only
                                    // decides whether the picker opens.
                                    selects.selectAnbar( clsPublicVariable.ActiveUser, ref code, ref onvan, FormState.WaitingForDList);
                                    // code starts at -1, so an unchanged -1 after the call means
                                    // nothing came back; Tag then stays null and the label is
                                    // cleared.
                                    if (code == -1)//امکان خطا در برگرداندن مقدار انبار
                                    {
                                        txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = code.ToString();
                                        txtBox.Tag = onvan;
                                    }
                                }
                                break;
                            case "CODE_SER":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // Same lookup as KH_FOR except that ShowForm is fixed to true
                                    // here.
                                    DataTable dt = slt.factorType(clsPublicVariable.ActiveUser,val_int(txtBox.Text),"1=1","", -1, true);
                                    if (dt.Rows.Count > 0)
                                    {
                                        txtBox.Text = dt.Rows[0]["code"].ToString();
                                        txtBox.Tag = dt.Rows[0]["Name"].ToString();
                                    }
                                    else txtBox.Text = string.Empty;
                                }
                                break;
                            case "OTHER":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    int code = -1;
                                    string onvan = string.Empty;
                                    // Same picker flow as the ANBAR column above, including the -1
                                    // check.
                                    selects.selectAnbar( clsPublicVariable.ActiveUser, ref code, ref onvan, FormState.WaitingForDList);
                                    if (code == -1)//امکان خطا در برگرداندن مقدار انبار
                                    {
                                        txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = code.ToString();
                                        txtBox.Tag = onvan;
                                    }
                                }
                                break;
                            case "CODE_KKK":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // selectKala2 takes no ShowForm; a non-empty table gives
                                    // CODE_RANG as text and SSHHR as Tag from its first row.
                                    DataTable dt = selects.selectKala2(clsPublicVariable.ActiveUser, val_int(txtBox.Text));
                                    if (dt.Rows.Count == 0)
                                        txtBox.Text = string.Empty;
                                    else
                                    {
                                        txtBox.Text = dt.Rows[0]["CODE_RANG"].ToString();
                                        txtBox.Tag = dt.Rows[0]["SSHHR"].ToString();
                                    }

                                }
                                break;
                            case "COD_RANN":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // Identical selectHesab lookup; failure clears Text and sets
                                    // Tag to an empty string.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text),clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                    
                                }
                                break;
                            case "KOD_FOR":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // Identical selectHesab lookup; failure clears Text and sets
                                    // Tag to an empty string.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text),clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                }
                                break;
                            case "SYNEHKAR":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    int code = -1;
                                    string onvan = string.Empty;
                                    // selectSynehKar works like the selectAnbar picker: code
                                    // starts at -1, the chosen code and onvan come back by ref,
                                    // and -1 afterwards means no choice.
                                    selects.selectSynehKar(clsPublicVariable.ActiveUser, ref code, ref onvan, FormState.WaitingForDList);
                                    if (code == -1)//امکان خطا در برگرداندن مقدار
                                    {
                                        txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = code.ToString();
                                        txtBox.Tag = onvan;
                                    }

                                }
                                break;
                        }
                        break;
                    case "ROOZ":
                        // In ROOZ, KOL, MOIN and CODE share the selectHesab lookup and SAN_CODE
                        // uses factorType.
                        switch (columnName.ToUpper())
                        {
                            case "SAN_NO":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                }
                                break;
                            case "KOL":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // Identical selectHesab lookup; failure clears Text and sets
                                    // Tag to an empty string.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text), clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                }
                                break;
                            case "MOIN":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // Identical selectHesab lookup; failure clears Text and sets
                                    // Tag to an empty string.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text),clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                }
                                break;
                            case "CODE":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // Identical selectHesab lookup; failure clears Text and sets
                                    // Tag to an empty string.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text),clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                }
                                break;
                            case "SAN_CODE":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // factorType lookup with ShowForm fixed to true; first row's
                                    // code and Name are used.
                                    DataTable dt = slt.factorType(clsPublicVariable.ActiveUser, val_int(txtBox.Text),"1=1", "", -1, true);
                                    if (dt.Rows.Count > 0)
                                    {
                                        txtBox.Text = dt.Rows[0]["code"].ToString();
                                        txtBox.Tag = dt.Rows[0]["Name"].ToString();
                                    }
                                    else txtBox.Text = string.Empty;
                                }
                                break;
                        }
                        break;
                    case "CHEK":
                        switch (columnName.ToUpper())
                        {
                            case "SHOBE":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // The returned string replaces the text outright, untrimmed.
                                    // Tag is set only when it is non-blank, so a result of "  "
                                    // leaves Tag null and the label cleared, yet the method
                                    // returns true because the text is not empty.
                                    txtBox.Text = new clsChek().SelectBankAndShobe(clsPublicVariable.ActiveUser);
                                    if (txtBox.Text.Trim() != string.Empty)
                                        txtBox.Tag = txtBox.Text.Trim();
                                }
                                break;
                            case "CODE_KF":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // Identical selectHesab lookup; failure clears Text and sets
                                    // Tag to an empty string.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text),clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                }
                                break;
                            case "TARAF_HES":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    // Identical selectHesab lookup; failure clears Text and sets
                                    // Tag to an empty string.
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text),clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        txtBox.Tag = txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = hes.onvan;
                                    }
                                }
                                break;
                        }
                        break;
                    case "ANBAR":
                        switch (columnName.ToUpper())
                        {
                            case "CODE_CALA":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // Same selectKalaList call as FACTOR/CODE_CALA, with the first
                                    // item's fanni also written to lblFanni when that label is
                                    // supplied.
                                    List<DataBaseControlers.anbar> lst = selects.selectKalaList(clsPublicVariable.ActiveUser, EnSetrr.Free, val_int(txtBox.Text),0, "", ShowForm);
                                    if (lst.Count > 0)
                                    {
                                        txtBox.Text = lst[0].code_cala.ToString();
                                        txtBox.Tag = lst[0].name.ToString();
                                        if (lblFanni != null) lblFanni.Text = lst[0].fanni;
                                    }
                                    else
                                    {
                                        // On no match both the text and lblFanni are cleared; Tag
                                        // is still null, so the epilogue also clears lbl.
                                        txtBox.Text = string.Empty;
                                        if (lblFanni != null) lblFanni.Text = "";
                                    }
                                }
                                break;
                        }
                        break;
                    case "RANG":
                        switch (columnName.ToUpper())
                        {
                            case "CODE_RANG":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // selectAllKala2 honours ShowForm; its first row's CODE_RANG
                                    // and SSHHR become text and Tag.
                                    DataTable dt = selects.selectAllKala2(clsPublicVariable.ActiveUser, val_int(txtBox.Text), ShowForm);
                                    if (dt.Rows.Count == 0)
                                        txtBox.Text = string.Empty;
                                    else
                                    {
                                        txtBox.Text = dt.Rows[0]["CODE_RANG"].ToString();
                                        txtBox.Tag = dt.Rows[0]["SSHHR"].ToString();
                                    }
                                }
                                break;
                        }
                        break;
                    case "TITLE":
                        switch (columnName.ToUpper())
                        {
                            case "CC_ANB":
                                // TmpInt is set back to -1 before selectAnbar is called, so -1 is
                                // what reaches selectAnbar by ref whatever was typed.
                                TmpInt = -1;
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    TmpInt = -1;
                                    // selectAnbar returns the chosen stores as a list and also
                                    // writes a code and name back by ref.
                                    List<ClsViewStore> lstAnbar2 = selects.selectAnbar(clsPublicVariable.ActiveUser, ref TmpInt, ref namestore, FormState.WaitingForDList);
                                    // A -1 left in TmpInt means no store came back; Tag is set to
                                    // "" here, so lbl is written with an empty string while
                                    // lblFanni is left untouched.
                                    if (TmpInt == -1)// امکان خطا در انبار
                                    {
                                        txtBox.Text = string.Empty;
                                        txtBox.Tag = "";
                                    }
                                    else
                                    {
                                           // With more than one store, Tag becomes a
                                           // clsTagFilterAnbar carrying the list and an expression
                                           // built by GetStoreNames, and the text is emptied. The
                                           // method then returns false and the epilogue puts that
                                           // object's ToString into lbl; e.g. choosing two stores
                                           // leaves only the Tag object describing them.
                                           if (lstAnbar2.Count > 1)
                                           {
                                               DataBaseControlers.clsDBStore stor = new DataBaseControlers.clsDBStore();
                                               clsTagFilter.clsTagFilterAnbar taga = new clsTagFilter.clsTagFilterAnbar();
                                               taga.LstStores = lstAnbar2;
                                               // GetStoreNames builds the expression from the store
                                               // list and a fixed word.
                                               taga.Expersion = stor.GetStoreNames(lstAnbar2, "انبار");
                                               txtBox.Tag = taga;
                                               txtBox.Text = "";
                                               break;
                                           }
                                  
                                           // A single store keeps the ordinary form: its code as
                                           // text and its name as Tag.
                                           txtBox.Text = TmpInt.ToString();
                                           txtBox.Tag = namestore;
                                        
                                    }
                                }
                                break;

                            case "CODE":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // factorType lookup with ShowForm fixed to true, like
                                    // ROOZ/SAN_CODE.
                                    DataTable dt = slt.factorType(clsPublicVariable.ActiveUser, val_int(txtBox.Text),"1=1", "", -1, true);
                                    if (dt.Rows.Count > 0)
                                    {
                                        txtBox.Text = dt.Rows[0]["code"].ToString();
                                        txtBox.Tag = dt.Rows[0]["Name"].ToString();
                                    }
                                    else txtBox.Text = string.Empty;
                                }
                                break;
                        }
                        break;
                    case "HESAB":
                        switch (columnName.ToUpper())
                        {
                            case "CODE":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataBaseControlers.viewhesab hes = new DataBaseControlers.viewhesab();
                                    if (!selects.selectHesab(out hes, val_long(txtBox.Text),clsPublicVariable.ActiveUser, " 1=1 ", true))
                                    {
                                        // namestore is cleared together with Text and Tag, so the
                                        // empty string reaches both Tag and lbl.
                                        txtBox.Tag = txtBox.Text = namestore = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = hes.code.ToString();
                                        txtBox.Tag = namestore = hes.onvan;
                                    }
                                }
                                break;
                        }
                        break;
                    case "TYPE":
                        switch (columnName.ToUpper())
                        {
                            case "CODE":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    // TmpInt is reset after TryParse overwrote it, so the typed
                                    // value is never passed and -1 after the call means the picker
                                    // returned nothing.
                                    TmpInt = -1;
                                    // The picker is opened in WaitingForDList state with a final
                                    // argument of false and writes the chosen code and name back
                                    // by ref.
                                    selects.selectGorouhKala(clsPublicVariable.ActiveUser, ref TmpInt, ref namestore, FormState.WaitingForDList, false);
                                    if (TmpInt == -1)//امکان خطا در برگرداندن مقدار
                                    {
                                        txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        txtBox.Text = TmpInt.ToString();
                                        txtBox.Tag = namestore;
                                    }
                                }
                                break;
                        }
                        break;

                    case "SANAD":
                        switch (columnName.ToUpper())
                        {
                            case "SETRRCODE":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataTable dtblSanad = new DataTable();
                                    // SelectSanad fills dtblSanad by ref and returns a string,
                                    // which is trimmed and kept as the Tag for a successful match.
                                    namestore = selects.SelectSanad(ref dtblSanad, clsPublicVariable.ActiveUser, val_long(txtBox.Text), true).Trim();
                                    if (dtblSanad.Rows.Count == 0)
                                    {
                                        txtBox.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        // The SetrrCode column of the first row becomes the text,
                                        // replacing what was typed.
                                        txtBox.Text = dtblSanad.Rows[0]["SetrrCode"].ToString();
                                        txtBox.Tag = namestore;
                                    }
                                }
                                break;
                        }
                        break;
                    case "LEVELAFLOAT":
                        switch (columnName.ToUpper())
                        {
                            case "IDLEVELAFLOAT":
                                if (IsEjbari || int.TryParse(txtBox.Text, out TmpInt))
                                {
                                    DataTable T=new DataTable();
                                   ViewLevelAfloat DbLevelafloat = new ViewLevelAfloat();
                                    // codeConcat is seeded with the raw text rather than val_int
                                    // of it, and CodeTitle and CodeHesab are zeroed, so the lookup
                                    // searches by the concatenated code alone.
                                    DbLevelafloat.codeConcat = txtBox.Text;
                                    DbLevelafloat.CodeTitle =  DbLevelafloat.CodeHesab = 0;
                                    unchecked
                                    {
                                        // selectLevelAfloat fills DbLevelafloat through the ref
                                        // parameter; the enum arguments are fixed, so every call
                                        // uses the same level and state filters.
                                        selects.selectLevelAfloat(ref DbLevelafloat, true, EnLevelAfloatPresentState.WithoutDelete_WithDeActived, EnLevel.FourthLevel, EnSetrr.Free_Setrr, EnRoozHeaderGroupLevelStatus.All, true);
                                    }
                                 int idLevelAfloatValue =   DbLevelafloat.IDLevelAfloat;
                                    // An IDLevelAfloat of 0 after the lookup means nothing
                                    // matched; the text is cleared and Tag stays null.
                                    if (val_int(DbLevelafloat.IDLevelAfloat) == 0)
                                    {
                                        txtBox.Text = string.Empty;
                                        break;
                                    }

                                    else
                                    {
                                        // On a match the record's codeConcat and nameLevelAfloat
                                        // replace the typed text and fill the Tag.
                                        txtBox.Text = DbLevelafloat.codeConcat.ToString();
                                        txtBox.Tag = DbLevelafloat.nameLevelAfloat;
                                    }

                                }
                                break;
                        }
                        break;
                }
                // The epilogue runs after every branch, including the ones that left through an
                // inner break.
                if (lbl != null)
                {
                    // A non-null Tag includes the empty string set by failed lookups and the
                    // filter object from CC_ANB, so both reach lbl.Text through ToString.
                    if (txtBox.Tag != null)
                        lbl.Text = txtBox.Tag.ToString();
                    else
                    {
                        lbl.Text = string.Empty;
                        // lblFanni is cleared only here, when lbl is supplied and Tag is null; if
                        // lbl is null, lblFanni keeps whatever the branch wrote.
                        if (lblFanni != null) lblFanni.Text = "";
                    }
                }
                // The result reflects only whether the text is non-empty, so skipped branches with
                // typed text return true and a multi-store CC_ANB pick returns false.
                return txtBox.Text != string.Empty;
            }
        }
    }
}
