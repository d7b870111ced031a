// Stand-in for the mail server: an SMTP sink that takes each message the program sends (System.Net.Mail) and writes it, as received, to an .eml file in its folder.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace OutsideServices
{
    /// <summary>
    /// Takes MAIL and RCPT in any order and with any address, always answering 250. A real SMTP
    /// server answers 503 to a RCPT sent before MAIL.
    /// </summary>
    public class SmtpSink
    {
        private TcpListener listener;

        public SmtpSink(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; private set; }

        public void Start(int port)
        {
            Directory.CreateDirectory(Folder);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch
                {
                    return;
                }
                new Thread(() =>
                {
                    try
                    {
                        Talk(client);
                    }
                    catch (IOException)
                    {
                        // The client dropped the connection.
                    }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Speaks the plain SMTP dialogue: EHLO, MAIL FROM, RCPT TO, DATA up to the lone ".", QUIT.
        /// It offers no AUTH or STARTTLS, so a client sends its mail without them.
        /// </summary>
        private void Talk(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                var envelope = new StringBuilder();
                writer.WriteLine("220 localhost SMTP stand-in ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    if (verb == "EHLO") writer.Write("250-localhost\r\n250 8BITMIME\r\n");
                    else if (verb == "HELO") writer.WriteLine("250 localhost");
                    else if (verb == "MAIL" || verb == "RCPT")
                    {
                        envelope.AppendLine("X-Envelope-" + (verb == "MAIL" ? "From: " : "To: ") + line.Substring(line.IndexOf(':') + 1).Trim());
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "DATA")
                    {
                        // DATA is accepted even when no sender or recipient has been given. A real
                        // SMTP server refuses that with a 503 reply.
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var message = new StringBuilder(envelope.ToString());
                        while ((line = reader.ReadLine()) != null && line != ".") message.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                        File.WriteAllText(Path.Combine(Folder, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".eml"), message.ToString());
                        envelope.Clear();
                        writer.WriteLine("250 OK message stored");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        return;
                    }
                    else if (verb == "RSET" || verb == "NOOP") writer.WriteLine("250 OK");
                    else writer.WriteLine("502 Command not implemented");
                }
            }
        }
    }
}
