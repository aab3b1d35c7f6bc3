// A stand-in for SQL Server: speaks enough TDS for System.Data.SqlClient and runs the SQL on SQLite.
// This part writes the reply tokens: ENVCHANGE, DONE, ERROR, COLMETADATA and ROW.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    internal sealed class TokenWriter
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        private readonly BinaryWriter _w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);

        public byte[] ToArray() => ((MemoryStream)_w.BaseStream).ToArray();

        public void Byte(byte value) => _w.Write(value);
        public void UShort(ushort value) => _w.Write(value);
        public void Int(int value) => _w.Write(value);
        public void Bytes(byte[] value) => _w.Write(value);

        public static byte[] BVarChar(string value)
        {
            var chars = Encoding.Unicode.GetBytes(value);
            var b = new byte[chars.Length + 1];
            b[0] = (byte)value.Length;
            Buffer.BlockCopy(chars, 0, b, 1, chars.Length);
            return b;
        }

        public static byte[] BVarByte(byte[] value)
        {
            var b = new byte[value.Length + 1];
            b[0] = (byte)value.Length;
            Buffer.BlockCopy(value, 0, b, 1, value.Length);
            return b;
        }

        private void USVarChar(string value)
        {
            _w.Write((ushort)value.Length);
            _w.Write(Encoding.Unicode.GetBytes(value));
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            _w.Write((byte)0xE3);
            _w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            _w.Write(type);
            _w.Write(newValue);
            _w.Write(oldValue);
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            _w.Write(token);
            _w.Write(status);
            _w.Write(curCmd);
            _w.Write(count);
        }

        public void Error(string message, int number)
        {
            var server = BVarChar("SqlServerStandIn");
            _w.Write((byte)0xAA);
            _w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + server.Length + 1 + 4));
            _w.Write(number);
            // The state is always 1 and the class always 16, and the line number and procedure
            // name written below are fixed as well. SQL Server reports each error's own class,
            // state, procedure and line.
            _w.Write((byte)1);
            _w.Write((byte)16);
            USVarChar(message);
            _w.Write(server);
            _w.Write((byte)0);
            _w.Write(1);
        }

        public void ColMetadata(StatementResult result)
        {
            _w.Write((byte)0x81);
            _w.Write((ushort)result.Names.Length);
            for (var i = 0; i < result.Names.Length; i++)
            {
                _w.Write(0);
                // Every column is sent with user type 0 and flagged nullable. SQL Server reports
                // the column's actual nullability.
                _w.Write((ushort)0x0001);
                switch (result.Types[i])
                {
                    case ColumnType.Int: _w.Write(new byte[] { 0x26, 4 }); break;
                    case ColumnType.BigInt: _w.Write(new byte[] { 0x26, 8 }); break;
                    case ColumnType.Bit: _w.Write(new byte[] { 0x68, 1 }); break;
                    case ColumnType.Float: _w.Write(new byte[] { 0x6D, 8 }); break;
                    case ColumnType.DateTime: _w.Write(new byte[] { 0x6F, 8 }); break;
                    default:
                        _w.Write((byte)0xE7);
                        _w.Write(result.Types[i] == ColumnType.NVarChar ? (ushort)8000 : (ushort)0xFFFF);
                        _w.Write(Collation);
                        break;
                }
                var name = result.Names[i] ?? "";
                _w.Write(BVarChar(name.Length > 128 ? name.Substring(0, 128) : name));
            }
        }

        public void Row(StatementResult result, object[] row)
        {
            _w.Write((byte)0xD1);
            for (var i = 0; i < row.Length; i++)
            {
                var value = row[i];
                var type = result.Types[i];
                if (type == ColumnType.NVarCharMax)
                {
                    if (value == null)
                    {
                        _w.Write(ulong.MaxValue);
                        continue;
                    }
                    var text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                    _w.Write((ulong)text.Length);
                    if (text.Length > 0)
                    {
                        _w.Write(text.Length);
                        _w.Write(text);
                    }
                    _w.Write(0);
                    continue;
                }
                if (type == ColumnType.NVarChar)
                {
                    if (value == null)
                    {
                        _w.Write((ushort)0xFFFF);
                        continue;
                    }
                    var text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                    _w.Write((ushort)text.Length);
                    _w.Write(text);
                    continue;
                }
                if (value == null)
                {
                    _w.Write((byte)0);
                    continue;
                }
                switch (type)
                {
                    case ColumnType.Int:
                        _w.Write((byte)4);
                        _w.Write(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                        break;
                    case ColumnType.BigInt:
                        _w.Write((byte)8);
                        _w.Write(Convert.ToInt64(value, CultureInfo.InvariantCulture));
                        break;
                    case ColumnType.Bit:
                        _w.Write((byte)1);
                        _w.Write((byte)(Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0 ? 1 : 0));
                        break;
                    case ColumnType.Float:
                        _w.Write((byte)8);
                        _w.Write(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                        break;
                    case ColumnType.DateTime:
                        var date = DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        _w.Write((byte)8);
                        _w.Write((date.Date - Epoch).Days);
                        _w.Write((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 3 / 10));
                        break;
                }
            }
        }
    }
}
