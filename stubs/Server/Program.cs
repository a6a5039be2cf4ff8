// Stand-in for the two servers that can't be had. It replaces
//   http://www.volume-apps.example/volumecalculator/notifications.php  (notices: answers with
//     the text of noticesFile, read at each request) and
//   http://www.contact-service.example/volumecalculator/contact.php    (feedback: appends the
//     sender's id and text to feedbackFile).
// Usage: StandinServer <port> <noticesFile> <feedbackFile>; listens on 127.0.0.1 only. The
// program reaches it through http_proxy=http://127.0.0.1:<port>, so request targets arrive in
// absolute (proxy) form; only the path is matched, never the Host header.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandinServer
{
    public static class Program
    {
        static readonly object FileLock = new object();

        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: StandinServer <port> <noticesFile> <feedbackFile>");
                Environment.Exit(2);
            }
            Run(int.Parse(args[0]), args[1], args[2]);
        }

        // Blocks, accepting connections until the process ends.
        public static void Run(int port, string noticesFile, string feedbackFile)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { continue; }
                new Thread(() => Handle(client, noticesFile, feedbackFile)) { IsBackground = true }.Start();
            }
        }

        static void Handle(TcpClient client, string noticesFile, string feedbackFile)
        {
            try
            {
                using (client)
                using (var s = client.GetStream())
                {
                    s.ReadTimeout = 15000;
                    string[] line = ReadLine(s).Split(' ');
                    if (line.Length < 2) return;
                    int length = 0;
                    bool expect = false;
                    string h;
                    while ((h = ReadLine(s)).Length > 0)
                    {
                        int c = h.IndexOf(':');
                        if (c < 0) continue;
                        string name = h.Substring(0, c).Trim().ToLowerInvariant(), value = h.Substring(c + 1).Trim();
                        if (name == "content-length") length = int.Parse(value);
                        else if (name == "expect") expect = value.Equals("100-continue", StringComparison.OrdinalIgnoreCase);
                    }
                    if (expect) Write(s, "HTTP/1.1 100 Continue\r\n\r\n");
                    var body = new MemoryStream();
                    Copy(s, body, length);

                    string path = line[1];
                    int scheme = path.IndexOf("://", StringComparison.Ordinal);
                    if (scheme >= 0)
                    {
                        int slash = path.IndexOf('/', scheme + 3);
                        path = slash < 0 ? "/" : path.Substring(slash);
                    }
                    int q = path.IndexOf('?');
                    if (q >= 0) path = path.Substring(0, q);

                    if (path.EndsWith("/notifications.php", StringComparison.OrdinalIgnoreCase))
                    {
                        string text = File.Exists(noticesFile) ? File.ReadAllText(noticesFile, Encoding.UTF8) : "";
                        Respond(s, "200 OK", "text/plain", text);
                    }
                    else if (path.EndsWith("/contact.php", StringComparison.OrdinalIgnoreCase))
                        Respond(s, "200 OK", "text/html", Contact(Encoding.UTF8.GetString(body.ToArray()), feedbackFile));
                    else
                        Respond(s, "404 Not Found", "text/plain", "Not found\n");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("request failed: " + e.Message);
            }
        }

        static string Contact(string form, string feedbackFile)
        {
            string id = "", f = "";
            foreach (string pair in form.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) continue;
                string key = pair.Substring(0, eq);
                string value = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                if (key == "id") id = value;
                else if (key == "f") f = value;
            }
            if (f.Trim().Length == 0)
                return "<html><body>There was a problem sending your request.</body></html>";
            string record = "id: " + id + "\n" + f.Replace("\r\n", "\n").Replace('\r', '\n') + "\n\n";
            lock (FileLock) File.AppendAllText(feedbackFile, record, new UTF8Encoding(false));
            return "<html><body>Thank you, your message was received.</body></html>";
        }

        static void Respond(Stream s, string status, string type, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            Write(s, "HTTP/1.1 " + status + "\r\nContent-Type: " + type + "; charset=utf-8\r\nContent-Length: "
                + body.Length + "\r\nConnection: close\r\n\r\n");
            s.Write(body, 0, body.Length);
            s.Flush();
        }

        static void Write(Stream s, string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
            s.Flush();
        }

        static void Copy(Stream s, Stream to, int n)
        {
            var buf = new byte[4096];
            while (n > 0)
            {
                int r = s.Read(buf, 0, Math.Min(n, buf.Length));
                if (r <= 0) throw new IOException("connection closed in body");
                to.Write(buf, 0, r);
                n -= r;
            }
        }

        // Reads one CRLF- (or LF-) terminated line; header bytes are taken as Latin-1.
        static string ReadLine(Stream s)
        {
            var sb = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) != '\n')
            {
                if (b < 0) throw new IOException("connection closed");
                if (b != '\r') sb.Append((char)b);
            }
            return sb.ToString();
        }
    }
}
