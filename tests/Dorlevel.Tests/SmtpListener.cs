/*
 * Runs a small SMTP server on a loopback port chosen by the system, serving one connection at a
 * time on a background thread and recording each message's sender, recipients and data. Session
 * answers every command with 250 except DATA's 354 prompt and QUIT's 221, so any client sequence
 * gets through. Dispose stops the listener, which makes the pending accept throw and ends the
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Dorlevel.Tests
{
    /// <summary>
    /// A minimal SMTP server on loopback for the mail tests: it accepts every message and keeps its
    /// envelope and data. (netDumbster drops the connection on the multipart messages Mono sends.)
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        public sealed class Mail
        {
            public string From;
            public List<string> Recipients = new List<string>();
            public string Data;
        }

        /// <summary>
        /// Port 0 lets the system pick a free port; Port reads it back after Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<Mail> _received = new List<Mail>();

        public SmtpListener()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Returns a copy under the lock, because the server thread adds messages while tests read.
        /// </summary>
        public Mail[] Received { get { lock (_received) return _received.ToArray(); } }

        private void Serve()
        {
            try
            {
                while (true)
                    using (var client = _listener.AcceptTcpClient())
                        Session(client.GetStream());
            }
            catch (SocketException)
            {
                // stopped
            }
        }

        private void Session(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.UTF8);
            var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            var mail = new Mail();
            writer.WriteLine("220 localhost");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Upper case is used only to match commands; addresses are cut from the original
                // line so their case is kept.
                var command = line.ToUpperInvariant();
                if (command.StartsWith("MAIL FROM:"))
                    mail.From = line.Substring(10).Trim(' ', '<', '>');
                else if (command.StartsWith("RCPT TO:"))
                    mail.Recipients.Add(line.Substring(8).Trim(' ', '<', '>'));
                else if (command == "DATA")
                {
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var data = new StringBuilder();
                    // Reads until the lone dot that ends the data, dropping the extra leading dot
                    // a client adds to lines that start with one.
                    while ((line = reader.ReadLine()) != ".")
                        data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                    mail.Data = data.ToString();
                    lock (_received) _received.Add(mail);
                    // A fresh Mail lets one session send several messages.
                    mail = new Mail();
                }
                else if (command == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                // Also runs after DATA, sending the reply that confirms the message once the
                // ending dot arrives.
                writer.WriteLine("250 OK");
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
