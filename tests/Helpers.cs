/*
 * Provides test scaffolding: a fresh temporary folder per call, a wait that keeps the message loop
 * pumping, and a disposable class that runs a Python download server as a local proxy. While an
 * instance lives, it replaces the process-wide proxy and certificate-validation callback. Dispose
 * puts back the values captured when that instance was created, so each instance should be
 * disposed before the next one is made. The static fields initialize in order: Stubs comes from
 * Root, then the certificate folder is created, then Trusted loads its cert.pem.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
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
            // Each call gets a new GUID-named folder under the temp path, so tests do not collide
            // on paths.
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
                // The condition is checked before each pump, so a condition that already holds
                // returns at once. Otherwise the test fails by assertion once 30 seconds have
                // passed.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Runs the stand-in download server of stubs/ on a free port of 127.0.0.1, serving the
    /// placeholder files (all but one, when one is named), and points WebRequest.DefaultWebProxy
    /// at it, as http_proxy does for the start command. Its certificate for downloads.example is
    /// made once and trusted by these tests alone, as the start command trusts its own.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        private static readonly string Stubs = Path.Combine(Root(), "stubs");
        public static readonly string DataFolder = Path.Combine(Stubs, "downloads", "wm", "data");
        private static readonly string Certs = MakeCertificate();
        private static readonly X509Certificate Trusted = new X509Certificate(Certs + "/cert.pem");

        /// <summary>
        /// Both fields are captured at construction, before the constructor overwrites them, so
        /// Dispose restores whatever was set beforehand.
        /// </summary>
        private readonly IWebProxy _proxy = WebRequest.DefaultWebProxy;
        private readonly RemoteCertificateValidationCallback _validation = ServicePointManager.ServerCertificateValidationCallback;
        private readonly Process _server;
        private readonly int _port;

        public StandIn(string missing = null)
        {
            string served = Path.Combine(Stubs, "downloads");
            // When a file is named, the server gets a copy of the data folder in a new temp
            // folder, minus that file, and the stubs folder stays complete.
            if (missing != null)
            {
                served = Helpers.NewFolder();
                string data = Directory.CreateDirectory(Path.Combine(served, "wm", "data")).FullName;
                foreach (string file in Directory.GetFiles(DataFolder))
                    if (Path.GetFileName(file) != missing)
                        File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            }

            // Binding to port 0 lets the OS choose a free port. The listener is then stopped so
            // the server process can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string script = Path.Combine(Stubs, "download_server.py");
            _server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + _port + " \"" + served + "\" \"" + Certs + "/cert.pem\" \"" + Certs + "/key.pem\"") { UseShellExecute = false });
            // Connects repeatedly until the server accepts, so requests made after construction do
            // not hit a server that is still starting.
            Helpers.Until(() => { try { new TcpClient("127.0.0.1", _port).Close(); return true; } catch (SocketException) { return false; } });

            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _port);
            // Accepts a certificate with no errors, or with only a chain error when it equals the
            // generated one. A chain error combined with a name mismatch is not equal to
            // RemoteCertificateChainErrors alone, so it is rejected.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || (errors == SslPolicyErrors.RemoteCertificateChainErrors && certificate.Equals(Trusted));
        }

        public string Url(string name)
        {
            return "http://127.0.0.1:" + _port + "/wm/data/" + name;
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _proxy;
            ServicePointManager.ServerCertificateValidationCallback = _validation;
            _server.Kill();
            // Waiting after Kill means the process has ended before the next test starts its own
            // server.
            _server.WaitForExit();
        }

        private static string MakeCertificate()
        {
            string certs = Helpers.NewFolder();
            Process openssl = Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=downloads.example"
                + " -addext subjectAltName=DNS:downloads.example -keyout \"" + certs + "/key.pem\" -out \"" + certs + "/cert.pem\"") { UseShellExecute = false, RedirectStandardError = true });
            // Reading stderr to the end before WaitForExit keeps openssl from blocking on a full
            // redirected pipe.
            openssl.StandardError.ReadToEnd();
            openssl.WaitForExit();
            return certs;
        }

        private static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the binaries folder until one contains stubs. TrimEnd removes a
            // trailing separator so GetDirectoryName yields the parent rather than the same
            // folder.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
