/*
 * Links two pseudo-terminals with socat so that a test can open one end as a serial port while the
 * stub process serves the other. Both ends are symlinks inside a fresh temporary folder, so each
 * instance has its own port paths. The constructor waits for socat to create both links. StartStub
 * launches BarrierStub.dll on the device end. Dispose kills the stub and then socat, and deletes
 * the folder. MissingPort names a path in that folder that nothing creates.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace BarrierConfigurator.Tests
{
    /// <summary>
    /// A connected pair of serial ports made by socat, with the barrier stand-in serving the
    /// device end once StartStub is called. ProgramPort is the end for SerialPortConnect.
    /// </summary>
    public sealed class BarrierLink : IDisposable
    {
        /// <summary>
        /// CreateTempSubdirectory makes a new, uniquely named folder each time, so two links never
        /// share port paths.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("barrier").FullName;
        private readonly Process socat;
        private Process stub;

        public string DevicePort => Path.Combine(folder, "device");
        public string ProgramPort => Path.Combine(folder, "program");
        public string MissingPort => Path.Combine(folder, "missing");

        public BarrierLink()
        {
            // raw with echo=0 passes bytes through unchanged and stops the pty itself from
            // echoing, so any echo in a reply comes from the stub.
            socat = Process.Start("socat", $"pty,raw,echo=0,link={DevicePort} pty,raw,echo=0,link={ProgramPort}");
            Stopwatch stopWatch = Stopwatch.StartNew();
            // socat creates the links some time after Process.Start returns, so this polls every
            // 20 ms for up to 10 seconds.
            while (!File.Exists(DevicePort) || !File.Exists(ProgramPort))
            {
                if (stopWatch.Elapsed > TimeSpan.FromSeconds(10))
                {
                    throw new TimeoutException("socat made no port pair");
                }
                Thread.Sleep(20);
            }
        }

        public void StartStub()
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "BarrierStub.dll"));
            info.ArgumentList.Add(DevicePort);
            stub = Process.Start(info);
            // The stand-in prints its first line once the port is open.
            if (stub.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("the barrier stand-in did not start");
            }
        }

        public void Dispose()
        {
            // stub is still null when StartStub was never called.
            foreach (Process process in new[] { stub, socat })
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                    // Waiting for exit means neither process still holds the links when the folder
                    // is deleted.
                    process.WaitForExit();
                }
            }
            Directory.Delete(folder, true);
        }
    }
}
