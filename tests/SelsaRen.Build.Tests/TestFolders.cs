using System;
using System.IO;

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
