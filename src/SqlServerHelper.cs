using System.Data;

namespace CSharp.SqlServer
{
    /// <summary>
    /// SQL Server Helper.
    /// </summary>
    public sealed class SqlServerHelper : Database
    {
        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SqlServerHelper()
        { }

        /// <summary>
        /// Constructor with passing connectionString.
        /// </summary>
        /// <param name="connectionString">Connection string to SQL Server database.</param>
        public SqlServerHelper(string connectionString)
        {
            // set connectionString
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Constructor with passing connectionString, and commandType.
        /// </summary>
        /// <param name="connectionString">Connection string to SQL Server database.</param>
        /// <param name="commandType">Indicates or specifies how the CommandText property is interpreted.</param>
        public SqlServerHelper(string connectionString, CommandType commandType)
        {
            // set connectionString
            ConnectionString = connectionString;

            // set commandType
            CommandType = commandType;
        }

        /// <summary>
        /// Constructor with passing connectionString, and CommandTimeout.
        /// </summary>
        /// <param name="connectionString">Connection string to SQL Server database.</param>
        /// <param name="commandTimeout">Wait time before terminating the attempt to execute a command and generating an error.</param>
        public SqlServerHelper(string connectionString, int commandTimeout)
        {
            // set connectionString
            ConnectionString = connectionString;

            // set CommandTimeout
            CommandTimeout = commandTimeout;
        }

        /// <summary>
        /// Constructor with passing connectionString, commandType, and CommandTimeout.
        /// </summary>
        /// <param name="connectionString">Connection string to SQL Server database.</param>
        /// <param name="commandType">Indicates or specifies how the CommandText property is interpreted.</param>
        /// <param name="commandTimeout">Wait time before terminating the attempt to execute a command and generating an error.</param>
        public SqlServerHelper(string connectionString, CommandType commandType, int commandTimeout)
        {
            // set connectionString
            ConnectionString = connectionString;

            // set commandType
            CommandType = commandType;

            // set CommandTimeout
            CommandTimeout = commandTimeout;
        }

        /// <summary>
        /// Constructor with passing commandType.
        /// </summary>
        /// <param name="commandType">Indicates or specifies how the CommandText property is interpreted.</param>
        public SqlServerHelper(CommandType commandType)
        {
            // set commandType
            CommandType = commandType;
        }

        /// <summary>
        /// Constructor with passing CommandTimeout.
        /// </summary>
        /// <param name="commandTimeout">Wait time before terminating the attempt to execute a command and generating an error.</param>
        public SqlServerHelper(int commandTimeout)
        {
            // set CommandTimeout
            CommandTimeout = commandTimeout;
        }

        /// <summary>
        /// Constructor with passing commandType, and CommandTimeout.
        /// </summary>
        /// <param name="commandType">Indicates or specifies how the CommandText property is interpreted.</param>
        /// <param name="commandTimeout">Wait time before terminating the attempt to execute a command and generating an error.</param>
        public SqlServerHelper(CommandType commandType, int commandTimeout)
        {
            // set commandType
            CommandType = commandType;

            // set CommandTimeout
            CommandTimeout = commandTimeout;
        }

        #endregion
    }
}
