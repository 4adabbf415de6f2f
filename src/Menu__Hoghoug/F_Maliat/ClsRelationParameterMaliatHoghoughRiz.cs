/*
 * Builds, for one pay year, month and pay type, a list with one entry per parameter name. Each
 * entry carries the parameter's details and its PHoghough code, name and type. Get gathers the
 * distinct names and, for each one, keeps only rows of personnel who have a month profile for that
 * year, month and type. It flattens the result into a DataTable.
 * GetListViewRelationParameterMaliatHoghoughRiz calls Get, then walks that table and turns each
 * run of rows sharing an OnvanParameter into one ClsViewRelationParameterMaliatHoghoughRiz,
 * reading columns by position.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Data.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Hoghough.F__DSKM;


namespace Elsanex.Menu__Hoghoug.F_Maliat
{
    /// <summary>
    /// Holds no state: each call builds its own query objects from its arguments, so both methods
    /// can be called on any instance and in any order.
    /// </summary>
    public class ClsRelationParameterMaliatHoghoughRiz
    {
        /// <summary>
        /// تابع ایجاد لیست رکوردهای حاصل از پارامترها و ریز پارامترهای حقوق و غرامات
        /// </summary>
        /// <param name="Sal">سال پرداخت همان ماه حقوق خاص</param>
        /// <param name="Mah">ماه پرداخت همان ماه حقوق خاص</param>
        /// <param name="EDskmType">نوع همان ماه حقوق خاص</param>
        /// <returns>لیست رکوردهای اتصالی پارامترها و ریز پارامترهای حقوق و غرامات</returns>
        public List<ClsViewRelationParameterMaliatHoghoughRiz>
                 GetListViewRelationParameterMaliatHoghoughRiz(int Sal, int Mah, Utilities.EnDskmType EDskmType)
        {
            DataTable RS = new DataTable();

            // In the anonymous type Get selects, key comes first, then ID, EDskmType, IDType,
            // OnvanParameter, DataType, Description, PHoghoughCode, PHoghoughName and
            // PHoghoughType, so positions 1 and 4 to 9 read below line up with ID and
            // OnvanParameter through PHoghoughType; positions 2 and 3 are not read.
            RS = Get(Sal, Mah, EDskmType);

            List<ClsViewRelationParameterMaliatHoghoughRiz> lRelationParameterMaliatHoghoughRiz =
                                                new List<ClsViewRelationParameterMaliatHoghoughRiz>();

            string ONAME;
            Utilities.EnDskmType ET;


            // The index is also advanced inside the body, so each pass handles one run of adjacent
            // rows with the same OnvanParameter.
            for (int i = 0; i < RS.Rows.Count; i++)
            {
                ONAME = RS.Rows[i]["OnvanParameter"].ToString();

                // Finds the earliest row in the whole table with this name, which is row i itself
                // when this is the name's first run; the typed Field<string> accessor throws if
                // the OnvanParameter column is not a string column.
                var query = (from a1 in RS.AsEnumerable()
                             where a1.Field<string>("OnvanParameter") == ONAME
                             select a1).FirstOrDefault();

                // Columns are read by position, so these indexes depend on the column order of the
                // table Get builds. Position 1 must hold text that byte.Parse accepts (0 to 255),
                // or it throws.
                ET = Utilities.GetDskmTypeByValue(byte.Parse(query[1].ToString()));

                // Only the properties below are set; Column1 to Column11 keep their defaults, null
                // for strings and 0 for doubles.
                var queryResult = new ClsViewRelationParameterMaliatHoghoughRiz();

                queryResult.ID = byte.Parse(query[1].ToString());
                queryResult.EDskmType = ET;
                queryResult.OnvanParameter = query[4].ToString();
                queryResult.DataType = query[5].ToString();
                queryResult.Description = query[6].ToString();

                queryResult.PHoghoughCode = query[7].ToString();
                queryResult.PHoghoughName = query[8].ToString();
                queryResult.PHoghoughType = query[9].ToString();


                lRelationParameterMaliatHoghoughRiz.Add(queryResult);

                // Skips the rest of the run. With names A, A, B the list gets A then B; with A, B,
                // A it gets three entries, the last again built from the first A row because the
                // lookup above returns the earliest match.
                while (i < RS.Rows.Count - 1 && RS.Rows[i + 1]["OnvanParameter"].ToString() == ONAME)
                {                    
                    i++;
                }
            }

            // An empty table yields an empty list.
            return lRelationParameterMaliatHoghoughRiz;
        }

        /// <summary>
        /// تابع جدول حاصل از پارامترها و ریز پارامترهای حقوق و غرامات
        /// </summary>
        /// <param name="Sal">سال پرداخت همان ماه حقوق خاص</param>
        /// <param name="Mah">ماه پرداخت همان ماه حقوق خاص</param>
        /// <param name="EDskmType">نوع همان ماه حقوق خاص</param>
        /// <returns>جدولی با ستون ها و ردیف های مورد نظر</returns>
        public DataTable Get(int Sal, int Mah, Utilities.EnDskmType EDskmType)
        {

            ClsParameterMaliatHoghoughRiz_View ParameterMaliatHoghoughRiz_View = new ClsParameterMaliatHoghoughRiz_View();
            ClsPersonalMonthProfile PersonalMonthProfile = new ClsPersonalMonthProfile(Sal, Mah);
            // OptionRun_dskm carries the year, month and type that filter the profiles and feed
            // GetAllParameterMaliatHoghough; the same Sal and Mah also scope PersonalMonthProfile.
            ClsOptionRun_dskm OptionRun_dskm = new ClsOptionRun_dskm(Sal, Mah, EDskmType);


            var lP = ParameterMaliatHoghoughRiz_View.GetAllParameterMaliatHoghough(OptionRun_dskm);

            // lP holds strings, as g.Key is used as one; grouping each name by itself removes
            // duplicates, so the table gets one row per distinct name.
            var Query =
                      lP
                      .GroupBy
                      (p => p)
                                            .Select(g =>
                                                {

                                                    string colName = g.Key;

                                                    // qP holds the parameter rows tied to this name,
                                                    // each linked to a person through IDPersonal.
                                                    var qP = ParameterMaliatHoghoughRiz_View.GetColNameParameterMaliatHoghoughRiz(colName);


                                                    // All month profiles are fetched again for each
                                                    // name, then narrowed to the requested type, year
                                                    // and month; Hoghoogh_Type is compared with the enum
                                                    // cast to byte.
                                                    var lPs = PersonalMonthProfile.GetAllPersonalMonthProfile();
                                                    lPs = lPs.Where(z =>
                                                        z.Hoghoogh_Type == (byte)OptionRun_dskm.EDskmType &&
                                                        z.Year == OptionRun_dskm.Sal &&
                                                        z.Month == OptionRun_dskm.Mah
                                                        ).ToList();

                                                    // The inner join drops parameter rows whose person
                                                    // has no matching profile, and repeats a row once
                                                    // per matching profile; grouping on all nine fields
                                                    // and keeping the keys collapses those repeats.
                                                    // Example: one row for a person with two matching
                                                    // profiles gives two equal tuples, which become one.
                                                    var l1 = qP.Join(lPs, p => p.IDPersonal, w => w.IDPersonal, (p, w) => new { param = p, param2 = w }).
                                                        Select(xy => new
                                                        {
                                                            xy.param.ID,
                                                            xy.param.EDskmType,
                                                            xy.param.IDType,
                                                            xy.param.OnvanParameter,
                                                            xy.param.DataType,
                                                            xy.param.Description,
                                                            xy.param.PHoghoughCode,
                                                            xy.param.PHoghoughName,
                                                            xy.param.PHoghoughType,
                                                        }).
                                                        GroupBy(gg =>
                                                            new
                                                            {
                                                                gg.ID,
                                                                gg.EDskmType,
                                                                gg.IDType,
                                                                gg.OnvanParameter,
                                                                gg.DataType,
                                                                gg.Description,
                                                                gg.PHoghoughCode,
                                                                gg.PHoghoughName,
                                                                gg.PHoghoughType,
                                                            }).
                                                        Select(sg => sg.Key).
                                                        Distinct();

                                                    // Values is a deferred query, so each FirstOrDefault
                                                    // below runs the join again; only the first distinct
                                                    // combination per name reaches the table.
                                                    return new { key = g.Key, Values = l1 };
                                                })
                       .Select(a => a).
                       Select(a1 => new
                       {
                           a1.key,
                           a1.Values.
                            FirstOrDefault().ID,
                           a1.Values.FirstOrDefault().EDskmType,
                           a1.Values.FirstOrDefault().IDType,
                           a1.Values.FirstOrDefault().OnvanParameter,
                           a1.Values.FirstOrDefault().DataType,
                           a1.Values.FirstOrDefault().Description,
                           a1.Values.FirstOrDefault().PHoghoughCode,
                           a1.Values.FirstOrDefault().PHoghoughName,
                           a1.Values.FirstOrDefault().PHoghoughType,

                       })
                       .ToList().ToDataTable();


            return Query;
        }
    }
}
