/*
 * Points Getplan.DownAd at a one-request local HTTP server with a chosen status and body, then
 * checks the target file and byte counters: served bytes overwrite an existing file, while an
 * empty 200 or a 404 creates none.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;
namespace 淘宝网关键字排名查询软件
{
    public class GetplanTests
    {
        static Getplan Download(int status, byte[] body, string file)
        {
            // Port 0 makes the OS pick a free port; the listener is stopped so HttpListener can
            // bind it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            var http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            // Answers one request in the background, since DownAd blocks until the response ends.
            http.GetContextAsync().ContinueWith(c =>
            {
                c.Result.Response.StatusCode = status;
                c.Result.Response.Close(body, true);
            });
            var g = new Getplan { StrUrl = url + "file", StrFileName = file };
            g.DownAd();
            http.Close();
            return g;
        }

        [Fact]
        public void DownAdReplacesFileWithServedBody()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "old content");
            byte[] body = new byte[1300];
            // Seed 1 keeps the body identical across runs.
            new System.Random(1).NextBytes(body);
            var g = Download(200, body, file);
            Assert.Equal(body, File.ReadAllBytes(file));
            Assert.Equal(body.Length, g.lDownloadFile);
            Assert.Equal(body.Length, g.lCurrentPost);
            File.Delete(file);
        }

        [Theory]
        [InlineData(200, 0)]
        [InlineData(404, 10)]
        public void DownAdWritesNoFileForEmptyOrFailedResponse(int status, int size)
        {
            // Only a name, not a file like GetTempFileName makes, so File.Exists shows what DownAd
            // created.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Download(status, new byte[size], file);
            Assert.False(File.Exists(file));
        }
    }
}
