using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Xunit;

namespace CSharp.SqlServer.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another rather than in parallel and hands
    /// them all the same fixture instance.
    /// </summary>
    [Collection("stand-in")]
    public class DatabaseTests
    {
        private readonly string _cs;
        private readonly SqlServerHelper _helper;

        public DatabaseTests(StandInFixture fixture)
        {
            _cs = fixture.ConnectionString;
            // xUnit creates a new class instance for every test, so each test gets its own helper
            // on the shared connection string.
            _helper = new SqlServerHelper(_cs);
        }

        /// <summary>Creates a table of its own for one test, with the rows (1, 'a') and (2, NULL).</summary>
        private string Table(string name)
        {
            _helper.ExecuteNonQuery($"CREATE TABLE {name} (Id INT, Name NVARCHAR(20))");
            var insert = $"INSERT INTO {name} (Id, Name) VALUES (@id, @name)";
            _helper.ExecuteNonQuery(insert, new Parameter { ["@id"] = 1, ["@name"] = "a" });
            // DBNull.Value makes row 2's Name a SQL NULL. The scalar and reader tests rely on that
            // null.
            _helper.ExecuteNonQuery(insert, new Parameter { ["@id"] = 2, ["@name"] = DBNull.Value });
            return name;
        }

        /// <summary>
        /// Elements reads the whole stream, records each element as name and Id, then disposes the
        /// reader. For FOR XML RAW over the two rows this yields "row:1" and "row:2".
        /// </summary>
        private static List<string> Elements(XmlReader xml)
        {
            var names = new List<string>();
            using (xml)
                while (xml.Read())
                    if (xml.NodeType == XmlNodeType.Element)
                        names.Add(xml.Name + ":" + xml.GetAttribute("Id"));
            return names;
        }

        [Fact]
        public async Task ConnectionsOpenAndCreatedConnectionsCarryCalls()
        {
            // These four calls carry no assertion, so they only have to complete without throwing.
            _helper.OpenConnect();
            _helper.ExecuteConnect(_cs);
            await _helper.OpenConnectAsync(_cs);
            await _helper.ExecuteConnectAsync();

            var t = Table("ConnItems");
            using (var conn = _helper.CreateConnection())
            {
                Assert.Equal(2, Convert.ToInt32(_helper.ExecuteScalar(conn, $"SELECT COUNT(*) FROM {t}")));
                // The test expects the connection to be left open after the scalar call. The
                // reader test below expects the opposite once its reader closes.
                Assert.Equal(ConnectionState.Open, conn.State);
            }
        }

        [Fact]
        public async Task ExecuteNonQueryReturnsRowsAffected()
        {
            var t = Table("NonQueryItems");
            // The UPDATE changes no values, yet both rows it matches are counted, giving 2.
            Assert.Equal(2, _helper.ExecuteNonQuery(_cs, $"UPDATE {t} SET Name = Name"));
            Assert.Equal(1, _helper.ExecuteNonQuery($"DELETE FROM {t} WHERE Id = @id", new Parameter { ["@id"] = 2 }));
            using (var conn = _helper.CreateConnection())
                Assert.Equal(1, _helper.ExecuteNonQuery(conn, $"INSERT INTO {t} (Id) VALUES (@id)", new[] { new SqlParameter("@id", 3) }));
            // Trace: the table starts with Ids 1 and 2; deleting Id 2 leaves 1; inserting 3 leaves
            // 1 and 3. Deleting everything therefore reports 2.
            Assert.Equal(2, await _helper.ExecuteNonQueryAsync($"DELETE FROM {t}"));
        }

        [Fact]
        public async Task TransactionsKeepCommittedRowsOnly()
        {
            var t = Table("TxItems");
            var insert = $"INSERT INTO {t} (Id) VALUES (@id)";
            using (var conn = _helper.CreateConnection())
            {
                conn.Open();
                using (var trans = conn.BeginTransaction())
                {
                    Assert.Equal(1, _helper.ExecuteNonQuery(trans, insert, new Parameter { ["@id"] = 10 }));
                    trans.Commit();
                }
                using (var trans = conn.BeginTransaction())
                {
                    Assert.Equal(1, await _helper.ExecuteNonQueryAsync(trans, insert, new Parameter { ["@id"] = 11 }));
                    trans.Rollback();
                }
                using (var trans = conn.BeginTransaction())
                {
                    _helper.ExecuteNonQuery(trans, insert, new Parameter { ["@id"] = 12 });
                    trans.Rollback();
                }
            }
            // Id 10 is committed, while 11 (async insert) and 12 (sync insert) are rolled back.
            // The filter Id >= 10 hides Table's rows 1 and 2, so exactly 10 must remain.
            Assert.Equal(new long[] { 10 }, _helper.FillDataTable($"SELECT Id FROM {t} WHERE Id >= @id", new Parameter { ["@id"] = 10 })
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0])));
        }

        [Fact]
        public async Task ExecuteScalarGivesValueNullOrDBNull()
        {
            var sql = $"SELECT Name FROM {Table("ScalarItems")} WHERE Id = @id";
            Parameter Id(int id) => new Parameter { ["@id"] = id };
            Assert.Equal("a", _helper.ExecuteScalar(sql, Id(1)));
            // Id 99 matches no row and gives null, while Id 2 matches a row whose Name is NULL and
            // gives DBNull.Value. This separates "no row" from "null value".
            Assert.Null(_helper.ExecuteScalar(_cs, sql, Id(99)));
            Assert.Equal(DBNull.Value, _helper.ExecuteScalar(sql, Id(2)));
            Assert.Equal("a", await _helper.ExecuteScalarAsync(_cs, sql, Id(1)));
            Assert.Null(await _helper.ExecuteScalarAsync(sql, Id(99)));
            using (var conn = _helper.CreateConnection())
                Assert.Equal(DBNull.Value, await _helper.ExecuteScalarAsync(conn, sql, Id(2)));
        }

        [Fact]
        public async Task ExecuteReaderClosesItsConnectionWithTheReader()
        {
            var t = Table("ReaderItems");
            using (var reader = _helper.ExecuteReader(_cs, $"SELECT Id, Name FROM {t} ORDER BY Id"))
            {
                Assert.True(reader.Read());
                Assert.Equal(1, reader.GetInt32(0));
                Assert.True(reader.Read());
                Assert.True(reader.IsDBNull(1));
                // A third Read returns false because Table inserted exactly two rows.
                Assert.False(reader.Read());
            }

            using (var conn = _helper.CreateConnection())
            {
                var reader = await _helper.ExecuteReaderAsync(conn, $"SELECT Id FROM {t}");
                Assert.True(await reader.ReadAsync());
                reader.Close();
                // The test expects closing the reader to also close the connection that was passed
                // in.
                Assert.Equal(ConnectionState.Closed, conn.State);

                var error = Assert.Throws<SqlException>(() => _helper.ExecuteReader(conn, "SELECT Id FROM NoSuchTable"));
                Assert.Contains("no such table", error.Message);
                // After a failing query, the test expects the passed connection to be closed
                // again, on both the sync and async paths.
                Assert.Equal(ConnectionState.Closed, conn.State);

                await Assert.ThrowsAsync<SqlException>(() => _helper.ExecuteReaderAsync(conn, "SELECT Id FROM NoSuchTable"));
                Assert.Equal(ConnectionState.Closed, conn.State);
            }
        }

        [Fact]
        public async Task ExecuteXmlReaderReadsForXmlRaw()
        {
            var t = Table("XmlItems");
            var sql = $"SELECT Id, Name FROM {t} ORDER BY Id FOR XML RAW";
            var expected = new List<string> { "row:1", "row:2" };
            using (var conn = _helper.CreateConnection())
            {
                Assert.Equal(expected, Elements(_helper.ExecuteXmlReader(conn, sql)));
                Assert.Equal(expected, Elements(await _helper.ExecuteXmlReaderAsync(conn, sql)));
            }
            Assert.Equal(expected, Elements(_helper.ExecuteXmlReader(_cs, sql)));
            Assert.Equal(expected, Elements(await _helper.ExecuteXmlReaderAsync(_cs, sql)));

            // XML past the reader's first buffer is still read after the connection is disposed.
            var wide = $"SELECT Id, @pad AS Pad FROM {t} ORDER BY Id FOR XML RAW";
            // Each of the two rows carries 20000 padding characters, so the XML is far longer than
            // the first read, and Elements keeps reading after the call has returned.
            var pad = new Parameter { ["@pad"] = new string('x', 20000) };
            Assert.Equal(expected, Elements(_helper.ExecuteXmlReader(_cs, wide, pad)));
            Assert.Equal(expected, Elements(await _helper.ExecuteXmlReaderAsync(wide, pad)));
        }

        [Fact]
        public async Task FillDataTableAndDataSetHoldTheResultSets()
        {
            var t = Table("FillItems");
            var table = _helper.FillDataTable(_cs, $"SELECT Id, Name FROM {t}");
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new[] { "Id", "Name" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, (await _helper.FillDataTableAsync($"SELECT Id FROM {t}")).Rows.Count);

            var sql = $"SELECT Id FROM {t}; SELECT Id, Name FROM {t} WHERE Id = @id";
            var set = _helper.FillDataSet(sql, new Parameter { ["@id"] = 1 });
            // The first SELECT returns both rows and the second returns only Id 1, giving table
            // row counts 2 and 1. The second table's columns are Id and Name.
            Assert.Equal(new[] { 2, 1 }, set.Tables.Cast<DataTable>().Select(x => x.Rows.Count));
            Assert.Equal(2, set.Tables[1].Columns.Count);
            using (var conn = _helper.CreateConnection())
                Assert.Equal(2, (await _helper.FillDataSetAsync(conn, sql, new Parameter { ["@id"] = 1 })).Tables.Count);
        }

        [Fact]
        public void StoredProceduresRunByArgumentOrByConstructor()
        {
            var t = Table("ProcItems");
            _helper.ExecuteNonQuery($"CREATE PROCEDURE AddProcItem @id INT, @name NVARCHAR(20) AS INSERT INTO {t} (Id, Name) VALUES (@id, @name)");
            // The procedure call inserts (3, 'c') and affects one row. The next procedure reads
            // that row back.
            Assert.Equal(1, _helper.ExecuteNonQuery("AddProcItem", new Parameter { ["@id"] = 3, ["@name"] = "c" },
                CommandType.StoredProcedure));

            _helper.ExecuteNonQuery($"CREATE PROCEDURE GetProcItemName @id INT AS SELECT Name FROM {t} WHERE Id = @id");
            // The service is built with CommandType.StoredProcedure, so a bare procedure name runs
            // without a command type argument. Typing the variable as IDatabase sends the call
            // through the interface.
            IDatabase service = new SqlServerService(_cs, CommandType.StoredProcedure);
            Assert.Equal("c", service.ExecuteScalar("GetProcItemName", new[] { new SqlParameter("@id", 3) }));
        }

        [Fact]
        public void ParametersBindInEveryFormAndDetachAfterEachCall()
        {
            var t = Table("ParamItems");
            var select = $"SELECT COUNT(*) FROM {t} WHERE Id = @id";
            var parameters = new[] { new SqlParameter("@id", 1) };
            Assert.Equal(1, Convert.ToInt32(_helper.ExecuteScalar(select, parameters)));
            // ADO.NET refuses a SqlParameter that already belongs to another command's collection,
            // so reusing the array here passes only if the first call released it. COUNT(*) always
            // yields one result row, so Rows.Count is 1 whatever the count.
            Assert.Equal(1, _helper.FillDataTable(select, parameters).Rows.Count);

            var list = new List<SqlParameter> { new SqlParameter("@id", 2) };
            Assert.Equal(1, Convert.ToInt32(_helper.ExecuteScalar(_cs, select, list)));
            Assert.Equal(1, _helper.ExecuteNonQuery($"UPDATE {t} SET Name = @name WHERE Id = @id",
                new ParameterCollection { ["@id"] = 2, ["@name"] = "b" }));
            // Row 2's Name was NULL until the UPDATE above set it to "b", so reading "b" back
            // shows the ParameterCollection bound both values.
            Assert.Equal("b", _helper.ExecuteScalar($"SELECT Name FROM {t} WHERE Id = @id", new Parameter { ["@id"] = 2 }));
        }

        [Fact]
        public async Task BadSqlThrowsWithTheServersMessage()
        {
            var error = Assert.Throws<SqlException>(() => _helper.ExecuteNonQuery("SELEC Name FROM NoSuchTable"));
            Assert.Contains("syntax error", error.Message);
            var missing = await Assert.ThrowsAsync<SqlException>(() => _helper.FillDataSetAsync("SELECT * FROM NoSuchTable"));
            Assert.Contains("no such table: NoSuchTable", missing.Message);
        }
    }
}
