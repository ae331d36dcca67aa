using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Tests.Shared
{
    /// <summary>
    /// A local SMTP server on 127.0.0.1 for tests: accepts every message and keeps its raw text.
    /// </summary>
    public sealed class SmtpSink : System.IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public SmtpSink()
        {
            listener.Start();
            Task.Run(Serve);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public List<string> Messages { get; } = new List<string>();

        private async Task Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); } catch { return; }
                using (client)
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream, Encoding.ASCII))
                using (var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                {
                    writer.WriteLine("220 localhost");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var command = line.ToUpperInvariant();
                        if (command.StartsWith("EHLO")) { writer.WriteLine("250-localhost"); writer.WriteLine("250 8BITMIME"); }
                        else if (command.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go on");
                            var message = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".") message.Append(line).Append("\r\n");
                            lock (Messages) Messages.Add(message.ToString());
                            writer.WriteLine("250 queued");
                        }
                        else if (command.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                        else writer.WriteLine("250 ok");
                    }
                }
            }
        }

        /// <summary>
        /// The first message received, waiting up to five seconds for it.
        /// </summary>
        public string WaitForMessage()
        {
            for (var i = 0; i < 50 && Messages.Count == 0; i++) System.Threading.Thread.Sleep(100);
            lock (Messages) return Messages[0];
        }

        public void Dispose() => listener.Stop();
    }
}
