// The stand-in's store and data file are one per process: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Renlaza.Tests
{
    using System;
    using Renlaza.Stubs;

    /// <summary>
    /// Points the platform stand-in at a test's own data file while it lives.
    /// </summary>
    public sealed class DataFile : IDisposable
    {
        public DataFile(string path)
        {
            Environment.SetEnvironmentVariable("RENLAZA_DATA", path);
            Store.Reset();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("RENLAZA_DATA", null);
            Store.Reset();
        }
    }
}
