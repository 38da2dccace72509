using System;
using System.IO;
using System.Diagnostics;
using SelsaRen.Common.Updater.Logging;
using Xunit;

namespace SelsaRen.Build.Tests
{
    [Collection("Logger")]
    public class UpdaterTests
    {
        /// <summary>Runs Updater.exe from its own folder, with the install folder as the current folder</summary>
        static void RunUpdater(string install)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(TestFolders.BinFolder, "Updater.exe") + "\"") { WorkingDirectory = install, UseShellExecute = false };
            using (Process updater = Process.Start(start))
            {
                if (!updater.WaitForExit(60000))
                {
                    updater.Kill();
                }
            }
        }

        [Fact]
        public void UpdaterCopiesTheStagedFilesIntoTheCurrentFolder()
        {
            string install = TestFolders.Create();
            string staged = Path.Combine(Logger.LogFolder, "Update");
            string name = "staged-" + Guid.NewGuid().ToString("N") + ".txt";
            Directory.CreateDirectory(staged);
            File.WriteAllText(Path.Combine(staged, name), "new version");
            try
            {
                RunUpdater(install);
            }
            finally
            {
                File.Delete(Path.Combine(staged, name));
            }
            Assert.Equal("new version", File.ReadAllText(Path.Combine(install, name)));
        }
    }
}
