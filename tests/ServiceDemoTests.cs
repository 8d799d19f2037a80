/*
 * Runs ServiceDemo's non-public OnStart and OnStop through reflection, then checks the log file
 * they write at a fixed path, both when it can be appended to and when it cannot be opened.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace WindowsServiceDemo.Tests
{
    public class ServiceDemoTests
    {
        private const string Log = @"C:\srvLog.txt";

        // As the host does: OnStart then OnStop on one ServiceDemo.
        private static void StartThenStop()
        {
            ServiceDemo service = new ServiceDemo();
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(ServiceDemo).GetMethod("OnStart", flags).Invoke(service, new object[] { new string[0] });
            typeof(ServiceDemo).GetMethod("OnStop", flags).Invoke(service, null);
        }

        [Fact]
        public void StartThenStopAppendsStartBlockAndEndLine()
        {
            // The seeded line checks that the run appends rather than overwrites. Lines between
            // the start block and the end line go unchecked, so the end line is read from the last
            // index.
            File.WriteAllText(Log, "earlier line\n");
            StartThenStop();
            string[] lines = File.ReadAllLines(Log);
            Assert.Equal("earlier line", lines[0]);
            Assert.Equal("Hello World", lines[1]);
            Assert.Equal("Server=localhost;Database=ServiceDemo;Integrated Security=True", lines[2]);
            Assert.StartsWith("本次启动时间:", lines[3]);
            Assert.StartsWith("名称:", lines[4]);
            Assert.StartsWith("类型:", lines[5]);
            Assert.StartsWith("绑定名", lines[6]);
            Assert.StartsWith(" 本次结束时间：", lines[lines.Length - 1]);
        }

        [Fact]
        public void StartAndStopReturnWhenTheLogCannotBeOpened()
        {
            File.Delete(Log);
            // A directory at the log path stops it from opening as a file. The test passes only if
            // neither call throws.
            Directory.CreateDirectory(Log);
            try
            {
                StartThenStop();
            }
            finally
            {
                // This runs in finally so the other test can still create the log file.
                Directory.Delete(Log);
            }
        }
    }
}
