using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The wizard tests share the message loop and WebRequest.DefaultWebProxy, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeatherMatePortableInstaller.Tests
{
    static class Helpers
    {
        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        /// <summary>
        /// Pumps the message loop, which delivers the background workers' reports, until the
        /// condition holds.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Runs the stand-in download server of stubs/ on a free port of 127.0.0.1, serving the
    /// placeholder files (all but one, when one is named), and points WebRequest.DefaultWebProxy
    /// at it, as http_proxy does for the start command.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        private static readonly string Stubs = Path.Combine(Root(), "stubs");
        public static readonly string DataFolder = Path.Combine(Stubs, "downloads", "wm", "data");

        private readonly IWebProxy _proxy = WebRequest.DefaultWebProxy;
        private readonly Process _server;
        private readonly int _port;

        public StandIn(string missing = null)
        {
            string served = Path.Combine(Stubs, "downloads");
            if (missing != null)
            {
                served = Helpers.NewFolder();
                string data = Directory.CreateDirectory(Path.Combine(served, "wm", "data")).FullName;
                foreach (string file in Directory.GetFiles(DataFolder))
                    if (Path.GetFileName(file) != missing)
                        File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string script = Path.Combine(Stubs, "download_server.py");
            _server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + _port + " \"" + served + "\"") { UseShellExecute = false });
            Helpers.Until(() => { try { new TcpClient("127.0.0.1", _port).Close(); return true; } catch (SocketException) { return false; } });

            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _port);
        }

        public string Url(string name)
        {
            return "http://127.0.0.1:" + _port + "/wm/data/" + name;
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _proxy;
            _server.Kill();
            _server.WaitForExit();
        }

        private static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
