// Stand-in for the public web page that Utils.GetIP asks for this machine's public address. A
// small HTTP responder on 127.0.0.1 that answers any GET with a page holding the caller's address
// between square brackets. Mono's WebRequest reaches it as a proxy: http_proxy=http://127.0.0.1:PORT
// for a command, WebRequest.DefaultWebProxy in a test.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace IpPage
{
    public static class Page
    {
        /// <summary>
        /// IpPage.exe [port (8081)]
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8081;
            Serve(port);
            Console.WriteLine("Address page on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Serves on 127.0.0.1 at the port, in a background thread.
        /// </summary>
        public static void Serve(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        Answer(client);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private static void Answer(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            string line = reader.ReadLine();
            Console.WriteLine(line);
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }
            string caller = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
            string page = "<html><body>Your address: [" + caller + "]</body></html>";
            string reply = "HTTP/1.0 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + page.Length
                + "\r\nConnection: close\r\n\r\n" + page;
            byte[] bytes = Encoding.ASCII.GetBytes(reply);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
