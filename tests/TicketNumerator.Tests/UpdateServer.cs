/*
 * Runs update-server.exe under mono, serving a folder on loopback for as long as the instance
 * lives. The port is found by binding a listener to port 0, reading the port it got and stopping
 * it; Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// stubs/update-server serving a folder on a free port of 127.0.0.1 while it lives.
    /// </summary>
    internal sealed class UpdateServer : IDisposable
    {
        readonly Process stub;

        public UpdateServer(string folder)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-server.exe");
            stub = Process.Start(new ProcessStartInfo("mono", "\"" + server + "\" \"" + folder + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // This blocks until the stub writes its first output line, so Address is set only
            // after that.
            stub.StandardOutput.ReadLine();
            Address = "http://127.0.0.1:" + port + "/";
        }

        public string Address { get; private set; }

        public void Dispose()
        {
            stub.Kill();
            stub.Dispose();
        }
    }
}
