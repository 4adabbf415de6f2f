using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>Checks the account codes picked for the three floating levels against the database it is given.</summary>
    public class ValidLevel
    {
        private readonly string connection;

        /// <summary>The event that starts a check: the level box losing focus.</summary>
        public readonly byte en_setLostFocus = 1;

        public ValidLevel(string connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// A level whose flag is 0 must have a code; a code given must be a floating level's account.
        /// Returns the faults, one a line, or an empty text when there is none.
        /// </summary>
        public string DecideToMakeValidCodeHesabBeforeEvaluate(decimal? cn1, byte IsOptional1, decimal? cn2, byte IsOptional2, decimal? cn3, byte IsOptional3, byte OnsetOfEvent)
        {
            var faults = new List<string>();
            using (var db = new LinqDataBaseDataContext(connection))
            {
                var levels = new[] { new { Code = cn1, Flag = IsOptional1 }, new { Code = cn2, Flag = IsOptional2 }, new { Code = cn3, Flag = IsOptional3 } };
                for (int i = 0; i < levels.Length; i++)
                {
                    decimal? code = levels[i].Code;
                    if (code == null)
                    {
                        if (levels[i].Flag == 0)
                            faults.Add("سطح " + (i + 1) + " : کد حساب را تعیین کنید");
                    }
                    else
                    {
                        long value = (long)code.Value;
                        if (!db.ViewLevelAfloats.Any(v => v.CodeHesab == value))
                            faults.Add("سطح " + (i + 1) + " : کد " + value + " معتبر نیست");
                    }
                }
            }
            return string.Join("\n", faults);
        }
    }
}
