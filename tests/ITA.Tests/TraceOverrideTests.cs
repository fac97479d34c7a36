/*
 * Checks that a TraceOverride listener built with a multiline TextBox sends Trace output both to
 * the box and to a trace.log file in the working directory.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZalleNo;

namespace ITA.Tests
{
    public class TraceOverrideTests
    {
        [Fact]
        public void TraceLineReachesTextBoxAndTraceLog()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string cwd = Directory.GetCurrentDirectory();
            // The final assertion looks for trace.log inside dir, so the working directory is
            // switched before the listener is created.
            Directory.SetCurrentDirectory(dir);
            TextBox box = new TextBox { Multiline = true };
            TraceOverride listener = new TraceOverride(true, box);
            Trace.Listeners.Add(listener);
            try
            {
                Trace.WriteLine("RunLineTest(): Line Test Complete!!!");
            }
            finally
            {
                // Removing the listener first stops later Trace output reaching it, and the log is
                // closed before the file is read back.
                Trace.Listeners.Remove(listener);
                listener.CloseLog();
                Directory.SetCurrentDirectory(cwd);
            }
            Assert.Contains("RunLineTest(): Line Test Complete!!!", box.Text);
            Assert.Contains("RunLineTest(): Line Test Complete!!!", File.ReadAllText(Path.Combine(dir, "trace.log")));
        }
    }
}
