using System;
using System.IO;
using Xunit;
using Srm.Proxy.DataProvider;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Srm.Tests
{
    /// <summary>
    /// A class fixture: each test class runs on a fresh temporary database file.
    /// </summary>
    public class TempDatabase : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "srm-" + Guid.NewGuid().ToString("N") + ".db");

        public TempDatabase()
        {
            SrmDatabase.ConnectionString = "Data Source=" + _path + ";Pooling=False";
        }

        public void Dispose()
        {
            File.Delete(_path);
        }
    }
}
