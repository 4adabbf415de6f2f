using System;
using System.IO;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>
    /// A fresh database in a temporary folder (|DataDirectory| of the program's connection string), opened as the
    /// start opens it.
    /// </summary>
    public class DatabaseFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "Elsanex.Tests." + Guid.NewGuid().ToString("N"));

        public DatabaseFixture()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            LinqDataBaseDataContext.ConnectionString = null;
            Program.OpenDatabase();
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
