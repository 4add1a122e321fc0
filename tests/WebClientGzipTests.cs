/*
 * WebClientGzip unpacks a gzip-compressed response from a local HTTP listener.
 */
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using AlbeLix.Components.Net;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Serves one gzip-packed response from an HttpListener on a free loopback port and checks that
    /// WebClientGzip.DownloadString returns the unpacked text.
    /// </summary>
    public class WebClientGzipTests
    {
        [Fact]
        public async Task DownloadStringReturnsTheUnpackedText()
        {
            // Port 0 lets the system choose a free port, and the listener is stopped at once so
            // HttpListener can bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                var serving = Task.Run(() =>
                {
                    var packed = new MemoryStream();
                    // The gzip stream must be disposed before ToArray, because its last compressed
                    // bytes reach the memory stream only then.
                    using (var gzip = new GZipStream(packed, CompressionMode.Compress))
                    {
                        var text = Encoding.UTF8.GetBytes("Hallo Welt");
                        gzip.Write(text, 0, text.Length);
                    }
                    var body = packed.ToArray();

                    // GetContext blocks until the client's request arrives, which is why serving
                    // runs on its own task while this thread downloads.
                    var response = listener.GetContext().Response;
                    response.AddHeader("Content-Encoding", "gzip");
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                    response.Close();
                });

                using (var client = new WebClientGzip())
                {
                    Assert.Equal("Hallo Welt", client.DownloadString(url));
                }
                // Awaiting the task rethrows any exception raised while serving.
                await serving;
            }
        }
    }
}
