using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace CSharp.SqlServer
{
    /// <summary>
    /// Database service core.
    /// </summary>
    public abstract partial class Database : IDatabase
    {
        #region Fields

        /// <summary>
        /// Indicates or specifies how the CommandText property is interpreted. The default is Text.
        /// </summary>
        private CommandType _commandType = CommandType.Text;

        /// <summary>
        /// The time (in seconds) to wait for the command to execute. The default is 30 seconds.
        /// </summary>
        private int _commandTimeout = 30;

        #endregion

        #region Properties

        /// <summary>
        /// Connection string to SQL Server database, used by the overloads that take no connection.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </summary>
        public CommandType CommandType
        {
            get => _commandType;
            set => _commandType = value;
        }

        /// <summary>
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </summary>
        public int CommandTimeout
        {
            get => _commandTimeout;
            set => _commandTimeout = value;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected Database()
        { }

        #endregion

        #region Connection Methods

        /// <summary>
        /// Opens a connection with the ConnectionString property and closes it again.
        /// </summary>
        public void OpenConnect() => OpenConnect(ConnectionString);

        /// <summary>
        /// Opens a connection with the given connection string and closes it again; throws when
        /// the server can't be reached.
        /// </summary>
        public void OpenConnect(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
            }
        }

        /// <summary>
        /// Opens a connection with the ConnectionString property and closes it again.
        /// </summary>
        public async Task OpenConnectAsync() => await OpenConnectAsync(ConnectionString);

        /// <summary>
        /// Opens a connection with the given connection string and closes it again; throws when
        /// the server can't be reached.
        /// </summary>
        public async Task OpenConnectAsync(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                await conn.OpenAsync();
            }
        }

        /// <summary>
        /// Same as OpenConnect.
        /// </summary>
        public void ExecuteConnect() => OpenConnect();

        /// <summary>
        /// Same as OpenConnect.
        /// </summary>
        public void ExecuteConnect(string connectionString) => OpenConnect(connectionString);

        /// <summary>
        /// Same as OpenConnectAsync.
        /// </summary>
        public async Task ExecuteConnectAsync() => await OpenConnectAsync();

        /// <summary>
        /// Same as OpenConnectAsync.
        /// </summary>
        public async Task ExecuteConnectAsync(string connectionString) => await OpenConnectAsync(connectionString);

        /// <summary>
        /// Creates a new SqlConnection for the ConnectionString property.
        /// </summary>
        public SqlConnection CreateConnection() => CreateConnection(ConnectionString);

        /// <summary>
        /// Creates a new SqlConnection for the given connection string.
        /// </summary>
        public SqlConnection CreateConnection(string connectionString) => new SqlConnection(connectionString);

        #endregion

        #region Prepare Command Method

        /// <summary>
        /// Opens the connection when it isn't open, then sets the command's connection, text, type
        /// and timeout.
        /// </summary>
        private static void PrepareCommand(SqlConnection conn, SqlCommand cmd, string cmdText,
            CommandType cmdType, int cmdTimeout)
        {
            if (conn.State != ConnectionState.Open) conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = cmdType;
            cmd.CommandTimeout = cmdTimeout;
        }

        /// <summary>
        /// Prepares the command and adds the caller's SqlParameter objects to it.
        /// </summary>
        private static void PrepareCommand(SqlConnection conn, SqlCommand cmd, string cmdText,
            IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
            if (cmdParameters == null) return;
            foreach (SqlParameter parameter in cmdParameters)
                cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// Prepares the command and adds a SqlParameter for each name/value pair, with its value
        /// as given.
        /// </summary>
        private static void PrepareCommand(SqlConnection conn, SqlCommand cmd, string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout)
        {
            PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
            if (cmdParameters == null) return;
            foreach (KeyValuePair<string, object> pair in cmdParameters)
                cmd.Parameters.Add(new SqlParameter(pair.Key, pair.Value));
        }

        #endregion

        #region Fills DataSet Method

        /// <summary>
        /// Same as the full form, with the CommandType and CommandTimeout properties.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="connectionString">
        /// Connect string to Microsoft SQL Server.
        /// </param>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdParameters">
        /// Stored procedure parameters.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        /// <remarks>
        /// SqlParameter inherits from DbParameter and is used for IN, OUT, and INOUT parameters passed to System.Data.SqlClient.SqlCommand
        /// </remarks>
        public DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            // Any exception from building or running the command is rethrown unchanged, so the
            // caller sees the original exception and stack trace. This overload uses the
            // connection string passed in and ignores the instance ConnectionString property.
            try
            {
                // The connection is created and owned here, so it is disposed and closed before
                // the method returns, including when Fill throws.
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The connection, text, type, timeout and parameters must all be applied
                        // to the command before the adapter is built on it, because the adapter
                        // runs this command as its select command.
                        PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);

                        using (DataSet ds = new DataSet())
                        {
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                // If the connection is still closed at this point, Fill opens it
                                // and closes it again when done. Each result set the command
                                // returns becomes its own DataTable, so a batch or procedure with
                                // several SELECTs yields several tables. A command that returns no
                                // rows still adds a table if it returns a schema.
                                da.Fill(ds);

                                // A SqlParameter can belong to only one SqlParameterCollection at
                                // a time. Clearing detaches the caller's parameters so they can be
                                // added to another command without an ArgumentException. Fill has
                                // already read the whole result by now, so output and return
                                // values stay on the parameter objects after the clear.
                                cmd.Parameters.Clear();
                            }

                            // The tables are already loaded into memory, so the result can be read
                            // after the connection and command are disposed.
                            return ds;
                        }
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
        public DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return FillDataSet(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="connectionString">
        /// Connect string to Microsoft SQL Server.
        /// </param>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdParameters">
        /// Stored procedure parameters.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        /// <remarks>
        /// KeyValuePair&lt;string, object&gt; is used for IN, OUT, and INOUT parameters passed to System.Data.SqlClient.SqlCommand
        /// </remarks>
        public DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            // Same flow as the SqlParameter overload. The parameters come in as name/value pairs,
            // and the command's SqlParameter objects are built from them during preparation.
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);

                        using (DataSet ds = new DataSet())
                        {
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                da.Fill(ds);

                                // This detaches whatever parameters preparation added, so the
                                // command holds no references to them once it is disposed.
                                cmd.Parameters.Clear();
                            }

                            return ds;
                        }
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
        public DataSet FillDataSet(string cmdText)
        {
            return FillDataSet(cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(string cmdText, CommandType cmdType)
        {
            return FillDataSet(cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(string cmdText, int cmdTimeout)
        {
            return FillDataSet(cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        public DataSet FillDataSet(string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // This overload takes no parameters and uses the instance ConnectionString, so the
            // text must be complete on its own, or the procedure must need no arguments.
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // No parameter list is passed, so there is nothing to detach after Fill.
                        // That is why this overload, unlike the others, has no Parameters.Clear
                        // call.
                        PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);

                        using (DataSet ds = new DataSet())
                        {
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                da.Fill(ds);
                            }

                            return ds;
                        }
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
        public DataSet FillDataSet(string cmdText, SqlParameter[] cmdParameters)
        {
            return FillDataSet(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return FillDataSet(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return FillDataSet(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdParameters">
        /// Stored procedure parameters.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        /// <remarks>
        /// SqlParameter inherits from DbParameter and is used for IN, OUT, and INOUT parameters passed to System.Data.SqlClient.SqlCommand
        /// </remarks>
        public DataSet FillDataSet(string cmdText, SqlParameter[] cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            // This overload and the next one use the instance ConnectionString. The array form and
            // the IEnumerable form behave alike, with the same detach step after Fill.
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);

                        using (DataSet ds = new DataSet())
                        {
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                da.Fill(ds);

                                // This detaches the array's parameters so the same array can be
                                // passed to a later call.
                                cmd.Parameters.Clear();
                            }

                            return ds;
                        }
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
        public DataSet FillDataSet(string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return FillDataSet(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return FillDataSet(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return FillDataSet(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdParameters">
        /// Stored procedure parameters.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        public DataSet FillDataSet(string cmdText, IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);

                        using (DataSet ds = new DataSet())
                        {
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                da.Fill(ds);

                                // This detaches the caller's parameters so the same sequence can
                                // be enumerated and reused in another call.
                                cmd.Parameters.Clear();
                            }

                            return ds;
                        }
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
        public DataSet FillDataSet(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return FillDataSet(cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return FillDataSet(cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return FillDataSet(cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdParameters">
        /// Stored procedure parameters.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        /// <remarks>
        /// KeyValuePair&lt;string, object&gt; is used for IN, OUT, and INOUT parameters passed to System.Data.SqlClient.SqlCommand
        /// </remarks>
        public DataSet FillDataSet(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            try
            {
                // The instance ConnectionString is used here, and the connection is disposed when
                // the method returns.
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);

                        using (DataSet ds = new DataSet())
                        {
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                da.Fill(ds);

                                // This detaches any parameters that preparation built from the
                                // pairs.
                                cmd.Parameters.Clear();
                            }

                            return ds;
                        }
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
        public DataSet FillDataSet(SqlConnection conn, string cmdText)
        {
            return FillDataSet(conn, cmdText, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, CommandType cmdType)
        {
            return FillDataSet(conn, cmdText, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, int cmdTimeout)
        {
            return FillDataSet(conn, cmdText, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="conn">System.Data.SqlClient.SqlConnection object</param>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout)
        {
            // Here the caller supplies the connection and keeps ownership of it. It is not
            // disposed here, so the caller must close and dispose it.
            try
            {
                // Only the command and the adapter are disposed by this method. The connection
                // outlives the call.
                using (SqlCommand cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);

                    using (DataSet ds = new DataSet())
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            // If the caller passed an open connection, Fill leaves it open. If the
                            // caller passed a closed one, Fill opens it and closes it again
                            // afterwards, so the connection ends in the state it started.
                            da.Fill(ds);

                            cmd.Parameters.Clear();
                        }

                        return ds;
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
        public DataSet FillDataSet(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters)
        {
            return FillDataSet(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType)
        {
            return FillDataSet(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout)
        {
            return FillDataSet(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="conn">System.Data.SqlClient.SqlConnection object</param>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdParameters">
        /// Stored procedure parameters.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        /// <remarks>
        /// SqlParameter inherits from DbParameter and is used for IN, OUT, and INOUT parameters passed to System.Data.SqlClient.SqlCommand
        /// </remarks>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            // The caller owns the connection, and it is not closed or disposed here.
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);

                    using (DataSet ds = new DataSet())
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(ds);

                            // This detaches the caller's parameters so the same array can be used
                            // again, even on the same open connection.
                            cmd.Parameters.Clear();
                        }

                        return ds;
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
        public DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters)
        {
            return FillDataSet(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType)
        {
            return FillDataSet(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout)
        {
            return FillDataSet(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="conn">System.Data.SqlClient.SqlConnection object</param>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdParameters">
        /// Stored procedure parameters.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            // The caller owns the connection, and it stays in the state it was in before the call.
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);

                    using (DataSet ds = new DataSet())
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(ds);

                            // This detaches the caller's parameters so they can be added to
                            // another command.
                            cmd.Parameters.Clear();
                        }

                        return ds;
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
        public DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters)
        {
            return FillDataSet(conn, cmdText, cmdParameters, CommandType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType)
        {
            return FillDataSet(conn, cmdText, cmdParameters, cmdType, CommandTimeout);
        }

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout)
        {
            return FillDataSet(conn, cmdText, cmdParameters, CommandType, cmdTimeout);
        }

        /// <summary>
        /// Fills the <see cref="T:System.Data.DataSet" /> with values from a data source.
        /// </summary>
        /// <param name="conn">System.Data.SqlClient.SqlConnection object</param>
        /// <param name="cmdText">
        /// Stored procedure name or T-SQL commend.
        /// </param>
        /// <param name="cmdParameters">
        /// Stored procedure parameters.
        /// </param>
        /// <param name="cmdType">
        /// Indicates or specifies how the CommandText property is interpreted.
        /// </param>
        /// <param name="cmdTimeout">
        /// Wait time in seconds before terminating the attempt to execute a command and generating an error.
        /// </param>
        /// <returns>An <see cref="DataSet" /> is filled with (one or more) <see cref="DataTable" /> values.</returns>
        /// <remarks>
        /// KeyValuePair&lt;string, object&gt; is used for IN, OUT, and INOUT parameters passed to System.Data.SqlClient.SqlCommand
        /// </remarks>
        public DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType, int cmdTimeout)
        {
            // The caller owns the connection, and the name/value pairs are turned into
            // SqlParameter objects during preparation.
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);

                    using (DataSet ds = new DataSet())
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(ds);

                            // This detaches the parameters that preparation built, so none remain
                            // attached to the disposed command.
                            cmd.Parameters.Clear();
                        }

                        return ds;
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
