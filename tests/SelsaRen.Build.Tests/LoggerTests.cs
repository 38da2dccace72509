using System.IO;
using SelsaRen.Common.Updater.Logging;
using Xunit;

namespace SelsaRen.Build.Tests
{
    [Collection("Logger")]
    public class LoggerTests
    {
        [Fact]
        public void MessagesAtOrAboveTheLevelReachTheChosenFileOthersDoNot()
        {
            string folder = LoggerFolder(out string oldFolder, out string oldName, out LoggingLevel oldLevel);
            try
            {
                Logger.LogFolder = folder;
                Logger.LogFileName = "rules.log";
                Logger.Level = LoggingLevel.Warning;
                Logger.Info("below {0}", "level");
                Logger.Warning("at {0}", "level");
                Logger.Error("above level");
            }
            finally
            {
                Logger.LogFolder = oldFolder;
                Logger.LogFileName = oldName;
                Logger.Level = oldLevel;
            }
            string[] lines = File.ReadAllLines(Path.Combine(folder, "rules.log"));
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("WARN: at level", lines[0]);
            Assert.EndsWith("ERROR: above level", lines[1]);
        }

        static string LoggerFolder(out string oldFolder, out string oldName, out LoggingLevel oldLevel)
        {
            oldFolder = Logger.LogFolder;
            oldName = Logger.LogFileName;
            oldLevel = Logger.Level;
            return TestFolders.Create();
        }
    }
}
