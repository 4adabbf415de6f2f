/*
 * Maps keyboard shortcut strings to numeric IDs through the two-column DataTable kept in raList,
 * and opens a form for a given ID. FillShortcuts rebuilds raList from scratch with fixed key/ID
 * pairs. GetTag looks a key up in the table it is given, or refills raList and searches that when
 * none is passed. RunShortcut then switches on the resulting ID to construct a form with the user
 * and show it. The FindShortcutIndex overloads read raList as it stands without refilling it, so
 * raList must already have been filled by FillShortcuts or by a GetTag call made without a table.
 */
using DataBaseControlers;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Elsanex
{
    partial class clsShortcut
    {
        /// <summary>
        /// Builds the form that matches tag, hands LUser to its constructor and calls Show on it. A
        /// tag with no case, such as the 0 that GetTag returns for an unknown key, falls through
        /// the switch and opens nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunShortcut(user LUser, int tag)
        {
            switch (tag)
            {
                case 1:
                    {
                        ViewTitleSanad obj = new ViewTitleSanad(LUser);
                        obj.Show();
                        break;
                    }
                // Case order does not affect matching, so 17 (Alt+Control+T in FillShortcuts) can
                // sit beside 1 even though it is out of numeric sequence.
                case 17:
                    {
                        SanadTitleForm obj = new SanadTitleForm(LUser);
                        obj.Show();
                        break;
                    }
                case 2:
                    {
                        Moeins obj = new Moeins(LUser);
                        obj.Show();
                        break;
                    }
                case 3:
                    {
                        AccountChart obj = new AccountChart(LUser);
                        obj.Show();
                        break;
                    }
                case 4:
                    {
                        AccountFilter obj = new AccountFilter(LUser);
                        obj.Show();
                        break;
                    }
                case 5:
                    {
                        BankHesab obj = new BankHesab(LUser);
                        obj.Show();
                        break;
                    }
                case 6:
                    {
                        Cheque_Daryaftani_Search obj = new Cheque_Daryaftani_Search(LUser);
                        obj.Show();
                        break;
                    }
                case 7:
                    {
                        sodoorcheque obj = new sodoorcheque(LUser);
                        obj.Show();
                        break;
                    }
                case 8:
                    {
                        DoC_assign_no obj = new DoC_assign_no(LUser);
                        obj.Show();
                        break;
                    }
                case 9:
                    {
                        cost obj = new cost(LUser);
                        obj.Show();
                        break;
                    }
                case 10:
                    {
                        CostExtraField obj = new CostExtraField(LUser);
                        obj.Show();
                        break;
                    }
                case 11:
                    {
                        CostGroup obj = new CostGroup(LUser);
                        obj.Show();
                        break;
                    }
                case 12:
                    {
                        Sanadgozashtan objs = new Sanadgozashtan(LUser);
                        objs.Show();
                        break;
                    }
                case 13:
                    {
                        Sanad objs = new Sanad(LUser);
                        objs.Show();
                        break;
                    }
                case 14:
                    {
                        MasterSanadSearch obj = new MasterSanadSearch(LUser);
                        obj.Show();
                        break;
                    }
                case 15:
                    {
                        Opratinal_Action obj = new Opratinal_Action(LUser);
                        obj.Show();
                        break;
                    }
                case 16:
                    {
                        ProjectTimeSummary obj = new ProjectTimeSummary(LUser);
                        obj.Show();
                        break;
                    }
                case 18:
                    {
                        MoeinQoroh obj = new MoeinQoroh(LUser);
                        obj.Show();
                        break;
                    }
                case 19:
                    {
                        // FillShortcuts maps no key to 19, so this case runs only when a caller
                        // passes 19 directly.
                        Title obj = new Title(LUser);
                        obj.Show();
                        break;
                    }
                case 20:
                    {
                        SarfaslLock obj = new SarfaslLock(LUser);
                        obj.Show();
                        break;
                    }

            }
        }
        /// <summary>
        /// Returns the ShortcutID whose Key equals key, or 0 when nothing matches. Passing no table
        /// makes FillShortcuts replace raList before the search. The comparison is exact and
        /// case-sensitive, so "control+m" misses "Control+M". Example: "F4" is found at row 9, so
        /// the method returns 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetTag(string key, DataTable dtShortcut = null)
        {
            if (dtShortcut == null)
            {
                FillShortcuts();
                dtShortcut = raList;
            }
            // FirstOrDefault yields null when no row matches, and DataRowCollection.IndexOf gives
            // -1 for null. With duplicate keys, only the first matching row counts.
            int i = dtShortcut.Rows.IndexOf(dtShortcut.AsEnumerable().FirstOrDefault(row => Convert.ToString(row["Key"]) == key));
            if ((i >= 0))
            {
                // The ShortcutID column was added without a type, so it holds strings;
                // Conversions.ToInteger turns "17" back into 17.
                return Conversions.ToInteger(dtShortcut.Rows[i]["ShortcutID"]);
            }
            return 0;
        }

        /// <summary>
        /// Same lookup as the overload above, but on a match it also writes key into objsh.Key and
        /// leaves the other fields untouched. objsh must be non-null whenever the key matches. On a
        /// miss, objsh is not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetTag(string key, ref ShortcutStruct objsh, DataTable dtShortcut = null)
        {
            if (dtShortcut == null)
            {
                FillShortcuts();
                dtShortcut = raList;
            }
            int i = dtShortcut.Rows.IndexOf(dtShortcut.AsEnumerable().FirstOrDefault(row => Convert.ToString(row["Key"]) == key));
            if ((i >= 0))
            {
                objsh.Key = key;
                return Conversions.ToInteger(dtShortcut.Rows[i]["ShortcutID"]);
            }
            return 0;
        }

        /// <summary>
        /// Returns the row position of the first row whose Key equals key, or -1. Unlike GetTag, it
        /// never refills raList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FindShortcutIndex(string key)
        {
            return raList.Rows.IndexOf(raList.AsEnumerable().FirstOrDefault(row => Convert.ToString(row["Key"]) == key));
        }

        /// <summary>
        /// Scans raList linearly and returns the position of the first row whose ShortcutID equals
        /// the argument, or -1. With the rows from FillShortcuts, ID 18 sits at position 17 because
        /// ID 17 was inserted second, and ID 19 gives -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FindShortcutIndex(int ShortcutID)
        {
            // result1 is the last valid row index. An empty table gives -1, so the loop never runs
            // and the method returns -1.
            int result1 = raList.Rows.Count - 1;
            for (int tr = 0; tr <= result1; tr++)
            {
                // Conversion.Val parses the stored string form ("18" to 18.0) so that it can be
                // compared with the integer argument.
                if ((Conversion.Val(raList.Rows[tr]["ShortcutID"].ToString()) == ShortcutID))
                {
                    return tr;
                }
            }
            return -1;
        }

        /// <summary>
        /// Assigns a brand-new table to raList on every call. Rows added to the previous table are
        /// lost, and code still holding the old table keeps that old object. The method fills 19
        /// rows in a fixed order. Both columns are untyped, so the integer IDs are stored as
        /// strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillShortcuts()
        {
            raList = new DataTable();
            raList.Columns.Add("Key");
            raList.Columns.Add("ShortcutID");

            // The single variable r is reused. Each NewRow call creates a fresh row that stays
            // detached until Rows.Add attaches it to raList.
            DataRow r = raList.NewRow();
            r["Key"] = "Shift+Control+T";
            r["ShortcutID"] = 1;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Alt+Control+T";
            r["ShortcutID"] = 17;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+M";
            r["ShortcutID"] = 2;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+H";
            r["ShortcutID"] = 3;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+L";
            r["ShortcutID"] = 4;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+B";
            r["ShortcutID"] = 5;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+D";
            r["ShortcutID"] = 6;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+K";
            r["ShortcutID"] = 7;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+P";
            r["ShortcutID"] = 8;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "F4";
            r["ShortcutID"] = 9;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+E";
            r["ShortcutID"] = 10;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+G";
            r["ShortcutID"] = 11;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "Control+O";
            r["ShortcutID"] = 12;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "F3";
            r["ShortcutID"] = 13;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "F2";
            r["ShortcutID"] = 14;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "F7";
            r["ShortcutID"] = 15;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "F8";
            r["ShortcutID"] = 16;
            raList.Rows.Add(r);

            // The IDs skip 19 here: F9 maps to 18 and F10 maps to 20.
            r = raList.NewRow();
            r["Key"] = "F9";
            r["ShortcutID"] = 18;
            raList.Rows.Add(r);

            r = raList.NewRow();
            r["Key"] = "F10";
            r["ShortcutID"] = 20;
            raList.Rows.Add(r);
        }
    }
}
