/*
 * Checks fnet.AmNet against a local TCP port set as the default proxy, so the result depends only
 * on whether that port answers. AmNetPrin swaps WebRequest.DefaultWebProxy for the single call and
 * restores it in finally, so later tests get the original proxy back even if AmNet throws. One
 * test serves a minimal HTTP 200 reply; the other uses a port that was just closed, so the
 * connection is refused.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace SyraVik.Tests
{
    /// <summary>
    /// Job 6: AmNet, with the default proxy pointed at 127.0.0.1 so that no test reaches the internet.
    /// </summary>
    public class fnetTests
    {
        static bool AmNetPrin(int port)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            try
            {
                return fnet.AmNet();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        [Fact]
        public void AmNetIsTrueWhenThePageOpens()
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task raspuns = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    // Reads request header lines up to the blank line that ends them, so the reply
                    // is written only after the whole request has arrived.
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    // Content-Length: 2 together with Connection: close lets the client read
                    // exactly the two body bytes and finish.
                    byte[] text = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                    stream.Write(text, 0, text.Length);
                }
            });
            try
            {
                Assert.True(AmNetPrin(((IPEndPoint)listener.LocalEndpoint).Port));
                // Waiting rethrows any exception from the server task, so a broken exchange also
                // fails the test.
                raspuns.Wait();
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AmNetIsFalseWhenThePageCannotBeOpened()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Stopping the listener means nothing answers on the port that was just read.
            listener.Stop();

            Assert.False(AmNetPrin(port));
        }
    }
}
