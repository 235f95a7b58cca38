using System;
using System.IO;
using BitFactory.Logging;
using Xunit;

namespace WelreRel.Tests
{
    public class RollingFileLoggerTests
    {
        [Fact]
        public void EntriesAreAppendedToTheFileNamedForTheirDate()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rolling-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Logger logger = new RollingFileLogger(
                    new RollingFileLogger.RollOverDateStrategy(Path.Combine(dir, "Debug Log {0}.txt"), "yyyyMMdd"));
                logger.Log(LogSeverity.Info, "first");
                logger.Log(LogSeverity.Info, "second");

                string file = Path.Combine(dir, "Debug Log " + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(new[] { "first", "second" }, Array.ConvertAll(lines, l => l.Substring(l.IndexOf("] ") + 2)));
                Assert.Contains("[Info]", lines[0]);
                Assert.Single(Directory.GetFiles(dir));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
