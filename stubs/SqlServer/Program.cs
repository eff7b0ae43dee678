// Stands in for Microsoft SQL Server: a TDS server that hands statements to PostgreSQL.
//
// Usage:
//   dotnet run --project stubs/SqlServer -- PORT "NPGSQL-CONNECTION-STRING" [LOG-FILE]
// for example
//   dotnet run --project stubs/SqlServer -- 14330 "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=medical"
//
//   PORT                      TCP port on 127.0.0.1 where it listens for TDS (clients use "Data Source=127.0.0.1,PORT").
//   NPGSQL-CONNECTION-STRING  the PostgreSQL database that every statement goes to (one PG connection per client).
//   LOG-FILE                  where each statement, its parameters and its translation are logged; default: the
//                             SQLSERVER_STANDIN_LOG environment variable, else sqlserver-standin.log in the current
//                             directory. Every line also goes to stdout.
//
// It stops on Ctrl+C or SIGTERM.
namespace SqlServerStandIn
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Threading;

    static class Program
    {
        static readonly object logLock = new object();
        static StreamWriter logFile;

        public static void Log(string line)
        {
            line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + line;
            lock (logLock)
            {
                logFile?.WriteLine(line);
                Console.WriteLine(line);
            }
        }

        static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: SqlServerStandIn PORT \"NPGSQL-CONNECTION-STRING\" [LOG-FILE]");
                return 2;
            }
            string pgConnectionString = args[1];
            string logPath = args.Length > 2 ? args[2]
                : Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_LOG") ?? "sqlserver-standin.log";
            logFile = new StreamWriter(new FileStream(logPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("SQL Server stand-in listening on 127.0.0.1:" + port + ", PostgreSQL: " + WithoutPassword(pgConnectionString) + ", log: " + Path.GetFullPath(logPath));

            void Stop()
            {
                Log("stopping");
                listener.Stop();
            }
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; Stop(); };
            using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; Stop(); });

            int nextId = 0;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    break;
                }
                client.NoDelay = true;
                var session = new ClientSession(client, pgConnectionString, Interlocked.Increment(ref nextId));
                new Thread(session.Run) { IsBackground = true }.Start();
            }
            lock (logLock)
                logFile.Dispose();
            logFile = null;
            return 0;
        }

        static string WithoutPassword(string connectionString) =>
            System.Text.RegularExpressions.Regex.Replace(connectionString, @"(?i)(password|pwd)\s*=[^;]*", "$1=***");
    }
}
