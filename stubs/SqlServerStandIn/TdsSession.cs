// A stand-in for SQL Server: speaks enough TDS for System.Data.SqlClient and runs the SQL on SQLite.
// This part is one client's session: packets, PRELOGIN and LOGIN7, SQL batches, RPCs
// (sp_executesql and stored procedures), transaction manager requests, and the reply tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    internal sealed class TdsSession
    {
        private const int PacketSize = 4096;
        private const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;

        private readonly StandInServer _server;
        private readonly TcpClient _client;
        private Stream _stream;
        private SqliteConnection _db;
        private SqliteRunner _runner;
        private byte[] _transaction = new byte[0];
        private long _transactionCount;

        public TdsSession(StandInServer server, TcpClient client)
        {
            _server = server;
            _client = client;
        }

        public void Run()
        {
            try
            {
                using (_client)
                {
                    _stream = _client.GetStream();
                    _db = _server.OpenDatabase();
                    _runner = new SqliteRunner(_server, _db);
                    while (ReadMessage(out var type, out var status, out var payload))
                    {
                        // On the reset-connection flag, this stub only rolls back an open
                        // transaction. SQL Server also resets the session's other state, such as
                        // temporary tables and SET options.
                        if ((status & 0x08) != 0 && _runner.InTransaction)
                            _runner.Exec("ROLLBACK");
                        Serve(type, payload);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
                // The client went away: the session ends quietly.
            }
            finally
            {
                _db?.Dispose();
            }
        }

        private void Serve(byte type, byte[] payload)
        {
            var reply = new TokenWriter();
            try
            {
                switch (type)
                {
                    case 0x12: Send(PreLoginReply()); return;
                    case 0x10: LoginReply(reply); break;
                    case 0x01: Batch(reply, payload); break;
                    case 0x03: Rpc(reply, payload); break;
                    case 0x0E: TransactionRequest(reply, payload); break;
                    case 0x06: reply.Done(TokenDone, 0x20, 0, 0); break;
                    default: throw new NotSupportedException($"message type 0x{type:X2}");
                }
            }
            catch (Exception e) when (!(e is IOException || e is SocketException))
            {
                reply = new TokenWriter();
                // Every failure is reported as error 50000 with the SQLite message text. SQL
                // Server instead sends its own error numbers and wording, for example 208 and
                // "Invalid object name" for a missing table.
                reply.Error(e.Message, 50000);
                reply.Done(TokenDone, 0x02, 0, 0);
            }
            Send(reply.ToArray());
        }

        private bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            type = status = 0;
            payload = null;
            var message = new MemoryStream();
            var first = true;
            while (true)
            {
                var header = ReadExactly(8);
                if (header == null)
                    return false;
                if (first)
                {
                    type = header[0];
                    status = header[1];
                    first = false;
                }
                var length = (header[2] << 8) | header[3];
                var body = ReadExactly(length - 8);
                if (body == null)
                    return false;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    break;
            }
            payload = message.ToArray();
            return true;
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = _stream.Read(buffer, read, count - read);
                if (n == 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        /// <summary>Sends a reply message (type 0x04), split into packets of at most PacketSize bytes.</summary>
        private void Send(byte[] message)
        {
            var offset = 0;
            byte id = 1;
            do
            {
                var chunk = Math.Min(PacketSize - 8, message.Length - offset);
                var last = offset + chunk >= message.Length;
                var packet = new byte[chunk + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[6] = id++;
                Buffer.BlockCopy(message, offset, packet, 8, chunk);
                _stream.Write(packet, 0, packet.Length);
                offset += chunk;
            } while (offset < message.Length);
            _stream.Flush();
        }

        private static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS, then the data.
            byte[][] data =
            {
                new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00 }, new byte[] { 0x02 }, new byte[] { 0x00 },
                new byte[0], new byte[] { 0x00 }
            };
            var reply = new List<byte>();
            var offset = data.Length * 5 + 1;
            for (var i = 0; i < data.Length; i++)
            {
                reply.AddRange(new[] { (byte)i, (byte)(offset >> 8), (byte)offset, (byte)0, (byte)data[i].Length });
                offset += data[i].Length;
            }
            reply.Add(0xFF);
            foreach (var d in data)
                reply.AddRange(d);
            return reply.ToArray();
        }

        /// <summary>
        /// The LOGIN7 payload is never read, so any user, password and database are accepted and
        /// master is always reported. SQL Server checks the credentials and switches to the
        /// requested database.
        /// </summary>
        private static void LoginReply(TokenWriter reply)
        {
            reply.EnvChange(1, TokenWriter.BVarChar("master"), TokenWriter.BVarChar("master"));
            reply.EnvChange(7, TokenWriter.BVarByte(TokenWriter.Collation), TokenWriter.BVarByte(new byte[0]));
            reply.EnvChange(4, TokenWriter.BVarChar(PacketSize.ToString()), TokenWriter.BVarChar(PacketSize.ToString()));
            var name = TokenWriter.BVarChar("SqlServerStandIn");
            reply.Byte(0xAD);
            reply.UShort((ushort)(1 + 4 + name.Length + 4));
            reply.Byte(1);
            reply.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            reply.Bytes(name);
            reply.Bytes(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
            reply.Done(TokenDone, 0, 0, 0);
        }

        private static int SkipAllHeaders(byte[] payload) => BitConverter.ToInt32(payload, 0);

        private void Batch(TokenWriter reply, byte[] payload)
        {
            var start = SkipAllHeaders(payload);
            var sql = Encoding.Unicode.GetString(payload, start, payload.Length - start);
            var results = _runner.Run(sql, null, out var error);
            WriteResults(reply, results, error, TokenDone, true);
        }

        private void Rpc(TokenWriter reply, byte[] payload)
        {
            var r = new BinaryReader(new MemoryStream(payload));
            r.ReadBytes(SkipAllHeaders(payload));
            var nameLength = r.ReadUInt16();
            string procedure;
            if (nameLength == 0xFFFF)
            {
                var id = r.ReadUInt16();
                // Only special procedure id 10 is recognised in this stub. SQL Server also runs
                // the other numbered procedures, such as sp_prepare and sp_execute.
                procedure = id == 10 ? "sp_executesql" : $"#{id}";
            }
            else
            {
                procedure = Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            }
            r.ReadUInt16();
            var values = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                var name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                // Each parameter's status flags are skipped, so output parameters never get values
                // back. SQL Server returns them in RETURNVALUE tokens.
                r.ReadByte();
                values.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }

            string sql;
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var first = 0;
            if (SqliteRunner.ProcedureName(procedure).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                sql = values[0].Value as string;
                first = 2;
            }
            else if (!_server.Procedures.TryGetValue(SqliteRunner.ProcedureName(procedure), out sql))
            {
                reply.Error($"Could not find stored procedure '{procedure}'.", 2812);
                reply.Done(TokenDoneProc, 0x02, 0, 0);
                return;
            }
            for (var i = first; i < values.Count; i++)
                parameters[values[i].Key] = values[i].Value;
            var results = _runner.Run(sql, parameters, out var error);
            WriteResults(reply, results, error, TokenDoneInProc, false);
            if (error != null)
            {
                reply.Done(TokenDoneProc, 0x02, 0, 0);
                return;
            }
            reply.Byte(0x79);
            // The return status is always 0 in this stub. SQL Server sends the value of the
            // procedure's RETURN statement.
            reply.Int(0);
            reply.Done(TokenDoneProc, 0, 0, 0);
        }

        /// <summary>Writes each result; with final set, the last DONE ends the reply.</summary>
        private static void WriteResults(TokenWriter reply, List<StatementResult> results, string error, byte doneToken, bool final)
        {
            for (var i = 0; i < results.Count; i++)
            {
                var result = results[i];
                var more = !final || error != null || i < results.Count - 1;
                if (result.Names != null)
                {
                    reply.ColMetadata(result);
                    foreach (var row in result.Rows)
                        reply.Row(result, row);
                }
                var status = (ushort)((more ? 0x01 : 0) | (result.HasCount ? 0x10 : 0));
                reply.Done(doneToken, status, result.CurCmd, result.Count);
            }
            if (error != null)
            {
                reply.Error(error, 50000);
                if (final)
                    reply.Done(TokenDone, 0x02, 0, 0);
            }
            else if (final && results.Count == 0)
            {
                reply.Done(TokenDone, 0, 0, 0);
            }
        }

        private void TransactionRequest(TokenWriter reply, byte[] payload)
        {
            var request = BitConverter.ToUInt16(payload, SkipAllHeaders(payload));
            string error;
            switch (request)
            {
                case 5:
                    error = _runner.Exec("BEGIN");
                    if (error != null) break;
                    _transaction = BitConverter.GetBytes(++_transactionCount);
                    reply.EnvChange(8, TokenWriter.BVarByte(_transaction), TokenWriter.BVarByte(new byte[0]));
                    break;
                case 7:
                case 8:
                    error = _runner.Exec(request == 7 ? "COMMIT" : "ROLLBACK");
                    if (error != null) break;
                    reply.EnvChange(request == 7 ? (byte)10 : (byte)9, TokenWriter.BVarByte(new byte[0]), TokenWriter.BVarByte(_transaction));
                    _transaction = new byte[0];
                    break;
                default:
                    // Only begin, commit and rollback are handled; a save-transaction request
                    // throws here, while SQL Server supports it.
                    throw new NotSupportedException($"transaction manager request {request}");
            }
            if (error != null)
            {
                reply.Error(error, 50000);
                reply.Done(TokenDone, 0x02, 0, 0);
                return;
            }
            reply.Done(TokenDone, 0, 0, 0);
        }

        /// <summary>Reads a parameter's TYPE_INFO and value as SqlClient sends them.</summary>
        private static object ReadValue(BinaryReader r)
        {
            var type = r.ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                case 0x6F: // DATETIMEN
                {
                    r.ReadByte();
                    var length = r.ReadByte();
                    if (length == 0) return DBNull.Value;
                    var b = r.ReadBytes(length);
                    if (type == 0x68) return b[0] != 0;
                    if (type == 0x6D) return length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                    if (type == 0x6F)
                        return length == 4
                            ? TokenWriter.Epoch.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                            : TokenWriter.Epoch.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                    switch (length)
                    {
                        case 1: return (long)b[0];
                        case 2: return (long)BitConverter.ToInt16(b, 0);
                        case 4: return (long)BitConverter.ToInt32(b, 0);
                        default: return BitConverter.ToInt64(b, 0);
                    }
                }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                {
                    r.ReadByte();
                    r.ReadByte();
                    var scale = r.ReadByte();
                    var length = r.ReadByte();
                    if (length == 0) return DBNull.Value;
                    var positive = r.ReadByte() == 1;
                    var magnitude = new byte[16];
                    Buffer.BlockCopy(r.ReadBytes(length - 1), 0, magnitude, 0, length - 1);
                    return new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4),
                        BitConverter.ToInt32(magnitude, 8), !positive, scale);
                }
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // VARCHAR
                case 0xAF: // CHAR
                case 0xA5: // VARBINARY
                case 0xAD: // BINARY
                {
                    var max = r.ReadUInt16();
                    if (type != 0xA5 && type != 0xAD) r.ReadBytes(5);
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        data = null;
                        if (r.ReadUInt64() != ulong.MaxValue)
                        {
                            var all = new MemoryStream();
                            uint chunk;
                            while ((chunk = r.ReadUInt32()) != 0)
                                all.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
                            data = all.ToArray();
                        }
                    }
                    else
                    {
                        var length = r.ReadUInt16();
                        data = length == 0xFFFF ? null : r.ReadBytes(length);
                    }
                    if (data == null) return DBNull.Value;
                    if (type == 0xE7 || type == 0xEF) return Encoding.Unicode.GetString(data);
                    if (type == 0xA7 || type == 0xAF) return Encoding.Latin1.GetString(data);
                    return data;
                }
                default:
                    // Parameter types not listed above throw in this stub. SQL Server accepts
                    // them, for example uniqueidentifier and money.
                    throw new NotSupportedException($"parameter type 0x{type:X2}");
            }
        }
    }
}
