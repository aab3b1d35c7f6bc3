using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml;

// ReSharper disable once CheckNamespace
namespace CSharp.SqlServer
{
    // ReSharper disable once UnusedMember.Global
    // ReSharper disable once ArrangeTypeMemberModifiers
    // ReSharper disable once UnusedMethodReturnValue.Global

    /// <summary>
    /// 数据库访问抽象类，已实现标准的数据库调用操作以及事务回滚操作（功能特点）
    /// 1,传入SqlParameters
    /// 2,支持IEnumerable<KeyValuePair<string, object>> 传参  
    /// </summary>
    public abstract partial class Database : IDatabase
    {
        #region ExecuteReader

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText)
        {
            return ExecuteReader(connectionString, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, CommandType cmdType)
        {
            return ExecuteReader(connectionString, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, int cmdTimeout)
        {
            return ExecuteReader(connectionString, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs the command with the given type and timeout and returns a SqlDataReader; closing
        /// the reader closes the connection.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            var conn = new SqlConnection(connectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, SqlParameter[] cmdParameters)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Opens a connection from the given connection string and returns a forward-only reader
        /// over the command's results. The caller owns the returned reader and must close or
        /// dispose it, because that is the only thing that releases the connection opened here.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            // The connection is not wrapped in a using block. The returned reader still needs it
            // open after this method returns.
            var conn = new SqlConnection(connectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                // CloseConnection ties the connection's lifetime to the reader, so closing the
                // reader closes the connection. Without this flag the connection would stay open
                // until garbage collection, since nothing else here holds it.
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Detaches the caller's SqlParameter objects from this command. A SqlParameter can
                // belong to only one parameter collection at a time, so without this the same
                // instances could not be added to another command.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // Runs only when preparing or executing fails, before any reader exists to close
                // the connection. The state check covers failures that happen before the
                // connection was opened.
                if (conn.State != ConnectionState.Closed) conn.Close();
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Same as the array overload, but the parameters come as any sequence of SqlParameter
        /// objects. The connection comes from the connection string, and the returned reader closes
        /// it when it is closed.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText,
            IEnumerable<SqlParameter> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            var conn = new SqlConnection(connectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                // Closing the returned reader also closes the connection created above.
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Frees the caller's parameters so they can be attached to another command.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // Closes the connection only on failure, because no reader exists to do it.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Parameters come as name/value pairs, and PrepareCommand turns them into SqlParameters on
        /// the command. The caller still has to close the returned reader to release the
        /// connection.
        /// </summary>
        public SqlDataReader ExecuteReader(string connectionString, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            var conn = new SqlConnection(connectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                // Closing the returned reader also closes the connection.
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // Closes the connection only on failure, because no reader exists to do it.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText)
        {
            return ExecuteReader(cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, CommandType cmdType)
        {
            return ExecuteReader(cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, int cmdTimeout)
        {
            return ExecuteReader(cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Uses the stored ConnectionString and takes no parameters. The caller must close the
        /// returned reader to release the connection.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, CommandType cmdType, int cmdTimeout)
        {
            var conn = new SqlConnection(ConnectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                // No parameter collection is cleared here, because this overload passes no
                // parameters to PrepareCommand.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // Closes the connection only on failure, because no reader exists to do it.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, SqlParameter[] cmdParameters)
        {
            return ExecuteReader(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Same as the connection-string overload with a parameter array, but it uses the stored
        /// ConnectionString.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            var conn = new SqlConnection(ConnectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                // Closing the returned reader also closes the connection.
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Frees the caller's parameter instances for reuse on another command.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return ExecuteReader(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Uses the stored ConnectionString and takes a sequence of SqlParameter objects. The
        /// caller closes the returned reader to release the connection.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText,
            IEnumerable<SqlParameter> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            var conn = new SqlConnection(ConnectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Frees the caller's parameter instances for reuse on another command.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return ExecuteReader(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Uses the stored ConnectionString and takes name/value pairs as parameters. The caller
        /// closes the returned reader to release the connection.
        /// </summary>
        public SqlDataReader ExecuteReader(string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            var conn = new SqlConnection(ConnectionString);
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                // Closing the returned reader also closes the connection.
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText)
        {
            return ExecuteReader(conn, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, CommandType cmdType)
        {
            return ExecuteReader(conn, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, int cmdTimeout)
        {
            return ExecuteReader(conn, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs on a connection the caller supplies. Because of CloseConnection, closing the
        /// returned reader also closes that connection, so the caller cannot keep using it
        /// afterwards without opening it again.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                // This hands control of the caller's connection to the reader. Closing the reader
                // closes the connection.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // On failure this closes the caller's connection too, so the caller gets it back
                // closed rather than in its previous state.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs on the caller's connection with a parameter array. Closing the returned reader
        /// closes that connection.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Frees the caller's parameter instances for reuse on another command.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // On failure the caller's connection is closed as well.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs on the caller's connection with a sequence of SqlParameter objects. Closing the
        /// returned reader closes that connection.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Frees the caller's parameter instances for reuse on another command.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // On failure the caller's connection is closed as well.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return ExecuteReader(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Runs on the caller's connection with name/value pairs. Closing the returned reader
        /// closes that connection.
        /// </summary>
        public SqlDataReader ExecuteReader(SqlConnection conn, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            var cmd = new SqlCommand();
            try
            {
                PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Frees the parameters built for this command.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // On failure the caller's connection is closed as well.
                if (conn.State != ConnectionState.Closed) conn.Close();
                throw;
            }
        }

        #endregion

        #region ExecuteXmlReader

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText)
        {
            return ExecuteXmlReader(connectionString, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, CommandType cmdType)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, int cmdTimeout)
        {
            return ExecuteXmlReader(connectionString, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, SQL命令获取的XML在连接释放前读入内存, 返回的XmlReader从内存读取
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText,
            CommandType cmdType, int cmdTimeout)
        {
            // The catch block only rethrows, so any exception from preparing or executing reaches
            // the caller unchanged.
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // ExecuteXmlReader expects the command to return XML, such as a FOR XML query
                    // or a single XML column.
                    var obj = new SqlXml(cmd.ExecuteXmlReader()).CreateReader();
                    // Detaches the parameters from the command before it is disposed by the using
                    // block.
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, SqlParameter[] cmdParameters)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, SQL命令获取的XML在连接释放前读入内存, 返回的XmlReader从内存读取
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, SqlParameter[] cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // PrepareCommand attaches the caller's parameter array to the command.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = new SqlXml(cmd.ExecuteXmlReader()).CreateReader();
                    // Frees the caller's parameter instances for reuse on another command.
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, SQL命令获取的XML在连接释放前读入内存, 返回的XmlReader从内存读取
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText,
            IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // Attaches the sequence of SqlParameter objects to the command.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = new SqlXml(cmd.ExecuteXmlReader()).CreateReader();
                    // Frees the caller's parameter instances for reuse on another command.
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, SQL命令获取的XML在连接释放前读入内存, 返回的XmlReader从内存读取
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(string connectionString, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // Builds SqlParameters from the name/value pairs.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = new SqlXml(cmd.ExecuteXmlReader()).CreateReader();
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText)
        {
            return ExecuteXmlReader(cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, CommandType cmdType)
        {
            return ExecuteXmlReader(cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, int cmdTimeout)
        {
            return ExecuteXmlReader(cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, SQL命令获取的XML在连接释放前读入内存, 返回的XmlReader从内存读取
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(string cmdText, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    // Uses the stored ConnectionString. No parameters are attached, so there is
                    // nothing to clear.
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // ReSharper disable once AssignNullToNotNullAttribute
                    return new SqlXml(cmd.ExecuteXmlReader()).CreateReader();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, SqlParameter[] cmdParameters)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, SQL命令获取的XML在连接释放前读入内存, 返回的XmlReader从内存读取
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(string cmdText, SqlParameter[] cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    // Uses the stored ConnectionString with a parameter array.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = new SqlXml(cmd.ExecuteXmlReader()).CreateReader();
                    // Frees the caller's parameter instances for reuse on another command.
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, SQL命令获取的XML在连接释放前读入内存, 返回的XmlReader从内存读取
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(string cmdText,
            IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = new SqlXml(cmd.ExecuteXmlReader()).CreateReader();
                    // Frees the caller's parameter instances for reuse on another command.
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, SQL命令获取的XML在连接释放前读入内存, 返回的XmlReader从内存读取
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = new SqlXml(cmd.ExecuteXmlReader()).CreateReader();
                    // Frees the parameters built for this command.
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText)
        {
            return ExecuteXmlReader(conn, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, CommandType cmdType)
        {
            return ExecuteXmlReader(conn, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, int cmdTimeout)
        {
            return ExecuteXmlReader(conn, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, 它只是提供了一个简单、高效、低价的方式, 使得XmlReader可以直接附属一个SQL命令直接获取的数据
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                // Only the command is disposed here. The caller's connection is not wrapped in a
                // using block and stays under the caller's control.
                using (var cmd = new SqlCommand())
                {
                    // PrepareCommand receives the caller's connection.
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    // ReSharper disable once AssignNullToNotNullAttribute
                    return cmd.ExecuteXmlReader();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, 它只是提供了一个简单、高效、低价的方式, 使得XmlReader可以直接附属一个SQL命令直接获取的数据
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteXmlReader();
                    // Frees the caller's parameter instances for reuse on another command.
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, 它只是提供了一个简单、高效、低价的方式, 使得XmlReader可以直接附属一个SQL命令直接获取的数据
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText,
            IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteXmlReader();
                    // Frees the caller's parameter instances for reuse on another command.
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
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return ExecuteXmlReader(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// XmlReader不需要显示的预取数据, 它只是提供了一个简单、高效、低价的方式, 使得XmlReader可以直接附属一个SQL命令直接获取的数据
        /// XmlReader从SqlCommand的ExecuteXmlReader方法返回
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">命令执行超时时间(s)</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <returns>XmlReader</returns>
        public XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteXmlReader();
                    // Frees the parameters built for this command.
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region FillDataTable

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText)
        {
            return FillDataTable(connectionString, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, CommandType cmdType)
        {
            return FillDataTable(connectionString, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, int cmdTimeout)
        {
            return FillDataTable(connectionString, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 执行命令返回DataTable
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        public DataTable FillDataTable(string connectionString, string cmdText, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // No parameters are attached here, so nothing is cleared after Fill.
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        // SqlDataAdapter.Fill opens the connection if it is closed and returns it
                        // to its prior state afterwards. The whole result set is buffered in
                        // memory before the table is returned. Only the first result set fills the
                        // table.
                        adapter.Fill(table);
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, SqlParameter[] cmdParameters)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        public DataTable FillDataTable(string connectionString, string cmdText,
            SqlParameter[] cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // Attaches the caller's parameter array before the adapter runs the command.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(table);
                        // This runs only after Fill has finished, so the parameters are detached
                        // only once the command has executed. Output parameter values can be read
                        // from the caller's instances.
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        public DataTable FillDataTable(string connectionString, string cmdText,
            IEnumerable<SqlParameter> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(table);
                        // This runs only after Fill, so the caller's parameters are freed for
                        // reuse.
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return FillDataTable(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        public DataTable FillDataTable(string connectionString, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(table);
                        // This runs only after Fill, so the parameters built for this command are
                        // detached.
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(string cmdText)
        {
            return FillDataTable(cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(string cmdText, CommandType cmdType)
        {
            return FillDataTable(cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(string cmdText, int cmdTimeout)
        {
            return FillDataTable(cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        public DataTable FillDataTable(string cmdText, CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    // Uses the stored ConnectionString.
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        // The adapter opens and closes the connection around the fill, and the
                        // using block disposes it afterwards.
                        adapter.Fill(table);
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(string cmdText, SqlParameter[] cmdParameters)
        {
            return FillDataTable(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return FillDataTable(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return FillDataTable(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        public DataTable FillDataTable(string cmdText, SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    // Uses the stored ConnectionString with a parameter array.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(table);
                        // This runs only after Fill, so the caller's parameters are freed for
                        // reuse.
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return FillDataTable(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return FillDataTable(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return FillDataTable(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        public DataTable FillDataTable(string cmdText, IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(table);
                        // This runs only after Fill, so the caller's parameters are freed for
                        // reuse.
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return FillDataTable(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return FillDataTable(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return FillDataTable(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        public DataTable FillDataTable(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(table);
                        // This runs only after Fill, so the parameters built for this command are
                        // detached.
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText)
        {
            return FillDataTable(conn, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, CommandType cmdType)
        {
            return FillDataTable(conn, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, int cmdTimeout)
        {
            return FillDataTable(conn, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                // The caller's connection is not disposed here. Only the command is.
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        // If the caller's connection is closed, Fill opens it and closes it again
                        // afterwards. If it is already open, it stays open.
                        adapter.Fill(table);
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters)
        {
            return FillDataTable(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return FillDataTable(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return FillDataTable(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        public DataTable FillDataTable(SqlConnection conn, string cmdText,
            SqlParameter[] cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    // Runs on the caller's connection with a parameter array.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        // Fill leaves the caller's connection in the state it was in before the
                        // call.
                        adapter.Fill(table);
                        // Frees the caller's parameter instances for reuse on another command.
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return FillDataTable(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return FillDataTable(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return FillDataTable(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        public DataTable FillDataTable(SqlConnection conn, string cmdText,
            IEnumerable<SqlParameter> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        // Fill leaves the caller's connection in the state it was in before the
                        // call.
                        adapter.Fill(table);
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return FillDataTable(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return FillDataTable(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return FillDataTable(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        public DataTable FillDataTable(SqlConnection conn, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var table = new DataTable())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        // Fill leaves the caller's connection in the state it was in before the
                        // call.
                        adapter.Fill(table);
                        cmd.Parameters.Clear();
                        return table;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region FillDataSet

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText)
        {
            return FillDataSet(connectionString, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, CommandType cmdType)
        {
            return FillDataSet(connectionString, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, int cmdTimeout)
        {
            return FillDataSet(connectionString, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// 填充DataSet
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        public DataSet FillDataSet(string connectionString, string cmdText, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    using (var dataSet = new DataSet())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        // Each result set the command returns becomes its own table in the
                        // DataSet, named Table, Table1, and so on. A batch with three SELECTs
                        // therefore yields three tables.
                        adapter.Fill(dataSet);
                        return dataSet;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, SqlParameter[] cmdParameters)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="cmdText">存储过程名称或者sql命令语句</param>
        /// <param name="cmdType">执行命令的类型（存储过程或者文本）</param>
        /// <param name="cmdTimeout">超时时间，以秒为单位</param>
        /// <param name="cmdParameters">执行命令所用参数的集合</param>
        public DataSet FillDataSet(string connectionString, string cmdText,
            SqlParameter[] cmdParameters, CommandType cmdType,
            int cmdTimeout)
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    // Attaches the caller's parameter array before the adapter runs the command.
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    using (var dataSet = new DataSet())
                    using (var adapter = new SqlDataAdapter(cmd))
                    {
                        // Each result set becomes its own table in the DataSet. The adapter opens
                        // the connection for the fill and closes it again.
                        adapter.Fill(dataSet);
                        // This runs only after Fill, so the caller's parameters are freed for
                        // reuse.
                        cmd.Parameters.Clear();
                        return dataSet;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
