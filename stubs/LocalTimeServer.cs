// 本地时间服务器（替身）：游戏的 NetWorkTime 向网站要日期（Date 头）；这台小 HTTP 服务器在本机回环端口上
// 对任何 GET 回 200 和当前日期。
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Stubs
{
    public sealed class LocalTimeServer : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public int Port { get; }
        public string Address { get { return "http://127.0.0.1:" + Port; } }

        public LocalTimeServer()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Answer(client));
            }
        }

        static async Task Answer(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[4096];
                StringBuilder request = new StringBuilder();
                while (!request.ToString().Contains("\r\n\r\n"))
                {
                    int n = await stream.ReadAsync(buffer, 0, buffer.Length);
                    if (n == 0) return;
                    request.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                string status = request.ToString().StartsWith("GET ") ? "200 OK" : "405 Method Not Allowed";
                string reply = "HTTP/1.1 " + status + "\r\nDate: " + DateTime.UtcNow.ToString("R") +
                    "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                await stream.WriteAsync(bytes, 0, bytes.Length);
            }
        }

        public void Dispose() { listener.Stop(); }
    }
}
