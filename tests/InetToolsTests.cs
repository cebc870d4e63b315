/*
 * xUnit tests for InetTools and GlobalValues: a local HttpListener serves 404, chunked 200 or
 * plain 200 by path; private static host-name fields are swapped by reflection; the working
 * directory moves before reading LogDir.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace InetTools
{
    public class InetToolsTests
    {
        [Fact]
        public void WebResourceIsAvailableOnlyWhenServedWith200AndALength()
        {
            // Port 0 makes the OS pick a free port; the TcpListener is stopped at once so
            // HttpListener can claim it for the prefix.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            // GetContext throws once the listener is closed in the finally block, which ends this
            // background loop.
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string path = context.Request.Url.AbsolutePath;
                    context.Response.StatusCode = path == "/missing" ? 404 : 200;
                    // Chunked replies carry no Content-Length, so this case separates a 200 with a
                    // length from one without.
                    context.Response.SendChunked = path == "/chunked";
                    context.Response.Close(new byte[] { 1, 2, 3 }, false);
                }
            });
            try
            {
                Assert.True(InetTools.IsWebResourceAvailable(root + "page"));
                Assert.False(InetTools.IsWebResourceAvailable(root + "missing"));
                Assert.False(InetTools.IsWebResourceAvailable(root + "chunked"));
                Assert.False(InetTools.IsWebResourceAvailable(""));
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void InternetIsAvailableWhenAnyHostResolves()
        {
            // The .invalid domain never resolves, so all three names fail first; the fields stay
            // changed for the rest of the process.
            foreach (string field in new[] { "evritraHostName", "ibmHostName", "googleHostName" })
                SetHostName(field, field + ".invalid");
            Assert.False(InetTools.IsInternetAvailable());
            // One resolvable name suffices.
            SetHostName("googleHostName", "localhost");
            Assert.True(InetTools.IsInternetAvailable());
        }

        private static void SetHostName(string field, string hostName)
        {
            typeof(InetTools).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, hostName);
        }

        [Fact]
        public void NetworkAdapterIsAvailable()
        {
            Assert.True(InetTools.IsNetworkAdapterAvailable());
        }

        [Fact]
        public void LogDirIsBesideTheLibraryWhateverTheWorkingDirectory()
        {
            Environment.CurrentDirectory = Path.GetTempPath();
            Assert.Equal(Path.GetDirectoryName(typeof(InetTools).Assembly.Location) + @"\Logs", GlobalValues.LogDir);
        }
    }
}
