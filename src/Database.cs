/*
 * Runs single SQL Server commands asynchronously and hands back one of three results.
 * ExecuteNonQueryAsync returns the affected-row count, ExecuteScalarAsync returns the first column
 * of the first row, and ExecuteReaderAsync returns an open SqlDataReader. The overloads vary by
 * where the connection comes from: a connection-string argument, the class's ConnectionString
 * property, a caller's SqlConnection or a caller's SqlTransaction. They also vary by parameter
 * shape: none, SqlParameter[], IEnumerable<SqlParameter> or name/value pairs. Short overloads fill
 * in the command type and timeout from the CommandType and CommandTimeout properties and forward
 * to a full version. Each full version builds a new SqlCommand, passes it to PrepareCommand with
 * the connection, then executes it.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace CSharp.SqlServer
{
    /// <summary>
    /// 实现 IDatabase 接口
    ///     
    ///     可以直接对多个数据库进行操作的功能，
    ///     包括执行查询，非查询，读取 DataReader，以及事务
    ///         
    /// 该类是 抽象类，
    ///         
    /// 提供 CommandType，CommandTimeout 属性
    /// </summary>
    public abstract partial class Database : IDatabase
    {
        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdType">命令文本的类型</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, CommandType cmdType) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdTimeout">命令执行的超时时间</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, int cmdTimeout) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // Both the connection and the command live only for this call. The using blocks
            // dispose them once the awaited count is back, so nothing stays open after the method
            // returns. The catch rethrows the same exception with its stack trace intact, and
            // disposal still runs because the using blocks sit inside the try.
            try
            {
                // The connection is built from the argument, not from the ConnectionString
                // property. Each call in this family can therefore target a different database,
                // and each call pays for its own connection.
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // PrepareCommand gets the connection, the empty command, the text, type and
                    // timeout. Execution follows at once and nothing else here opens the
                    // connection. So everything the command needs to run, an open connection
                    // included, has to be in place once PrepareCommand returns.
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // SqlCommand counts the rows changed by INSERT, UPDATE and DELETE statements.
                    // Other statements, such as a SELECT or DDL, give -1. For example, an UPDATE
                    // matching 3 rows yields 3.
                    return await cmd.ExecuteNonQueryAsync();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
            SqlParameter[] cmdParameters) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <param name="cmdType">命令文本的类型</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
                    SqlParameter[] cmdParameters, CommandType cmdType) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <param name="cmdTimeout">命令执行的超时时间</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
                SqlParameter[] cmdParameters, int cmdTimeout) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Same flow as the parameterless version: a fresh connection from the argument,
            // disposed on exit. The only difference is that the caller's parameter array goes to
            // PrepareCommand along with the text.
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // The array is passed on exactly as received. A SqlParameter[] argument binds
                    // to this overload rather than the IEnumerable<SqlParameter> one, because an
                    // array is the more specific match.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    // The count is kept in a local so the parameter collection can be cleared
                    // before the value leaves the method.
                    var val = await cmd.ExecuteNonQueryAsync();
                    // A SqlParameter can belong to only one SqlParameterCollection at a time, and
                    // disposing a command does not detach its parameters. Clearing here lets the
                    // caller pass the same array to a later call without an ArgumentException.
                    // This step is skipped when execution throws.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
            IEnumerable<SqlParameter> cmdParameters) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <param name="cmdType">命令文本的类型</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <param name="cmdTimeout">命令执行的超时时间</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Non-array sequences, such as a List<SqlParameter>, bind to this overload. Apart from
            // that it follows the array version step for step.
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // The sequence goes to PrepareCommand as it is; this method does not copy or
                    // enumerate it itself.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = await cmd.ExecuteNonQueryAsync();
                    // Detaching matters most for callers who keep one list of SqlParameter objects
                    // and reuse it across several calls. Without the clear, the second call would
                    // find the objects still owned by the disposed command's collection.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <param name="cmdType">命令文本的类型</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// 执行一个语句,直接传入数据库的连接字符串和执行语句,返回有多少行受影响
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="cmdParameters">执行语句所需参数</param>
        /// <param name="cmdTimeout">命令执行的超时时间</param>
        /// <returns>受影响的行数</returns>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) =>
            await ExecuteNonQueryAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Name/value pairs, such as a Dictionary<string, object>, bind here. A bare null
            // argument matches several of the parameter-shape overloads and needs a cast to choose
            // one.
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // PrepareCommand gets the raw pairs. Whatever turns them into command
                    // parameters happens there, not in this method.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = await cmd.ExecuteNonQueryAsync();
                    // The collection is cleared just as in the SqlParameter versions, so every
                    // parameterized path leaves the command empty before it is disposed.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the connection from the class's ConnectionString property and uses the default
        /// type and timeout. A call with a single string argument lands in this family, while two
        /// string arguments select the connection-string family above.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string cmdText) =>
            await ExecuteNonQueryAsync(cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Useful for stored procedures. For example, passing CommandType.StoredProcedure makes
        /// cmdText a procedure name while the timeout stays at CommandTimeout.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string cmdText, CommandType cmdType) =>
            await ExecuteNonQueryAsync(cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// A literal such as 30 binds here and not to the CommandType overload, because it matches
        /// int exactly. The type then falls back to the CommandType property.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string cmdText, int cmdTimeout) =>
            await ExecuteNonQueryAsync(cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // The ConnectionString property is read when the call starts. Changing the property
            // later affects only later calls, never one already running.
            try
            {
                // Each call opens its own connection from the shared string, and the using block
                // disposes it on return. No connection is shared between concurrent calls on this
                // path.
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // The count is returned straight from the await. No parameters were attached
                    // here, so there is nothing to clear first.
                    return await cmd.ExecuteNonQueryAsync();
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(string cmdText, SqlParameter[] cmdParameters) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Combines the property-based connection with caller-supplied parameters. The
            // connection is disposed on exit, and the parameters are detached only after a
            // successful run.
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = await cmd.ExecuteNonQueryAsync();
                    // Frees the caller's SqlParameter objects for reuse, for example when the same
                    // array is passed again with new Value settings for the next row.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters,
                CommandType cmdType) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters,
                int cmdTimeout) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Same sequence as the array version: build, prepare, execute, clear, return. Only the
            // parameter container type differs.
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = await cmd.ExecuteNonQueryAsync();
                    // Once cleared, the command holds no reference to the caller's parameter
                    // objects when the using block disposes it.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters,
                CommandType cmdType) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters,
                int cmdTimeout) =>
            await ExecuteNonQueryAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Name/value version on the property-based connection. The pairs go to PrepareCommand
            // unchanged, and the command is cleared after a successful execution.
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = await cmd.ExecuteNonQueryAsync();
                    // Clearing keeps this path consistent with the SqlParameter overloads,
                    // whatever objects PrepareCommand placed on the command.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on a connection the caller owns. The full versions dispose only the command, never
        /// the connection, so one connection can serve several calls, and closing it remains the
        /// caller's job.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText) =>
            await ExecuteNonQueryAsync(conn, cmdText, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, CommandType cmdType) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, int cmdTimeout) =>
            await ExecuteNonQueryAsync(conn, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // Only the command is in a using block. The caller's connection keeps whatever state
            // PrepareCommand and the execution leave it in, so it can be reused or closed by the
            // caller afterwards.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    // This method does not open the connection itself. Whether a closed connection
                    // is acceptable depends entirely on PrepareCommand.
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // The count comes from the caller's connection. If the caller has an open
                    // local transaction on it, SqlCommand refuses to run unless the command is
                    // enlisted, which happens only in the SqlTransaction overloads.
                    return await cmd.ExecuteNonQueryAsync();
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters,
                    CommandType cmdType) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters,
                int cmdTimeout) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // The command is disposed at the end of the using block, but the connection passed in
            // stays untouched by disposal.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = await cmd.ExecuteNonQueryAsync();
                    // Detaching the parameters before return leaves them free for the next call on
                    // the same caller-owned connection. That is a common pattern when looping over
                    // rows with one prepared array.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText,
            IEnumerable<SqlParameter> cmdParameters) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Same caller-owned connection handling as the array version, with the parameters
            // supplied as any IEnumerable<SqlParameter>.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = await cmd.ExecuteNonQueryAsync();
                    // The clear runs only after a successful execution. On an exception, control
                    // skips straight to the rethrow with the collection still populated.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) =>
            await ExecuteNonQueryAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Name/value pairs on a caller-owned connection. As in the other full versions, only
            // the command is created and disposed here.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = await cmd.ExecuteNonQueryAsync();
                    // Empties the command's collection before return, matching the other
                    // parameterized versions.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the command inside the caller's pending SqlTransaction. The connection is taken
        /// from the transaction, and committing, rolling back and disposing stay with the caller.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText) =>
            await ExecuteNonQueryAsync(trans, cmdText, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, CommandType cmdType) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, int cmdTimeout) =>
            await ExecuteNonQueryAsync(trans, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // No connection is created or disposed on this path. The command alone is scoped to
            // the call, while the transaction and its connection outlive it.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    // SqlTransaction.Connection is null once the transaction has been committed or
                    // rolled back. The transaction must therefore still be pending when this is
                    // called.
                    PrepareCommand(trans.Connection, cmd, cmdText, cmdType, cmdTimeout);
                    // SqlCommand will not run on a connection that has a pending local transaction
                    // unless Transaction refers to it; it throws InvalidOperationException
                    // instead. The assignment comes after PrepareCommand, so this value is the one
                    // in force at execution.
                    cmd.Transaction = trans;
                    // The returned count covers only this statement. Its changes stay provisional
                    // until the caller commits the transaction.
                    return await cmd.ExecuteNonQueryAsync();
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters,
                    CommandType cmdType) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters,
                int cmdTimeout) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Array parameters inside a transaction. The steps match the parameterless transaction
            // version, with the parameters handed to PrepareCommand.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    // The connection argument is the transaction's own connection. The command
                    // therefore runs on the same session that holds the transaction's locks.
                    PrepareCommand(trans.Connection, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    // Enlisting must happen before the await below. Moving it after execution
                    // would make SqlCommand reject the call on a connection with a pending
                    // transaction.
                    cmd.Transaction = trans;
                    var val = await cmd.ExecuteNonQueryAsync();
                    // Clearing after a successful run lets the caller reuse the same array for
                    // further statements in the same transaction.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText,
            IEnumerable<SqlParameter> cmdParameters) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Sequence form of the transactional non-query. Several calls can be chained on one
            // transaction and committed together by the caller.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(trans.Connection, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    // Without this line the command would not belong to the caller's transaction
                    // and would fail to execute on its connection.
                    cmd.Transaction = trans;
                    var val = await cmd.ExecuteNonQueryAsync();
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) =>
            await ExecuteNonQueryAsync(trans, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Name/value pairs inside a transaction. Connection, enlistment and cleanup follow the
            // array version exactly.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(trans.Connection, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    // Enlists the command in the caller's transaction before it runs, as in every
                    // transactional version.
                    cmd.Transaction = trans;
                    var val = await cmd.ExecuteNonQueryAsync();
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 直接传入数据库连接字符串,返回结果集中的第一行第一列
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <returns>结果集中的第一行第一列</returns>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText) =>
            await ExecuteScalarAsync(connectionString, cmdText, CommandType, CommandTimeout);

        /// <summary>
        ///  直接传入数据库连接字符串,返回结果集中的第一行第一列
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdType">查询语句类型</param>
        /// <returns>结果集中的第一行第一列</returns>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText, CommandType cmdType) =>
            await ExecuteScalarAsync(connectionString, cmdText, cmdType, CommandTimeout);

        /// <summary>
        ///  直接传入数据库连接字符串,返回结果集中的第一行第一列
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdTimeout">执行的超时时间</param>
        /// <returns>结果集中的第一行第一列</returns>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText, int cmdTimeout) =>
            await ExecuteScalarAsync(connectionString, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // Same connection handling as the matching non-query version: a fresh connection from
            // the argument, disposed on return. The result is a single value instead of a count.
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // Only the first column of the first row is returned; any further columns,
                    // rows and result sets are discarded. An empty result gives null and a SQL
                    // NULL cell gives DBNull.Value, so callers must handle both. For example,
                    // SELECT COUNT(*) over 5 rows yields the boxed int 5.
                    return await cmd.ExecuteScalarAsync();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 直接传入数据库连接字符串,返回结果集中的第一行第一列
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdParameters">参数</param>
        /// <returns>结果集中的第一行第一列</returns>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
                SqlParameter[] cmdParameters) =>
                await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// 直接传入数据库连接字符串,返回结果集中的第一行第一列
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdParameters">参数</param>
        /// <param name="cmdType">查询语句类型</param>
        /// <returns>结果集中的第一行第一列</returns>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
                SqlParameter[] cmdParameters, CommandType cmdType) =>
                await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// 直接传入数据库连接字符串,返回结果集中的第一行第一列
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdParameters">参数</param>
        /// <param name="cmdTimeout">执行的超时时间</param>
        /// <returns>结果集中的第一行第一列</returns>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
                SqlParameter[] cmdParameters, int cmdTimeout) =>
                await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Parameterized scalar with a per-call connection string. The caller casts the
            // returned object to the expected type.
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    // The value is held in a local so the collection can be cleared before return.
                    // The boxed value does not depend on the command once read.
                    var obj = await cmd.ExecuteScalarAsync();
                    // Detaches the caller's SqlParameter objects so the same array can be passed
                    // to a later call without an ArgumentException.
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// A non-array sequence binds here. Like every short overload, it takes its missing type
        /// and timeout from the instance properties, so changing those properties changes all
        /// forwarded calls.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
            IEnumerable<SqlParameter> cmdParameters) =>
            await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) =>
            await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) =>
            await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Identical to the array version apart from the parameter container. It opens a fresh
            // connection from the argument and disposes it on return.
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteScalarAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Name/value pairs with an explicit connection string. A Dictionary&lt;string, object&gt;
        /// is a typical argument.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters) =>
            await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) =>
            await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) =>
            await ExecuteScalarAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // The full name/value scalar version. The pairs reach PrepareCommand unchanged, and
            // the collection is cleared after a successful read.
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteScalarAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Scalar on the ConnectionString property with default type and timeout. For example,
        /// ExecuteScalarAsync("SELECT MAX(Id) FROM T") returns DBNull.Value when T is empty, not
        /// null, because the aggregate still produces one row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string cmdText) =>
            await ExecuteScalarAsync(cmdText, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string cmdText, CommandType cmdType) =>
            await ExecuteScalarAsync(cmdText, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string cmdText, int cmdTimeout) =>
            await ExecuteScalarAsync(cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // Reads the shared connection string at call time and disposes the connection once the
            // value is back.
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // No parameters are attached, so the value is returned straight from the
                    // await.
                    return await cmd.ExecuteScalarAsync();
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<object> ExecuteScalarAsync(string cmdText, SqlParameter[] cmdParameters) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Property-based connection with an array of parameters. The steps are build, prepare,
            // read, clear, return.
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteScalarAsync();
                    // Clearing after the read frees the parameter objects while the connection is
                    // still open, before both usings dispose.
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters,
                CommandType cmdType) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters,
                int cmdTimeout) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Sequence-parameter version on the shared connection string. The flow is otherwise
            // the same as the array version.
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteScalarAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<object> ExecuteScalarAsync(string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters,
                CommandType cmdType) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters,
                int cmdTimeout) =>
            await ExecuteScalarAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Name/value version on the shared connection string. Disposal and clearing match the
            // other property-based scalars.
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteScalarAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Scalar on a caller-owned connection. Only the command is created and disposed, so the
        /// caller's connection stays available for further calls.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText) =>
            await ExecuteScalarAsync(conn, cmdText, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, CommandType cmdType) =>
            await ExecuteScalarAsync(conn, cmdText, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, int cmdTimeout) =>
            await ExecuteScalarAsync(conn, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // The using block covers only the command. No connection is closed or disposed here,
            // whatever the outcome.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // Runs on the caller's connection without enlisting in any transaction. A
                    // connection with a pending local transaction therefore makes SqlCommand
                    // throw.
                    return await cmd.ExecuteScalarAsync();
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters,
                    CommandType cmdType) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters,
                int cmdTimeout) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Array parameters on a caller-owned connection. Only the command is scoped to this
            // call.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteScalarAsync();
                    // Detaches the parameters so the caller can reuse them on the same connection
                    // in the next call.
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText,
            IEnumerable<SqlParameter> cmdParameters) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Sequence parameters on a caller-owned connection, handled exactly like the array
            // case.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteScalarAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) =>
            await ExecuteScalarAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public async Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Name/value pairs on a caller-owned connection. The command is built, prepared,
            // executed and cleared, and the connection is left as found.
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteScalarAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 直接传入数据库连接字符串,可以返回 SqlDataReader 查询结果
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <returns>SqlDataReader</returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText) =>
            await ExecuteReaderAsync(connectionString, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// 直接传入数据库连接字符串,可以返回 SqlDataReader 查询结果
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdType">查询语句类型</param>
        /// <returns>SqlDataReader</returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, CommandType cmdType) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// 直接传入数据库连接字符串,可以返回 SqlDataReader 查询结果
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdTimeout">执行的超时时间</param>
        /// <returns>SqlDataReader</returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, int cmdTimeout) =>
            await ExecuteReaderAsync(connectionString, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // The connection is not in a using block because the returned reader still needs it
            // open. CommandBehavior.CloseConnection ties its lifetime to the reader, so the caller
            // must close or dispose the reader or the connection stays open.
            var conn = new SqlConnection(connectionString);
            var cmd = new SqlCommand();
            // The try covers preparation and execution. If either fails, no reader exists to close
            // the connection, so the catch has to.
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                // CloseConnection makes closing or disposing the reader close this connection too.
                // Ownership passes to whoever holds the reader.
                return await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
            }
            catch
            {
                // Closes the connection if preparation or execution left it open, then rethrows.
                // The state check skips an already closed connection.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 直接传入数据库连接字符串,可以返回 SqlDataReader 查询结果
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdParameters">参数</param>
        /// <returns>SqlDataReader</returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
                SqlParameter[] cmdParameters) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// 直接传入数据库连接字符串,可以返回 SqlDataReader 查询结果
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdParameters">参数</param>
        /// <param name="cmdType">查询语句类型</param>
        /// <returns>SqlDataReader</returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
                SqlParameter[] cmdParameters, CommandType cmdType) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// 直接传入数据库连接字符串,可以返回 SqlDataReader 查询结果
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="cmdParameters">参数</param>
        /// <param name="cmdTimeout">执行的超时时间</param>
        /// <returns>SqlDataReader</returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
                SqlParameter[] cmdParameters, int cmdTimeout) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Same ownership handoff as the parameterless reader: the connection lives until the
            // reader is closed, and on failure it is closed here.
            var conn = new SqlConnection(connectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                // The reader is returned open, positioned before the first row. The caller
                // advances it with ReadAsync.
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                // Detaching happens while the reader is still open, so the caller's SqlParameter
                // objects can go into another command before this reader is finished.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // Only an exception reaches this close. On success the connection stays open for
                // the reader that was returned.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Sequence parameters with an explicit connection string. The full version below hands the
        /// caller a reader that owns its connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
            IEnumerable<SqlParameter> cmdParameters) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
                IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Mirrors the array version: the connection is created outside any using block and
            // passed on to the reader through CloseConnection.
            var conn = new SqlConnection(connectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // The reader was never created on this path, so closing the connection here is the
                // only thing that releases it.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Name/value pairs with an explicit connection string. Forwarding fills in CommandType and
        /// CommandTimeout as in the other short overloads.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText,
                IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) =>
            await ExecuteReaderAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // Same handoff of the connection to the returned reader. The caller owns both from the
            // moment the method returns.
            var conn = new SqlConnection(connectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // Releases the connection when preparation or execution throws, then rethrows the
                // original exception unchanged.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// In the reader family, only the parameterless shape reads from the ConnectionString
        /// property; parameterized readers take an explicit connection string.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText) =>
            await ExecuteReaderAsync(cmdText, CommandType, CommandTimeout);

        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, CommandType cmdType) =>
            await ExecuteReaderAsync(cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// A timeout literal binds here and keeps the default CommandType, as in the other
        /// families.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, int cmdTimeout) =>
            await ExecuteReaderAsync(cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // The connection is built from the shared property and handed to the returned reader,
            // which closes it when the caller closes the reader.
            var conn = new SqlConnection(ConnectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                // Ownership of the connection passes to the reader through CloseConnection.
                // Disposing the reader is what releases it.
                return await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
            }
            catch
            {
                // Closes the connection if a failure left it open, so a failed read never leaks a
                // connection built from the shared string.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }
    }
}
