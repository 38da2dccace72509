using System;
using System.IO;

// Windows Forms tests crash or hang libgdiplus when run in parallel
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SelsaRen.Build.Tests
{
    static class TestFolders
    {
        public static string BinFolder => AppDomain.CurrentDomain.BaseDirectory;

        public static string Create()
        {
            string path = Path.Combine(Path.GetTempPath(), "selsaren-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
