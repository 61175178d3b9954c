/*
 * Launches SqlServer.dll under dotnet with sample.sql and a free loopback port, blocks until its
 * output names that address, and then exposes a connection string for the sample catalog. Dispose
 * kills the process and waits for it to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (built by the solution) on its sample schema, on a free port of 127.0.0.1.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly string ConnectionString;
        private readonly Process server;

        public StandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the first ancestor that holds a stubs
            // folder.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root);
            }
            string stub = Path.Combine(root, "stubs", "SqlServer");
            // Port 0 lets the system choose a free port; the listener is stopped right away so the
            // server can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string dll = Directory.GetFiles(Path.Combine(stub, "bin"), "SqlServer.dll", SearchOption.AllDirectories)[0];
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" \"" + Path.Combine(stub, "sample.sql") + "\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("127.0.0.1:" + port))
            {
            }
            if (line == null)
            {
                throw new InvalidOperationException("the SQL Server stand-in did not start");
            }
            ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=sample;User ID=sa;Password=sa;Encrypt=false";
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }
}
