// Stand-in for the e-mail (SMTP) server the program sends through: an outside server that can't be had
// here. A small SMTP server on this machine's loopback address; it delivers nothing and keeps each message
// it receives in Received, where a test can read it. The program's SMTP settings (server and port) point
// at it: 127.0.0.1 and the port Start returns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Devices
{
    public class MailMessageRecord
    {
        public string User { get; set; } = "";
        public string From { get; set; } = "";
        public List<string> To { get; } = new List<string>();
        /// <summary>The message as sent: headers, a blank line, the body.</summary>
        public string Data { get; set; } = "";
    }

    public static class MailServer
    {
        public static readonly List<MailMessageRecord> Received = new List<MailMessageRecord>();
        static TcpListener listener;

        /// <summary>Starts listening on 127.0.0.1 (port 0: any free port) and returns the port.</summary>
        public static int Start(int port = 0)
        {
            Stop();
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var l = listener;
            new Thread(() => Accept(l)) { IsBackground = true }.Start();
            return ((IPEndPoint)l.LocalEndpoint).Port;
        }

        public static void Stop()
        {
            listener?.Stop();
            listener = null;
        }

        static void Accept(TcpListener l)
        {
            try
            {
                while (true)
                {
                    TcpClient client = l.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                var message = new MailMessageRecord();
                writer.WriteLine("220 localhost SMTP stand-in");
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                        // Only AUTH is advertised and STARTTLS is not, so a client set to require
                        // TLS fails here, where a real SMTP server offering it would go on.
                        if (command == "EHLO") { writer.WriteLine("250-localhost"); writer.WriteLine("250 AUTH LOGIN PLAIN"); }
                        else if (command == "HELO" || command == "NOOP") writer.WriteLine("250 OK");
                        else if (command == "AUTH")
                        {
                            string[] parts = line.Split(' ');
                            if (parts.Length > 1 && parts[1].ToUpperInvariant() == "LOGIN")
                            {
                                writer.WriteLine("334 VXNlcm5hbWU6");
                                message.User = Decode(reader.ReadLine());
                                writer.WriteLine("334 UGFzc3dvcmQ6");
                                // The password line is read and dropped.
                                reader.ReadLine();
                            }
                            else if (parts.Length > 2)
                                message.User = Decode(parts[2]).Split('\0').Length > 1 ? Decode(parts[2]).Split('\0')[1] : "";
                            // Any login, or none, gets 235 here. A real SMTP server checks the
                            // credentials and rejects bad ones with 535.
                            writer.WriteLine("235 Authenticated");
                        }
                        else if (command == "MAIL") { message.From = Address(line); writer.WriteLine("250 OK"); }
                        else if (command == "RCPT") { message.To.Add(Address(line)); writer.WriteLine("250 OK"); }
                        else if (command == "DATA")
                        {
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var data = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                                data.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                            message.Data = data.ToString();
                            lock (Received) Received.Add(message);
                            message = new MailMessageRecord { User = message.User };
                            writer.WriteLine("250 OK: kept");
                        }
                        else if (command == "RSET") { message = new MailMessageRecord { User = message.User }; writer.WriteLine("250 OK"); }
                        else if (command == "QUIT") { writer.WriteLine("221 Bye"); break; }
                        else writer.WriteLine("502 Command not implemented");
                    }
                }
                catch (IOException) { }
            }
        }

        static string Decode(string base64)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? "")); }
            catch (FormatException) { return ""; }
        }

        static string Address(string line)
        {
            int a = line.IndexOf('<'), b = line.IndexOf('>');
            return a >= 0 && b > a ? line.Substring(a + 1, b - a - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }
    }
}
