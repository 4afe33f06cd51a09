// Stand-in for HttpIOServer.exe, the Windows HTTP server that the web page editor
// (031 WindLDR.WebPageEditor.WebPageEditor.LaunchHttpIoServer) starts as
//   HttpIOServer.exe /nosvc /port:<edit port> /wport:<simulation port> /rootdir:"<root>" /helpdir:"<help>" /endian:<0|1>
// It listens on 127.0.0.1:<port>, serves the files under <root>, passes a request to any other *.cgi on to
// the simulator at 127.0.0.1:<wport> (the request's body or query as one maintenance frame, the reply as
// the answer), and stops on exit.cgi. Exit code 1: the two ports are the same; 2: it cannot listen.
// Compiled only by HttpIOServer.csproj (HTTPIOSERVER), never into the main program.
#if HTTPIOSERVER
namespace HttpIOServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;

    /// <summary>
    /// The server program.
    /// </summary>
    internal static class Program
    {
        private static TcpListener listener;
        private static string rootDir;
        private static int simulationPort;
        private static volatile bool stopping;

        /// <summary>
        /// Reads the switches, listens and serves until exit.cgi is asked.
        /// </summary>
        private static int Main(string[] args)
        {
            var options = ReadOptions(args);
            int port, wport;
            int.TryParse(Value(options, "port"), out port);
            int.TryParse(Value(options, "wport"), out wport);
            rootDir = Path.GetFullPath(Value(options, "rootdir") ?? ".");
            simulationPort = wport;
            if (port == wport)
            {
                return 1;
            }
            try
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
            }
            catch (SocketException)
            {
                return 2;
            }
            while (!stopping)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    break;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
            return 0;
        }

        /// <summary>
        /// Switches "/name:value" (value possibly quoted). On Windows the raw command line is read, since a
        /// quoted folder ending in '\' would otherwise swallow the closing quote.
        /// </summary>
        private static Dictionary<string, string> ReadOptions(string[] args)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                foreach (Match m in Regex.Matches(Environment.CommandLine, "\\s/(\\w+)(?::(?:\"([^\"]*)\"|(\\S*)))?"))
                {
                    options[m.Groups[1].Value] = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                }
                return options;
            }
            foreach (string arg in args)
            {
                Match m = Regex.Match(arg, "^/(\\w+)(?::(.*))?$", RegexOptions.Singleline);
                if (m.Success)
                {
                    options[m.Groups[1].Value] = m.Groups[2].Value.Trim('"');
                }
            }
            return options;
        }

        private static string Value(Dictionary<string, string> options, string name)
        {
            string value;
            return options.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>
        /// Answers one HTTP request.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    string requestLine = ReadLine(stream);
                    int contentLength = 0;
                    string header;
                    while (!string.IsNullOrEmpty(header = ReadLine(stream)))
                    {
                        if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        {
                            int.TryParse(header.Substring(15).Trim(), out contentLength);
                        }
                    }
                    byte[] body = new byte[contentLength];
                    for (int read = 0; read < contentLength;)
                    {
                        int n = stream.Read(body, read, contentLength - read);
                        if (n <= 0)
                        {
                            break;
                        }
                        read += n;
                    }

                    string[] parts = (requestLine ?? string.Empty).Split(' ');
                    string target = parts.Length > 1 ? parts[1] : "/";
                    int q = target.IndexOf('?');
                    string path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
                    string query = q < 0 ? string.Empty : Uri.UnescapeDataString(target.Substring(q + 1));

                    if (path.EndsWith("/exit.cgi", StringComparison.OrdinalIgnoreCase))
                    {
                        Reply(stream, "200 OK", "text/plain", Encoding.ASCII.GetBytes("OK"));
                        stopping = true;
                        listener.Stop();
                    }
                    else if (path.EndsWith(".cgi", StringComparison.OrdinalIgnoreCase))
                    {
                        byte[] reply = AskSimulator(contentLength > 0 ? body : Encoding.ASCII.GetBytes(query));
                        if (reply == null)
                        {
                            Reply(stream, "503 Service Unavailable", "text/plain", new byte[0]);
                        }
                        else
                        {
                            Reply(stream, "200 OK", "application/octet-stream", reply);
                        }
                    }
                    else
                    {
                        string file = Path.GetFullPath(Path.Combine(rootDir, path.TrimStart('/').Replace('/', Path.DirectorySeparatorChar)));
                        if (file.StartsWith(rootDir, StringComparison.OrdinalIgnoreCase) && File.Exists(file))
                        {
                            Reply(stream, "200 OK", ContentType(file), File.ReadAllBytes(file));
                        }
                        else
                        {
                            Reply(stream, "404 Not Found", "text/plain", new byte[0]);
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Sends one frame to the simulator on the simulation port and reads its reply up to CR; null when
        /// the simulator does not answer.
        /// </summary>
        private static byte[] AskSimulator(byte[] frame)
        {
            try
            {
                using (var sim = new TcpClient())
                {
                    sim.Connect(IPAddress.Loopback, simulationPort);
                    sim.ReceiveTimeout = 3000;
                    var simStream = sim.GetStream();
                    simStream.Write(frame, 0, frame.Length);
                    var reply = new List<byte>();
                    int b;
                    while ((b = simStream.ReadByte()) >= 0)
                    {
                        reply.Add((byte)b);
                        if (b == '\r')
                        {
                            break;
                        }
                    }
                    return reply.Count > 0 ? reply.ToArray() : null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        private static void Reply(Stream stream, string status, string contentType, byte[] content)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Type: " + contentType +
                "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(content, 0, content.Length);
        }

        private static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".htm":
                case ".html": return "text/html; charset=utf-8";
                case ".js": return "application/javascript";
                case ".css": return "text/css";
                case ".png": return "image/png";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".svg": return "image/svg+xml";
                case ".mp4": return "video/mp4";
                case ".txt": return "text/plain; charset=utf-8";
                default: return "application/octet-stream";
            }
        }
    }
}
#endif
