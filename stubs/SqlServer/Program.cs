// Stand-in for SQL Server: listens for TDS on 127.0.0.1 and hands every batch and RPC to PostgreSQL.
// Usage: dotnet SqlServerStandIn.dll [settings.conf]   (settings.conf beside the program by default)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    sealed class Settings
    {
        public int Port = 1433;
        public Dictionary<string, string> Logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Postgres = "Host=127.0.0.1;Port=5432;Username=postgres";
        public string Master = "postgres";

        public static Settings Load(string path)
        {
            var s = new Settings();
            foreach (var line in File.ReadAllLines(path))
            {
                var text = line.Trim();
                int eq = text.IndexOf('=');
                if (text.Length == 0 || text.StartsWith("#") || eq < 0) continue;
                string key = text.Substring(0, eq).Trim(), value = text.Substring(eq + 1).Trim();
                if (key == "port") s.Port = int.Parse(value);
                else if (key == "postgres") s.Postgres = value;
                else if (key == "master") s.Master = value;
                else if (key.StartsWith("login.")) s.Logins[key.Substring(6)] = value;
            }
            return s;
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            var settings = Settings.Load(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.conf"));
            Translator.MasterDatabase = settings.Master;
            // Only the loopback address is listened on, so other machines cannot connect, unlike
            // SQL Server, which listens on its configured network addresses; each client then runs
            // on its own background thread.
            var listener = new TcpListener(IPAddress.Loopback, settings.Port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{settings.Port}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(new Session(client, settings).Run) { IsBackground = true }.Start();
            }
        }
    }
}
