using System;
using System.IO;
using System.Reflection;
using SelsaRen.Common.Updater.Logging;
using Xunit;

namespace SelsaRen.Build.Tests
{
    [Collection("Logger")]
    public class UpdaterTests
    {
        static void RunUpdater()
        {
            var start = Assembly.Load("Updater").GetType("SelsaRen.Common.UI.Forms.UpdaterStart").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            start.Invoke(null, null);
        }

        [Fact]
        public void UpdaterCopiesTheStagedFilesIntoTheCurrentFolder()
        {
            string install = TestFolders.Create();
            string staged = Path.Combine(Logger.LogFolder, "Update");
            string name = "staged-" + Guid.NewGuid().ToString("N") + ".txt";
            Directory.CreateDirectory(staged);
            File.WriteAllText(Path.Combine(staged, name), "new version");
            File.Copy(Path.Combine(TestFolders.BinFolder, "SelsaRen.Common.AppUpdater.dll"), Path.Combine(install, "SelsaRen.Common.AppUpdater.dll"));
            string previous = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = install;
                RunUpdater();
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                File.Delete(Path.Combine(staged, name));
            }
            Assert.Equal("new version", File.ReadAllText(Path.Combine(install, name)));
        }
    }
}
