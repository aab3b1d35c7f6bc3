// A stand-in for SQL Server: speaks enough TDS for System.Data.SqlClient and runs the SQL on SQLite.
// Usage: dotnet run --project stubs/SqlServerStandIn -- PORT   (0 = any free port)
// Serves until Ctrl+C or SIGTERM, then removes its database.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using SqlServerStandIn;

var port = args.Length > 0 ? int.Parse(args[0]) : 14333;
using var stop = new ManualResetEventSlim();
using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });
using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Set(); });
using var server = StandInServer.Start(port);
Console.WriteLine($"listening on 127.0.0.1:{server.Port}");
stop.Wait();
