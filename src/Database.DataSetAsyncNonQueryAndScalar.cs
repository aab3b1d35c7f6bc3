using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace CSharp.SqlServer
{
    public abstract partial class Database : IDatabase
    {
        #region FillDataSetAsync

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:14:04
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText
        ) => await FillDataSetAsync(connectionString, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:14:08
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            CommandType cmdType
        ) => await FillDataSetAsync(connectionString, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:14:12
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            int cmdTimeout
        ) => await FillDataSetAsync(connectionString, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(connectionString, cmdText, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:11:49
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:11:54
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:11:58
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:09:44
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:09:49
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:09:54
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:07:46
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:07:50
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:05:59
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(connectionString, cmdText, cmdParameters, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:01:08
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText
        ) => await FillDataSetAsync(cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:01:05
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            CommandType cmdType
        ) => await FillDataSetAsync(cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-21 00:00:57
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            int cmdTimeout
        ) => await FillDataSetAsync(cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(cmdText, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:59:23
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            SqlParameter[] cmdParameters
        ) => await FillDataSetAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:59:18
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:59:14
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(cmdText, cmdParameters, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:52:42
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => await FillDataSetAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:52:37
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:52:32
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(cmdText, cmdParameters, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:52:11
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => await FillDataSetAsync(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:52:06
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:52:00
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(cmdText, cmdParameters, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:45:24
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText
        ) => await FillDataSetAsync(conn, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:45:27
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            CommandType cmdType
        ) => await FillDataSetAsync(conn, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:45:31
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            int cmdTimeout
        ) => await FillDataSetAsync(conn, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(conn, cmdText, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:48:54
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:48:45
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:48:37
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(conn, cmdText, cmdParameters, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:46:31
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:46:23
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:46:15
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(conn, cmdText, cmdParameters, cmdType, cmdTimeout));

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:44:36
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:44:03
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Fills the Database DataSet
        /// @date 2021-09-20 23:43:42
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => await FillDataSetAsync(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns a DataSet with one
        /// DataTable per result set.
        /// </summary>
        public async Task<DataSet> FillDataSetAsync(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        ) => await Task.Run(() => FillDataSet(conn, cmdText, cmdParameters, cmdType, cmdTimeout));

        #endregion

        #region ExecuteNonQuery

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:41:09
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText
        ) => ExecuteNonQuery(connectionString, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:40:53
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            CommandType cmdType
        ) => ExecuteNonQuery(connectionString, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:40:36
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            int cmdTimeout
        ) => ExecuteNonQuery(connectionString, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:55:54
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:21:17
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:21:01
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:19:15
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:19:02
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:18:56
        /// </summary>
        public int ExecuteNonQuery(string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:16:09
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 23:15:32
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:22:44
        /// </summary>
        public int ExecuteNonQuery(string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:22:57
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText
        ) => ExecuteNonQuery(cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:22:37
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            CommandType cmdType
        ) => ExecuteNonQuery(cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:22:14
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            int cmdTimeout
        ) => ExecuteNonQuery(cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:23:02
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            SqlParameter[] cmdParameters
        ) => ExecuteNonQuery(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:51:06
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:20:59
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:51:12
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => ExecuteNonQuery(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:50:50
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:20:52
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:50:10
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => ExecuteNonQuery(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:49:41
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected.
        /// @date 2021-09-20 22:20:40
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:58:15
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText
        ) => ExecuteNonQuery(conn, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:58:10
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            CommandType cmdType
        ) => ExecuteNonQuery(conn, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:58:04
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            int cmdTimeout
        ) => ExecuteNonQuery(conn, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:57:37
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:57:32
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:57:25
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:57:01
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:56:53
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:56:45
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:55:33
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:55:22
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:55:12
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:37:15
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText
        ) => ExecuteNonQuery(trans, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:37:21
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            CommandType cmdType
        ) => ExecuteNonQuery(trans, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:37:27
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            int cmdTimeout
        ) => ExecuteNonQuery(trans, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(trans.Connection, cmd, cmdText, cmdType, cmdTimeout);
                    cmd.Transaction = trans;
                    return cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:37:46
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            SqlParameter[] cmdParameters
        ) => ExecuteNonQuery(trans, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:37:50
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(trans, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:37:53
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(trans, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(trans.Connection, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    cmd.Transaction = trans;
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:38:04
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => ExecuteNonQuery(trans, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:38:07
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(trans, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:38:10
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout) => ExecuteNonQuery(trans, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(trans.Connection, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    cmd.Transaction = trans;
                    var val = cmd.ExecuteNonQuery();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:38:35
        /// </summary>
        /// <param name="cmdParameters">Collection of parameters</param>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => ExecuteNonQuery(trans, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:38:54
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => ExecuteNonQuery(trans, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database the number of rows affected. @date 2021-09-20 23:38:59
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => ExecuteNonQuery(trans, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the number of rows
        /// affected.
        /// </summary>
        public int ExecuteNonQuery(
            SqlTransaction trans,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(trans.Connection, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    cmd.Transaction = trans;
                    var val = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return val;
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region ExecuteScalar

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:24:00
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText
        ) => ExecuteScalar(connectionString, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:23:39
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            CommandType cmdType
        ) => ExecuteScalar(connectionString, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:22:20
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            int cmdTimeout
        ) => ExecuteScalar(connectionString, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    return cmd.ExecuteScalar();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:22:43
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:24:05
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:25:03
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:44:45
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:25:37
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:25:50
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:26:09
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:26:14
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:28:15
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(connectionString, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            string connectionString,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:28:58
        /// </summary>
        public object ExecuteScalar(
            string cmdText
        ) => ExecuteScalar(cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:28:11
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            CommandType cmdType
        ) => ExecuteScalar(cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:27:52
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            int cmdTimeout
        ) => ExecuteScalar(cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    return cmd.ExecuteScalar();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:29:13
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            SqlParameter[] cmdParameters
        ) => ExecuteScalar(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 22:54:03
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:29:05
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:29:38
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => ExecuteScalar(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:27:59
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:29:32
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:26:18
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => ExecuteScalar(cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:28:02
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 23:28:19
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result. @date 2021-09-20 23:56:59
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText
        ) => ExecuteScalar(conn, cmdText, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result. @date 2021-09-20 23:56:55
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            CommandType cmdType
        ) => ExecuteScalar(conn, cmdText, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result. @date 2021-09-20 23:56:49
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            int cmdTimeout
        ) => ExecuteScalar(conn, cmdText, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdType, cmdTimeout);
                    return cmd.ExecuteScalar();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:30:10
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters
        ) => ExecuteScalar(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 22:52:53
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Executes a SQL statement/stored procedure 
        /// against the database returning the result.
        /// @date 2021-09-20 21:30:17
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            SqlParameter[] cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters
        ) => ExecuteScalar(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            IEnumerable<SqlParameter> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters
        ) => ExecuteScalar(conn, cmdText, cmdParameters, CommandType, CommandTimeout);

        /// <summary>
        /// Same as the full form, with the CommandTimeout property as the timeout.
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType
        ) => ExecuteScalar(conn, cmdText, cmdParameters, cmdType, CommandTimeout);

        /// <summary>
        /// Same as the full form, with the CommandType property as the command type.
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            int cmdTimeout
        ) => ExecuteScalar(conn, cmdText, cmdParameters, CommandType, cmdTimeout);

        /// <summary>
        /// Runs the command with the given type and timeout and returns the first column of the
        /// first row.
        /// </summary>
        public object ExecuteScalar(
            SqlConnection conn,
            string cmdText,
            IEnumerable<KeyValuePair<string, object>> cmdParameters,
            CommandType cmdType,
            int cmdTimeout
        )
        {
            try
            {
                using (var cmd = new SqlCommand())
                {
                    PrepareCommand(conn, cmd, cmdText, cmdParameters, cmdType, cmdTimeout);
                    var obj = cmd.ExecuteScalar();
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

    }
}
