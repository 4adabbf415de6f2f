/*
 * Checks that goods rows written through LinqDataBaseDataContext get their database IDs and can
 * then be read back by a second context. The read-back is tested by key, as a page, by largest
 * value and through a filter. The test runs in the "Database" collection, so xUnit runs it one at
 * a time with the other tests that share the database.
 */
using System.Linq;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class DatabaseTests
    {
        /// <summary>
        /// Asking for the fixture makes xUnit create the shared database before the test runs; the
        /// instance itself is not kept.
        /// </summary>
        public DatabaseTests(DatabaseFixture database) { }

        [Fact]
        public void RowsInsertedThroughTheContextReadBackPagedAndFiltered()
        {
            int[] ids;
            using (var db = new LinqDataBaseDataContext())
            {
                // The five rows get codes 10, 20, …, 50 and names ending in 1…5, so each row's
                // position can be read from either field.
                var rows = Enumerable.Range(1, 5).Select(i => new anbar { code_cala = i * 10, name = "کالای " + i }).ToList();
                db.GetTable<anbar>().InsertAllOnSubmit(rows);
                db.SubmitChanges();
                // After SubmitChanges the database has filled in each row's ID, so five distinct
                // positive values show that every insert came back with its key.
                ids = rows.Select(r => r.ID).ToArray();
                Assert.Equal(5, ids.Distinct().Count());
                Assert.All(ids, id => Assert.True(id > 0));
            }
            // A fresh context has tracked nothing yet, so every read below goes to the database
            // and not to the rows the first context still holds.
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<anbar>();
                Assert.Equal("کالای 3", table.Single(a => a.ID == ids[2]).name);

                // In ID order, skipping one row and taking two gives the second and third inserted
                // rows.
                var page = table.OrderBy(a => a.ID).Skip(1).Take(2).Select(a => a.name).ToList();
                Assert.Equal(new[] { "کالای 2", "کالای 3" }, page);
                Assert.Equal(50, table.OrderByDescending(a => a.code_cala).First().code_cala);

                // Only row 4 ends in "4" (code 40) and only row 1 has a code under 15 (code 10),
                // so descending ID gives 40 then 10.
                var found = table.Where(a => a.name.EndsWith("4") || a.code_cala < 15).OrderByDescending(a => a.ID).Select(a => a.code_cala).ToList();
                Assert.Equal(new[] { 40, 10 }, found);
                Assert.Equal(0, table.Count(a => a.name.Contains("کالای 9")));
            }
        }
    }
}
