// Stand-in for the update server of FrmWMS_Update: the outside FTP server that AutoUpdate.xml names
// (DownLoadType 1, DownLoadFilePath ftp://127.0.0.1:<port>/). A small FTP server on 127.0.0.1, port from
// the setting UpdateServerPort, serving the folder UpdateServerFolder (default: UpdateFiles beside the
// program) read-only to any user: USER/PASS, PWD/CWD, TYPE, PASV/EPSV, LIST/NLST (listed as IIS lists
// them, "<DIR>" for folders), RETR, SIZE and QUIT.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIn.UpdateServer
{
    /// <summary>The update server's FTP service.</summary>
    public static class UpdateFtpServer
    {
        private static TcpListener listener;

        public static int Port { get { return int.Parse(StandInSettings.Setting("UpdateServerPort", "18021")); } }

        /// <summary>Folder of the update files the server hands out.</summary>
        public static string Folder { get { return StandInSettings.Setting("UpdateServerFolder", Path.Combine(StandInSettings.BaseDirectory, "UpdateFiles")); } }

        /// <summary>Starts listening on 127.0.0.1:Port (once per process).</summary>
        public static void Start()
        {
            lock (typeof(UpdateFtpServer))
            {
                if (listener != null) return;
                var starting = new TcpListener(IPAddress.Loopback, Port);
                starting.Start();
                listener = starting;
            }
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true, Name = "Update server session" }.Start();
                }
            }) { IsBackground = true, Name = "Update server" }.Start();
        }

        /// <summary>One control connection: a command per line, answered by code and text.</summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
            using (var writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                string cwd = "/";
                TcpListener passive = null;
                writer.WriteLine("220 Update server ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int space = line.IndexOf(' ');
                    string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
                    string path = Resolve(cwd, arg.StartsWith("-") ? "" : arg), local = Local(path);
                    switch (command)
                    {
                        case "USER": writer.WriteLine("331 Password required"); break;
                        case "PASS": writer.WriteLine("230 Logged in"); break;
                        // SYST always answers with the fixed name Windows_NT, while an FTP server
                        // reports its own system type.
                        case "SYST": writer.WriteLine("215 Windows_NT"); break;
                        case "PWD": writer.WriteLine("257 \"" + cwd + "\" is the current directory"); break;
                        case "CWD":
                            if (Directory.Exists(local)) { cwd = path; writer.WriteLine("250 Directory changed"); }
                            else writer.WriteLine("550 No such directory");
                            break;
                        case "CDUP": cwd = Resolve(cwd, ".."); writer.WriteLine("250 Directory changed"); break;
                        // TYPE, MODE, STRU and OPTS are acknowledged but their argument is
                        // ignored: RETR always sends the file's raw bytes, so an ASCII-type
                        // transfer gets no line-ending conversion, unlike in standard FTP.
                        case "TYPE": case "MODE": case "STRU": case "OPTS": case "NOOP": writer.WriteLine("200 OK"); break;
                        case "PASV":
                        case "EPSV":
                            if (passive != null) passive.Stop();
                            passive = new TcpListener(IPAddress.Loopback, 0);
                            passive.Start();
                            int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                            writer.WriteLine(command == "PASV" ? "227 Entering Passive Mode (127,0,0,1," + port / 256 + "," + port % 256 + ")"
                                : "229 Entering Extended Passive Mode (|||" + port + "|)");
                            break;
                        case "SIZE":
                            writer.WriteLine(File.Exists(local) ? "213 " + new FileInfo(local).Length : "550 No such file");
                            break;
                        case "LIST":
                        case "NLST":
                            if (!Directory.Exists(local)) { writer.WriteLine("550 No such directory"); break; }
                            Send(writer, ref passive, Encoding.UTF8.GetBytes(Listing(local, command == "NLST")));
                            break;
                        case "RETR":
                            if (!File.Exists(local)) { writer.WriteLine("550 No such file"); break; }
                            Send(writer, ref passive, File.ReadAllBytes(local));
                            break;
                        case "QUIT": writer.WriteLine("221 Bye"); return;
                        // Commands not listed above, such as STOR, DELE, MKD or REST, always get
                        // 502, so a client cannot write files or resume a transfer here.
                        default: writer.WriteLine("502 Command not implemented"); break;
                    }
                }
            }
        }

        /// <summary>Sends the bytes over the passive data connection the client opened.</summary>
        private static void Send(StreamWriter writer, ref TcpListener passive, byte[] bytes)
        {
            if (passive == null) { writer.WriteLine("425 Use PASV first"); return; }
            writer.WriteLine("150 Opening data connection");
            using (TcpClient data = passive.AcceptTcpClient())
                data.GetStream().Write(bytes, 0, bytes.Length);
            passive.Stop();
            passive = null;
            writer.WriteLine("226 Transfer complete");
        }

        /// <summary>The folder's entries, a line each: names only (NLST), else as IIS lists them in MS-DOS style.</summary>
        private static string Listing(string folder, bool namesOnly)
        {
            var lines = new DirectoryInfo(folder).GetFileSystemInfos().OrderBy(e => e.Name, StringComparer.Ordinal).Select(e => namesOnly ? e.Name
                : e.LastWriteTime.ToString("MM-dd-yy  hh:mmtt", System.Globalization.CultureInfo.InvariantCulture)
                  + (e is DirectoryInfo ? "       <DIR>          " : ((FileInfo)e).Length.ToString().PadLeft(20) + " ") + e.Name);
            return string.Concat(lines.Select(l => l + "\r\n"));
        }

        /// <summary>The server path of <paramref name="arg"/> taken from <paramref name="cwd"/> ("/a/b", never above "/").</summary>
        private static string Resolve(string cwd, string arg)
        {
            var parts = ((arg.StartsWith("/") ? "" : cwd) + "/" + arg).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries)
                .Aggregate(Enumerable.Empty<string>(), (acc, p) => p == "." ? acc : p == ".." ? acc.Take(Math.Max(0, acc.Count() - 1)) : acc.Concat(new[] { p }));
            return "/" + string.Join("/", parts);
        }

        private static string Local(string path)
        {
            return Path.Combine(new[] { Folder }.Concat(path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)).ToArray());
        }
    }
}
