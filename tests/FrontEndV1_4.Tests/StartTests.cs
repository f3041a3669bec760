// The program started as a new user would, on a fresh install without its log folder. The
// licence check's stand-in refuses, and the program closes by itself.
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace FrontEndV1_4.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_IsRefusedByTheLicenceCheckAndCloses()
        {
            string lRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            string lLogs = Path.Combine(lRoot, "src/bin/Debug/net48", @"C:\ProgramData\DaldaRix\Logs\HeadOfficev1_4\");
            if (Directory.Exists(lLogs)) Directory.Delete(lLogs, true);
            var lInfo = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = lRoot, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process lProcess = Process.Start(lInfo))
            {
                lProcess.BeginOutputReadLine();
                bool lExited = lProcess.WaitForExit(120000);
                if (!lExited) lProcess.Kill();
                Assert.True(lExited, "the program did not close by itself");
                Assert.Equal(0, lProcess.ExitCode);
                Assert.True(Directory.Exists(lLogs), "the log folder was not made");
            }
        }
    }
}
