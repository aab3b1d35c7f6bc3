// A stand-in for SQL Server: speaks enough TDS for System.Data.SqlClient and runs the SQL on SQLite.
// All sessions of one running server share one SQLite database (a temporary file in WAL mode,
// empty at start); each session has its own SQLite connection.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// The stand-in server: listens on 127.0.0.1 and serves each client in a session of its own.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _dbPath;
        private readonly SqliteConnection _keeper;

        /// <summary>Stored procedures created with CREATE PROCEDURE: name to parameter-bound body.</summary>
        internal ConcurrentDictionary<string, string> Procedures { get; } =
            new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The port the server listens on.</summary>
        public int Port { get; }

        private StandInServer(int port)
        {
            _dbPath = Path.Combine(Path.GetTempPath(), $"sqlserver-standin-{Guid.NewGuid():N}.db");
            _keeper = OpenDatabase();
            using (var cmd = _keeper.CreateCommand())
            {
                cmd.CommandText = "PRAGMA journal_mode=WAL";
                cmd.ExecuteNonQuery();
            }
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "standin-accept" }.Start();
        }

        /// <summary>Starts a server on the given port of 127.0.0.1 (0 = any free port).</summary>
        public static StandInServer Start(int port) => new StandInServer(port);

        /// <summary>Opens a new connection to the shared SQLite database.</summary>
        internal SqliteConnection OpenDatabase()
        {
            var conn = new SqliteConnection($"Data Source={_dbPath};Pooling=False;Default Timeout=10");
            conn.Open();
            return conn;
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                var session = new TdsSession(this, client);
                new Thread(session.Run) { IsBackground = true, Name = "standin-session" }.Start();
            }
        }

        /// <summary>Stops listening and removes the database.</summary>
        public void Stop()
        {
            _listener.Stop();
            _keeper.Dispose();
            foreach (var suffix in new[] { "", "-wal", "-shm" })
            {
                try { File.Delete(_dbPath + suffix); } catch (IOException) { }
            }
        }

        public void Dispose() => Stop();
    }
}
