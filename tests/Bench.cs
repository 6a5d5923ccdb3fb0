using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

// Every test uses the same two serial ports: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalviTo.Tests
{
    /// <summary>
    /// The bench stand-ins (stubs/Bench), started afresh in their starting state, with the log of
    /// every command and reply.
    /// </summary>
    sealed class Bench : IDisposable
    {
        readonly Process process;
        readonly StringBuilder log = new StringBuilder();

        /// <param name="devices">"transmitter", "calibrator" and/or "other"; the first two when none is named.</param>
        public Bench(params string[] devices)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bench.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", devices))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            ManualResetEvent ready = new ManualResetEvent(false);
            process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data == "ready")
                    ready.Set();
                else if (e.Data != null)
                    lock (log)
                        log.AppendLine(e.Data);
            };
            process.BeginOutputReadLine();
            Assert.True(ready.WaitOne(30000), "The bench did not start");
        }

        public string Log
        {
            get { lock (log) return log.ToString(); }
        }

        /// <summary>Stops the devices answering, as a pulled cable does, or lets them answer again.</summary>
        public void Pause(bool paused)
        {
            Process.Start("kill", (paused ? "-STOP " : "-CONT ") + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            if (!process.WaitForExit(10000))
                process.Kill();
        }
    }
}
