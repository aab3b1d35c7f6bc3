// Runs each operation of CSharp.SqlServer once. Usage: dotnet run --project example -- "CONNECTION STRING"
using System;
using System.Data;
using System.Data.SqlClient;
using CSharp.SqlServer;

// args[0] must be the connection string. Run without an argument, the indexer throws
// IndexOutOfRangeException before anything connects.
var helper = new SqlServerHelper(args[0]);

helper.OpenConnect();
Console.WriteLine("OpenConnect: ok");

// Dropping the table first lets the example run again on the same database, because the CREATE
// TABLE that follows fails when Items already exists.
helper.ExecuteNonQuery("DROP TABLE IF EXISTS Items");
helper.ExecuteNonQuery("CREATE TABLE Items (Id INT, Name NVARCHAR(50))");
Console.WriteLine("created table Items");

const string insert = "INSERT INTO Items (Id, Name) VALUES (@id, @name)";
var rows = helper.ExecuteNonQuery(insert, new[] { new SqlParameter("@id", 1), new SqlParameter("@name", "pen") });
// Both inserts use the same SQL but pass the parameters in two forms: a SqlParameter array and a
// Parameter built with its indexer. Each insert affects one row, so rows prints 2.
rows += helper.ExecuteNonQuery(insert, new Parameter { ["@id"] = 2, ["@name"] = "cup" });
Console.WriteLine($"inserted rows: {rows}");

Console.WriteLine($"ExecuteScalar count: {helper.ExecuteScalar("SELECT COUNT(*) FROM Items")}");

using (var reader = helper.ExecuteReader("SELECT Id, Name FROM Items ORDER BY Id"))
    while (reader.Read())
        Console.WriteLine($"ExecuteReader row: {reader.GetInt32(0)} {reader.GetString(1)}");

var table = helper.FillDataTable("SELECT Id, Name FROM Items");
Console.WriteLine($"FillDataTable: {table.Rows.Count} rows, {table.Columns.Count} columns");

var set = helper.FillDataSet("SELECT Id FROM Items; SELECT Name FROM Items");
Console.WriteLine($"FillDataSet: {set.Tables.Count} tables");

using (var xml = helper.ExecuteXmlReader("SELECT Id, Name FROM Items FOR XML RAW"))
    while (xml.Read())
        Console.WriteLine($"ExecuteXmlReader: <{xml.Name} Id=\"{xml.GetAttribute("Id")}\" Name=\"{xml.GetAttribute("Name")}\"/>");

using (var conn = helper.CreateConnection())
{
    conn.Open();
    using (var trans = conn.BeginTransaction())
    {
        // The insert of Id 3 goes through the transaction and is rolled back, so the count printed
        // next still shows only the two earlier rows.
        helper.ExecuteNonQuery(trans, insert, new Parameter { ["@id"] = 3, ["@name"] = "ink" });
        trans.Rollback();
    }
}
Console.WriteLine($"count after a rolled-back insert: {helper.ExecuteScalar("SELECT COUNT(*) FROM Items")}");

helper.ExecuteNonQuery("CREATE PROCEDURE GetItemName @id INT AS SELECT Name FROM Items WHERE Id = @id");
// With CommandType.StoredProcedure, the first argument is the procedure's name rather than SQL
// text. For @id 2 the procedure returns "cup".
var name = helper.ExecuteScalar("GetItemName", new Parameter { ["@id"] = 2 }, CommandType.StoredProcedure);
Console.WriteLine($"stored procedure GetItemName(2): {name}");

// After the rollback only Ids 1 and 2 remain, and only 2 is above 1, so this prints 1.
var count = await helper.ExecuteScalarAsync("SELECT COUNT(*) FROM Items WHERE Id > @id", new Parameter { ["@id"] = 1 });
Console.WriteLine($"ExecuteScalarAsync count of Id > 1: {count}");
