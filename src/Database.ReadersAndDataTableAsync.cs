using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Xml;

namespace CSharp.SqlServer {
    /// <summary>
    /// 数据库操作基类
    /// </summary>
    public abstract partial class Database : IDatabase {
        #region ExecuteReaderAsync 默认使用 DAL 类配置属性 ConnectionString 生成连接
        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, SqlParameter[] cmdParameters) {
            // Every shorter overload in this file fills in the arguments it lacks from the
            // CommandType and CommandTimeout members. It then hands off to the longest overload of
            // its group. The members are read when the call is made, so setting either one affects
            // only calls made afterwards.
            return await ExecuteReaderAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) {
            // No ConfigureAwait is applied, so the await resumes on the caller's synchronization
            // context when one exists. Because the method is async, an exception from the target
            // comes back through this method's task rather than being thrown at the call.
            return await ExecuteReaderAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) {
            // An int argument binds here rather than to the CommandType overload, and that
            // includes the constant 0. C# lets 0 convert to any enum, but the exact int match is
            // preferred, so a call with 0 passes 0 as the timeout. A command type has to be passed
            // as a CommandType value.
            return await ExecuteReaderAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout) {
            var conn = new SqlConnection(ConnectionString);
            var cmd = new SqlCommand();
            try {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters) {
            // An array argument binds to the SqlParameter[] overload, because the array's own type
            // is a better conversion than IEnumerable<SqlParameter>. Lists and other sequences
            // land here.
            return await ExecuteReaderAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) {
            return await ExecuteReaderAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) {
            // The timeout is in seconds, as the parameter text says, and it replaces
            // CommandTimeout for this call only. The member itself is not changed here.
            return await ExecuteReaderAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout) {
            var conn = new SqlConnection(ConnectionString);
            var cmd = new SqlCommand();
            try {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters) {
            // A bare null for the parameters fits this overload, the SqlParameter[] one and the
            // IEnumerable<SqlParameter> one. The pair type and the array do not convert to each
            // other, so the compiler cannot choose and the null has to be cast to the intended
            // type. The same holds in every group of this file.
            return await ExecuteReaderAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) {
            return await ExecuteReaderAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) {
            return await ExecuteReaderAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout) {
            var conn = new SqlConnection(ConnectionString);
            var cmd = new SqlCommand();
            try {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }
        #endregion

        #region ExecuteReaderAsync 使用指定连接生成 SqlDataReader
        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText) {
            // Overloads that take a SqlConnection work on the caller's connection instead of one
            // built from ConnectionString. This chain carries no parameters, so the command text
            // must not depend on values bound from outside.
            return await ExecuteReaderAsync(conn, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, CommandType cmdType) {
            return await ExecuteReaderAsync(conn, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, int cmdTimeout) {
            return await ExecuteReaderAsync(conn, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout) {
            var cmd = new SqlCommand();
            try {
                PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                return await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
            }
            catch {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout) {
            var cmd = new SqlCommand();
            try {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout) {
            var cmd = new SqlCommand();
            try {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 执行 Select语句的查询命令，返回一个 SqlDataReader 对象。使用指定连接。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) {
            return await ExecuteReaderAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public async Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout) {
            var cmd = new SqlCommand();
            try {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }
        #endregion

        #region ExecuteXmlReaderAsync 使用指定连接字符串生成 SQLServer for XML - xml 读取器
        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText) {
            // As with FillDataTableAsync, two strings mean connection string first and command
            // text second. The single-string ExecuteXmlReaderAsync further down is the form that
            // relies on the ConnectionString property.
            return await ExecuteXmlReaderAsync(connectionString, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the sync twin on the thread pool: the connection is disposed on return, and
        /// SqlClient's async XmlReader reads nothing before its first ReadAsync, while the sync
        /// twin reads the whole XML into memory before it returns.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => ExecuteXmlReader(connectionString, cmdText, cmdType, cmdTimeout));
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the sync twin on the thread pool: the connection is disposed on return, and
        /// SqlClient's async XmlReader reads nothing before its first ReadAsync, while the sync
        /// twin reads the whole XML into memory before it returns.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => ExecuteXmlReader(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the sync twin on the thread pool: the connection is disposed on return, and
        /// SqlClient's async XmlReader reads nothing before its first ReadAsync, while the sync
        /// twin reads the whole XML into memory before it returns.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => ExecuteXmlReader(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the sync twin on the thread pool: the connection is disposed on return, and
        /// SqlClient's async XmlReader reads nothing before its first ReadAsync, while the sync
        /// twin reads the whole XML into memory before it returns.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => ExecuteXmlReader(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));
        }
        #endregion

        #region ExecuteXmlReaderAsync 使用预设属性 ConnectionString 生成 SQLServer for XML - xml 读取器
        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText) {
            // A single string is always the command text. No one-argument form takes a connection
            // string.
            return await ExecuteXmlReaderAsync(cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the sync twin on the thread pool: the connection is disposed on return, and
        /// SqlClient's async XmlReader reads nothing before its first ReadAsync, while the sync
        /// twin reads the whole XML into memory before it returns.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => ExecuteXmlReader(cmdText, cmdType, cmdTimeout));
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters) {
            // A string as the second argument never reaches this overload. A string is
            // IEnumerable<char>, not IEnumerable<SqlParameter>, so such a call goes to the
            // (connectionString, cmdText) overload instead.
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the sync twin on the thread pool: the connection is disposed on return, and
        /// SqlClient's async XmlReader reads nothing before its first ReadAsync, while the sync
        /// twin reads the whole XML into memory before it returns.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => ExecuteXmlReader(cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, SqlParameter[] cmdParameters) {
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the sync twin on the thread pool: the connection is disposed on return, and
        /// SqlClient's async XmlReader reads nothing before its first ReadAsync, while the sync
        /// twin reads the whole XML into memory before it returns.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => ExecuteXmlReader(cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters) {
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the sync twin on the thread pool: the connection is disposed on return, and
        /// SqlClient's async XmlReader reads nothing before its first ReadAsync, while the sync
        /// twin reads the whole XML into memory before it returns.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => ExecuteXmlReader(cmdText, cmdParameters, cmdType, cmdTimeout));
        }
        #endregion

        #region ExecuteXmlReaderAsync 使用指定连接生成 SQLServer for XML - xml 读取器
        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText) {
            // A literal null for the connection fits both this overload and the (connectionString,
            // cmdText) one, because null converts to SqlConnection and to string alike. It needs a
            // cast to pick one.
            return await ExecuteXmlReaderAsync(conn, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(conn, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns an XmlReader over the FOR
        /// XML result.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout) {
            try {
                using (var cmd = new SqlCommand()) {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    return await cmd.ExecuteXmlReaderAsync();
                }
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns an XmlReader over the FOR
        /// XML result.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout) {
            try {
                using (var cmd = new SqlCommand()) {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteXmlReaderAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns an XmlReader over the FOR
        /// XML result.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout) {
            try {
                using (var cmd = new SqlCommand()) {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteXmlReaderAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// ExecuteXmlReaderAsync - 执行命令并返回结果集 - xml 读取器
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">命令行或存储过程名称</param>
        /// <param name="cmdParameters">查询参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns>返回 SQLServer for XML - xml 读取器</returns>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) {
            return await ExecuteXmlReaderAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns an XmlReader over the FOR
        /// XML result.
        /// </summary>
        public async Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout) {
            try {
                using (var cmd = new SqlCommand()) {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = await cmd.ExecuteXmlReaderAsync();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch {
                throw;
            }
        }
        #endregion

        #region FillDataTableAsync 默认使用 DAL 类配置属性 ConnectionString 生成连接
        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText) {
            return await FillDataTableAsync(cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, CommandType cmdType) {
            // cmdText is read as a query or as a procedure name according to the command type. A
            // procedure name therefore needs this overload with CommandType.StoredProcedure,
            // unless the CommandType member already holds that value.
            return await FillDataTableAsync(cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, int cmdTimeout) {
            // Only the timeout is taken from the argument here; the command type still comes from
            // the CommandType member.
            return await FillDataTableAsync(cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(string cmdText, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(cmdText, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, SqlParameter[] cmdParameters) {
            // A null second argument also fits the (connectionString, cmdText) overload, since
            // null converts to string. Cast it, or call FillDataTableAsync(cmdText) when there are
            // no parameters.
            return await FillDataTableAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters) {
            return await FillDataTableAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters) {
            return await FillDataTableAsync(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(cmdText, cmdParameters, cmdType, cmdTimeout));
        }
        #endregion

        #region FillDataTableAsync 使用指定连接生成 DataTable
        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText) {
            return await FillDataTableAsync(conn, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, CommandType cmdType) {
            return await FillDataTableAsync(conn, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, int cmdTimeout) {
            return await FillDataTableAsync(conn, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(conn, cmdText, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(conn, cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(conn, cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(conn, cmdText, cmdParameters, cmdType, cmdTimeout));
        }
        #endregion

        #region FillDataTableAsync 使用指定连接字符串生成 DataTable
        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText) {
            // Two string arguments always bind here, so the first is taken as a connection string
            // and the second as the command. A call that passes a command plus some other string,
            // such as a table name, still compiles and sends the command text as the connection
            // string. To use the ConnectionString property, pass the command text alone.
            return await FillDataTableAsync(connectionString, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, CommandType cmdType) {
            // Three-argument calls are told apart by the middle argument. A string selects this
            // connection-string form, while a parameter collection selects the form that uses the
            // ConnectionString property.
            return await FillDataTableAsync(connectionString, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, int cmdTimeout) {
            return await FillDataTableAsync(connectionString, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(connectionString, cmdText, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdType">指令类型</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// 返回 DataTable 对象。（异步方法）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="cmdText">Select语句的查询命令或存储过程名</param>
        /// <param name="cmdParameters">Select语句的参数</param>
        /// <param name="cmdTimeout">命令超时时间，单位 s</param>
        /// <returns></returns>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout) {
            return await FillDataTableAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first result set as a
        /// DataTable.
        /// </summary>
        public async Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout) {
            return await Task.Run(() => FillDataTable(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));
        }
        #endregion
    }
}
