// A stand-in for SQL Server: speaks enough TDS for System.Data.SqlClient and runs the SQL on SQLite.
// This part runs one batch on a session's SQLite connection, statement by statement, and keeps
// procedures made with CREATE PROCEDURE; FOR XML RAW / AUTO is answered here too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>SQL Server column types the stand-in answers with.</summary>
    internal enum ColumnType { Int, BigInt, Bit, Float, DateTime, NVarChar, NVarCharMax }

    /// <summary>What one statement gave: a result set (Names set) or a count.</summary>
    internal sealed class StatementResult
    {
        public string[] Names;
        public ColumnType[] Types;
        public List<object[]> Rows;
        public ushort CurCmd;
        public long Count;
        public bool HasCount;
    }

    internal sealed class SqliteRunner
    {
        public const string XmlColumn = "XML_F52E2B61-18A1-11d1-B105-00805F49916B";

        private static readonly Regex CreateProc = new Regex(
            @"^\s*CREATE\s+PROC(?:EDURE)?\s+([^\s(]+)(.*?)\s+AS\s+(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex ForXml = new Regex(
            @"^(.*?)\s+FOR\s+XML\s+(RAW|AUTO)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex FromTable = new Regex(@"\bFROM\s+([\[\]\w\.]+)", RegexOptions.IgnoreCase);

        private readonly StandInServer _server;
        private readonly SqliteConnection _conn;

        public SqliteRunner(StandInServer server, SqliteConnection conn)
        {
            _server = server;
            _conn = conn;
        }

        /// <summary>Whether the session's SQLite connection is inside a transaction.</summary>
        public bool InTransaction => raw.sqlite3_get_autocommit(_conn.Handle) == 0;

        /// <summary>Runs BEGIN, COMMIT or ROLLBACK; returns SQLite's error message, or null.</summary>
        public string Exec(string sql)
        {
            var rc = raw.sqlite3_exec(_conn.Handle, sql, out string message);
            return rc == raw.SQLITE_OK ? null : message ?? raw.sqlite3_errmsg(_conn.Handle).utf8_to_string();
        }

        /// <summary>Normalizes a procedure name: no brackets, no schema.</summary>
        public static string ProcedureName(string name)
        {
            name = name.Replace("[", "").Replace("]", "");
            // Because the schema is dropped, dbo.P and other.P share one entry here, while SQL
            // Server keeps them as two separate procedures.
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        /// <summary>
        /// Runs a batch with its parameters (bound by name). Returns the results of the statements
        /// that ran; error is SQLite's message when a statement failed, and nothing after it ran.
        /// </summary>
        public List<StatementResult> Run(string sql, IDictionary<string, object> parameters, out string error)
        {
            var results = new List<StatementResult>();
            error = null;
            var create = CreateProc.Match(sql);
            if (create.Success)
            {
                // Unlike SQL Server, the body is stored as text without being parsed, and creating
                // a procedure again under the same name silently replaces the first one instead of
                // failing because the object already exists.
                _server.Procedures[ProcedureName(create.Groups[1].Value)] = create.Groups[3].Value;
                results.Add(new StatementResult());
                return results;
            }
            string xmlMode = null;
            // This only detects a FOR XML RAW or AUTO clause that ends the whole batch, and only
            // the last result set becomes XML; SQL Server applies FOR XML to its own statement
            // wherever that statement stands.
            var forXml = ForXml.Match(sql);
            if (forXml.Success)
            {
                sql = forXml.Groups[1].Value;
                xmlMode = forXml.Groups[2].Value.ToUpperInvariant();
            }
            var db = _conn.Handle;
            var rest = sql;
            while (!string.IsNullOrWhiteSpace(rest))
            {
                if (raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt stmt, out string tail) != raw.SQLITE_OK)
                {
                    error = raw.sqlite3_errmsg(db).utf8_to_string();
                    stmt?.Dispose();
                    return results;
                }
                var text = rest.Substring(0, rest.Length - (tail?.Length ?? 0));
                rest = tail;
                if (stmt == null || stmt.IsInvalid)
                    continue;
                using (stmt)
                {
                    Bind(stmt, parameters);
                    var result = Step(db, stmt, text, out error);
                    // A failing statement ends the batch here, while SQL Server by default goes on
                    // to the next statement after most statement-level errors.
                    if (error != null)
                        return results;
                    results.Add(result);
                }
            }
            if (xmlMode != null && results.Count > 0 && results[results.Count - 1].Names != null)
                results[results.Count - 1] = ToXml(results[results.Count - 1], xmlMode, sql);
            return results;
        }

        private static void Bind(sqlite3_stmt stmt, IDictionary<string, object> parameters)
        {
            var count = raw.sqlite3_bind_parameter_count(stmt);
            for (var i = 1; i <= count; i++)
            {
                var name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                // A parameter the caller did not send stays unbound and reads as NULL in SQLite,
                // where SQL Server would fail the batch with an undeclared-variable error.
                if (name == null || parameters == null || !parameters.TryGetValue(name, out var value))
                    continue;
                switch (value)
                {
                    case null:
                    case DBNull _:
                        raw.sqlite3_bind_null(stmt, i);
                        break;
                    case bool b:
                        raw.sqlite3_bind_int64(stmt, i, b ? 1 : 0);
                        break;
                    case byte _:
                    case short _:
                    case int _:
                    case long _:
                        raw.sqlite3_bind_int64(stmt, i, Convert.ToInt64(value));
                        break;
                    case float _:
                    case double _:
                    // Decimals become doubles here, so digits beyond double precision are lost,
                    // which a SQL Server decimal column would keep.
                    case decimal _:
                        raw.sqlite3_bind_double(stmt, i, Convert.ToDouble(value, CultureInfo.InvariantCulture));
                        break;
                    case DateTime d:
                        raw.sqlite3_bind_text(stmt, i, d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
                        break;
                    case byte[] bytes:
                        raw.sqlite3_bind_blob(stmt, i, bytes);
                        break;
                    default:
                        raw.sqlite3_bind_text(stmt, i, Convert.ToString(value, CultureInfo.InvariantCulture));
                        break;
                }
            }
        }

        private static StatementResult Step(sqlite3 db, sqlite3_stmt stmt, string text, out string error)
        {
            error = null;
            var columns = raw.sqlite3_column_count(stmt);
            if (columns == 0)
            {
                if (raw.sqlite3_step(stmt) != raw.SQLITE_DONE)
                {
                    error = raw.sqlite3_errmsg(db).utf8_to_string();
                    return null;
                }
                var verb = Regex.Match(text, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
                ushort cmd = verb == "INSERT" ? (ushort)0xC3 : verb == "DELETE" ? (ushort)0xC4 : verb == "UPDATE" ? (ushort)0xC5 : (ushort)0;
                return new StatementResult { CurCmd = cmd, HasCount = cmd != 0, Count = cmd != 0 ? raw.sqlite3_changes(db) : 0 };
            }
            var result = new StatementResult
            {
                Names = new string[columns],
                Types = new ColumnType[columns],
                Rows = new List<object[]>(),
                CurCmd = 0xC1,
                HasCount = true
            };
            int rc;
            while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
            {
                var row = new object[columns];
                for (var i = 0; i < columns; i++)
                {
                    switch (raw.sqlite3_column_type(stmt, i))
                    {
                        case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(stmt, i); break;
                        case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(stmt, i); break;
                        case raw.SQLITE_NULL: row[i] = null; break;
                        default: row[i] = raw.sqlite3_column_text(stmt, i).utf8_to_string(); break;
                    }
                }
                result.Rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE)
            {
                error = raw.sqlite3_errmsg(db).utf8_to_string();
                return null;
            }
            for (var i = 0; i < columns; i++)
            {
                result.Names[i] = raw.sqlite3_column_name(stmt, i).utf8_to_string();
                result.Types[i] = TypeOf(raw.sqlite3_column_decltype(stmt, i).utf8_to_string(), result.Rows, i);
            }
            result.Count = result.Rows.Count;
            return result;
        }

        /// <summary>The declared type decides where there is one; otherwise the values do.</summary>
        private static ColumnType TypeOf(string declared, List<object[]> rows, int column)
        {
            var d = (declared ?? "").ToUpperInvariant();
            if (d.Contains("BIGINT")) return ColumnType.BigInt;
            if (d.Contains("INT")) return ColumnType.Int;
            if (d.StartsWith("BIT")) return ColumnType.Bit;
            if (d.Contains("FLOA") || d.Contains("REAL") || d.Contains("DOUB")) return ColumnType.Float;
            if (d.Contains("DATE") || d.Contains("TIME")) return ColumnType.DateTime;
            bool text = d.Contains("CHAR") || d.Contains("TEXT") || d.Contains("CLOB");
            bool anyText = false, anyReal = false, anyBig = false, anyLong = false;
            foreach (var row in rows)
            {
                switch (row[column])
                {
                    case long l:
                        if (l < int.MinValue || l > int.MaxValue) anyBig = true;
                        break;
                    case double _:
                        anyReal = true;
                        break;
                    case string _:
                        anyText = true;
                        break;
                }
            }
            if (text || anyText)
            {
                foreach (var row in rows)
                    if (row[column] != null && row[column].ToString().Length > 4000) anyLong = true;
                return anyLong ? ColumnType.NVarCharMax : ColumnType.NVarChar;
            }
            if (anyReal) return ColumnType.Float;
            return anyBig ? ColumnType.BigInt : ColumnType.Int;
        }

        /// <summary>One row of one nvarchar(max) column: one element a row, each non-NULL column an attribute.</summary>
        private static StatementResult ToXml(StatementResult rows, string mode, string sql)
        {
            var element = "row";
            if (mode == "AUTO")
            {
                var table = FromTable.Match(sql);
                element = table.Success ? ProcedureName(table.Groups[1].Value) : "row";
            }
            var xml = new StringBuilder();
            foreach (var row in rows.Rows)
            {
                xml.Append('<').Append(XmlConvert.EncodeLocalName(element));
                for (var i = 0; i < row.Length; i++)
                {
                    if (row[i] == null) continue;
                    var value = row[i] is double f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(row[i], CultureInfo.InvariantCulture);
                    xml.Append(' ').Append(XmlConvert.EncodeLocalName(rows.Names[i]))
                        .Append("=\"").Append(SecurityElement.Escape(value)).Append('"');
                }
                xml.Append("/>");
            }
            var result = new StatementResult
            {
                Names = new[] { XmlColumn },
                Types = new[] { ColumnType.NVarCharMax },
                Rows = new List<object[]>(),
                CurCmd = 0xC1,
                HasCount = true
            };
            // The whole document is returned as one row, whereas SQL Server splits FOR XML output
            // across several rows of 2033 characters each.
            if (rows.Rows.Count > 0)
                result.Rows.Add(new object[] { xml.ToString() });
            result.Count = result.Rows.Count;
            return result;
        }
    }
}
