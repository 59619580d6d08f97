/*
 * Starts the stand-in document service from stubs/ on a free port of 127.0.0.1 over its sample
 * store, and stops it on Dispose. Each job test that changes the store gets its own.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ObraTo.Tests
{
    public sealed class StandInService : IDisposable
    {
        private readonly Process _process;

        public StandInService()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "JaldaLinArchive.sln"))) root = Path.GetDirectoryName(root);
            StoreFolder = Path.Combine(root, "stubs", "sample-store");

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = $"http://127.0.0.1:{port}/";

            _process = Process.Start(new ProcessStartInfo("mono",
                $"\"{Path.Combine(root, "stubs", "bin", "Debug", "net48", "DocumentService.exe")}\" {port} \"{StoreFolder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The service prints one line once it listens.
            var line = _process.StandardOutput.ReadLine();
            if (line == null || !line.Contains("listening")) throw new InvalidOperationException($"The stand-in did not start: {line}");
        }

        public string Url { get; }

        public string StoreFolder { get; }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.Dispose();
        }
    }
}
