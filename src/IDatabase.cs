/*
 * Declares every operation a SQL Server access object offers over System.Data.SqlClient: it holds
 * a connection string, command type and timeout, opens or creates connections, and runs commands.
 * A command can return an int, a scalar object, a SqlDataReader, an XmlReader, a DataTable or a
 * DataSet. Each operation has a blocking form and a Task-returning form with matching parameter
 * lists. Overload groups differ by where the connection comes from: a connection string, no
 * connection argument, a caller-supplied SqlConnection, or, for non-queries only, a
 * SqlTransaction. Each group of sixteen crosses four parameter forms with optional CommandType and
 * timeout arguments.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;

namespace CSharp.SqlServer
{
    /// <summary>
    /// Interface members here have no bodies, so an implementing class must declare every overload
    /// listed, including the short forms. A short form cannot fall back to a longer one on its own.
    /// The widest signature in each group ends with a parameter collection, a CommandType and an
    /// int. That signature is the natural single place for shared logic, with the shorter forms
    /// forwarding to it.
    /// </summary>
    public interface IDatabase
    {
        /// <summary>
        /// Settable connection string held on the instance. It is the only connection setting the
        /// interface exposes. The parameterless connect and create methods, and every group that
        /// takes neither a connection string, a SqlConnection nor a SqlTransaction, get no other
        /// connection information through this contract. Because it has a setter, its value can
        /// change between two calls on the same instance.
        /// </summary>
        string ConnectionString { get; set; }
        /// <summary>
        /// Instance-level CommandType, settable like the connection string and existing alongside
        /// per-call CommandType arguments; these signatures do not say how the two combine. The
        /// property shares its name with its type, which C# allows: inside an implementing class,
        /// CommandType.StoredProcedure still resolves to the enum member. default(CommandType) is
        /// 0, which matches none of the named members Text, StoredProcedure or TableDirect, so a
        /// zero value never means Text.
        /// </summary>
        CommandType CommandType { get; set; }
        /// <summary>
        /// Instance-level timeout as a plain int, with no unit in the type.
        /// SqlCommand.CommandTimeout is the SqlClient property of the same name and type. It counts
        /// seconds, treats 0 as no limit and rejects negative values with an ArgumentException, so
        /// a value meant for it must be 0 or above. The per-call int arguments share this type, and
        /// nothing in the signatures marks which of the two applies when both are present.
        /// </summary>
        int CommandTimeout { get; set; }

        /// <summary>
        /// Returns a bare Task. An exception raised inside an async implementation reaches the
        /// caller only when the task is awaited or inspected, not at the call itself. A non-async
        /// implementation that throws before returning its task raises it at the call.
        /// </summary>
        Task OpenConnectAsync();
        /// <summary>
        /// Takes its connection string as an argument instead of using the instance property. This
        /// is the only one-argument overload of this name, so OpenConnectAsync(null) compiles and
        /// binds here, and a null string reaches the implementation.
        /// </summary>
        Task OpenConnectAsync(string connectionString);

        /// <summary>
        /// Yields no value, so callers learn the outcome only from the task's completion state. Its
        /// signature is identical to OpenConnectAsync even though the name differs. Nothing in the
        /// types distinguishes the two, so check each implementation before swapping one call for
        /// the other.
        /// </summary>
        Task ExecuteConnectAsync();
        /// <summary>
        /// Explicit connection-string form of ExecuteConnectAsync. It follows the same pattern as
        /// the OpenConnectAsync pair: one version with no argument and one that takes the string
        /// directly.
        /// </summary>
        Task ExecuteConnectAsync(string connectionString);

        /// <summary>
        /// Returns void, so errors surface only as exceptions thrown from the call. No connection
        /// object comes back, so anything it opens is held, if at all, by the implementing instance
        /// rather than by the caller.
        /// </summary>
        void OpenConnect();
        /// <summary>
        /// Matches OpenConnectAsync(string) parameter for parameter, but returns void where the
        /// async twin returns Task.
        /// </summary>
        void OpenConnect(string connectionString);

        /// <summary>
        /// Same shape as OpenConnect: parameterless and returning void. A caller can observe its
        /// effects only through the instance or through thrown exceptions.
        /// </summary>
        void ExecuteConnect();
        /// <summary>
        /// Explicit connection-string form of ExecuteConnect. As with every string-taking connect
        /// method, it is the only overload of its name with exactly one parameter.
        /// </summary>
        void ExecuteConnect(string connectionString);

        /// <summary>
        /// Hands a SqlConnection to the caller. SqlConnection implements IDisposable, so the
        /// receiver should dispose it, typically with a using block. This form takes no connection
        /// string, leaving the instance's ConnectionString property as the only setting the
        /// contract offers for it.
        /// </summary>
        SqlConnection CreateConnection();
        /// <summary>
        /// Builds a connection from an explicit string. A connection from either CreateConnection
        /// overload can be passed to any group that starts with a SqlConnection parameter. That is
        /// how several commands share one connection instance through this interface.
        /// </summary>
        SqlConnection CreateConnection(string connectionString);

        /// <summary>
        /// Async non-query group keyed by connection string. Each overload takes connectionString
        /// then cmdText, so two string arguments always bind here: in ExecuteNonQueryAsync(a, b), a
        /// is the connection string and b the command text. Trailing options keep a fixed order,
        /// CommandType before int. Each of the four parameter forms (none, SqlParameter[],
        /// IEnumerable&lt;SqlParameter&gt;, key-value pairs) repeats the same four trailing
        /// combinations.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, int cmdTimeout);
        /// <summary>
        /// Fullest form without parameters in this group. For example, ExecuteNonQueryAsync(cs,
        /// "proc", CommandType.StoredProcedure, 60) binds here, with 60 as the int.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        /// <summary>
        /// An array also implements IEnumerable&lt;SqlParameter&gt;, so a SqlParameter[] argument
        /// matches both this overload and the sequence overload below. C# picks this one as the
        /// more specific match. A List&lt;SqlParameter&gt; matches only the sequence form.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        /// <summary>
        /// Sequence form, reached by lists, LINQ queries and other enumerables of SqlParameter. A
        /// query expression passed here is deferred: it runs when enumerated, and enumerating it
        /// twice runs it twice, building new SqlParameter objects each time if the query creates
        /// them.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        /// <summary>
        /// Key-value form: each pair supplies a name and an untyped value, without the SqlDbType,
        /// Size or Direction that a SqlParameter carries. A Dictionary&lt;string, object&gt; fits
        /// directly, but a Dictionary&lt;string, int&gt; does not. IEnumerable&lt;T&gt; covariance
        /// needs a reference conversion and KeyValuePair is a struct, so that call fails to compile
        /// unless the values are typed object.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async non-query group with only cmdText and options, so the instance's ConnectionString
        /// is the only connection setting the contract provides for these calls.
        /// ExecuteNonQueryAsync(sql, null) is a compile-time ambiguity between the (string, string)
        /// form and this group's SqlParameter[] and sequence forms. A typed null such as
        /// (SqlParameter[])null picks one.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(string cmdText);
        Task<int> ExecuteNonQueryAsync(string cmdText, CommandType cmdType);
        /// <summary>
        /// A literal 0 as the second argument binds here, not to the CommandType overload above,
        /// even though the constant 0 converts implicitly to any enum, because the identity
        /// conversion to int is the better match. So ExecuteNonQueryAsync(sql, 0) passes a timeout
        /// of 0, while a CommandType variable holding 0 selects the CommandType form.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(string cmdText, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string cmdText, CommandType cmdType, int cmdTimeout);
        /// <summary>
        /// Array form without a connection argument. new[] { p1, p2 } with SqlParameter elements
        /// infers SqlParameter[] and binds here, while a List&lt;SqlParameter&gt; binds to the
        /// sequence form further down.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(string cmdText, SqlParameter[] cmdParameters);
        Task<int> ExecuteNonQueryAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async non-query group on a caller-supplied SqlConnection; passing one instance to many
        /// calls is how several commands share it, and none of these overloads accepts a
        /// transaction. ExecuteNonQueryAsync(null, sql) does not compile. A bare null first
        /// argument matches the string, SqlConnection and SqlTransaction groups equally, so use a
        /// typed variable or a cast.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async non-query group bound to a SqlTransaction. With its synchronous mirror, it is the
        /// only place in the interface that accepts a transaction; scalar, reader, XML and fill
        /// operations have none. No separate connection is passed, so the transaction's own
        /// Connection property is the only connection reachable from the arguments. That property
        /// returns null once the transaction is committed or rolled back.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, CommandType cmdType, int cmdTimeout);
        /// <summary>
        /// In SqlClient, a SqlParameter can belong to only one SqlParameterCollection at a time.
        /// Reusing the same objects for another command while an earlier command still holds them
        /// throws ArgumentException.
        /// </summary>
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<int> ExecuteNonQueryAsync(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async scalar group keyed by connection string; the result arrives as Task&lt;object&gt;,
        /// so the caller converts it. Unboxing must name the exact boxed type: for a boxed int 5,
        /// (int)result gives 5 but (long)result throws InvalidCastException, while
        /// Convert.ToInt64(result) gives 5L. ADO.NET represents a database NULL as DBNull.Value,
        /// which neither cast accepts, so test for it before converting.
        /// </summary>
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, CommandType cmdType);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        Task<object> ExecuteScalarAsync(string cmdText);
        Task<object> ExecuteScalarAsync(string cmdText, CommandType cmdType);
        Task<object> ExecuteScalarAsync(string cmdText, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string cmdText, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string cmdText, SqlParameter[] cmdParameters);
        Task<object> ExecuteScalarAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async scalar group on a caller-supplied SqlConnection. SqlClient throws
        /// InvalidOperationException for a command run while a SqlDataReader on the same connection
        /// is still open, unless MultipleActiveResultSets is enabled in the connection string.
        /// Sharing one connection across the groups here is subject to that rule.
        /// </summary>
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, CommandType cmdType);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, int cmdTimeout);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<object> ExecuteScalarAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async reader group keyed by connection string. A SqlDataReader can only be read while
        /// its connection is open, so the returned reader keeps a connection in use that the caller
        /// never held. Disposing the reader, for example with await using, ends that use from the
        /// caller's side. A reader never disposed keeps that connection busy.
        /// </summary>
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async reader group without a connection argument. Unless an implementation advances it
        /// first, a SqlDataReader starts before its first row. The caller calls Read or ReadAsync
        /// and checks the bool before touching any column; with zero rows the first call returns
        /// false.
        /// </summary>
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, SqlParameter[] cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async reader group on a caller-supplied SqlConnection. While the returned reader is
        /// open, that connection cannot run another command unless MultipleActiveResultSets is on.
        /// Finish or dispose the reader before passing the same connection to any other overload
        /// here, including the scalar and non-query ones.
        /// </summary>
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<SqlDataReader> ExecuteReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async XML reader group keyed by connection string. Here the
        /// IEnumerable&lt;SqlParameter&gt; overloads are declared before the SqlParameter[] ones,
        /// unlike most groups. Declaration order has no effect on C# overload resolution, so an
        /// array argument still binds to the array form. The return type is the general System.Xml
        /// reader, so only XmlReader members are available to callers.
        /// </summary>
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async XML reader group without a connection argument, declared in the usual order of
        /// array before sequence. XmlReader implements IDisposable, so callers should dispose the
        /// returned reader once they have read what they need.
        /// </summary>
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, SqlParameter[] cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async XML reader group on a caller-supplied SqlConnection. An XmlReader has no member
        /// that leads back to a SqlConnection, so a caller holding only the reader cannot close the
        /// connection through it. Keeping the conn variable is how the caller manages that
        /// connection.
        /// </summary>
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<XmlReader> ExecuteXmlReaderAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async DataTable group keyed by connection string. A DataTable is an in-memory object
        /// that stays usable after any connection is gone, unlike the reader groups, so pick this
        /// form when results must outlive the call. It holds a single table; for commands returning
        /// more than one result set, the DataSet groups have a return type that can hold several
        /// tables.
        /// </summary>
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async DataTable group without a connection argument. An empty result is still
        /// expressible as a DataTable whose Rows.Count is 0, so a loop over Rows needs no special
        /// case for zero rows. Task&lt;DataTable&gt; itself allows a null result, so a caller that
        /// cannot rule null out should check for it.
        /// </summary>
        Task<DataTable> FillDataTableAsync(string cmdText);
        Task<DataTable> FillDataTableAsync(string cmdText, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(string cmdText, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string cmdText, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string cmdText, SqlParameter[] cmdParameters);
        Task<DataTable> FillDataTableAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async DataTable group on a caller-supplied SqlConnection. A DataTable holds no reference
        /// to any connection, so once the task completes the caller can close or reuse conn. This
        /// contrasts with the reader groups for the same connection.
        /// </summary>
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<DataTable> FillDataTableAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async DataSet group keyed by connection string. A DataSet keeps its tables in the Tables
        /// collection, indexed from 0. If two result sets become two tables, the caller reads
        /// ds.Tables[0] and ds.Tables[1]. An int index at or past Tables.Count throws
        /// IndexOutOfRangeException.
        /// </summary>
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async DataSet group without a connection argument. It has exactly the parameter lists of
        /// the matching DataTable group, so switching a call between the two changes no arguments,
        /// only how the result is read (Tables instead of Rows).
        /// </summary>
        Task<DataSet> FillDataSetAsync(string cmdText);
        Task<DataSet> FillDataSetAsync(string cmdText, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(string cmdText, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string cmdText, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string cmdText, SqlParameter[] cmdParameters);
        Task<DataSet> FillDataSetAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<DataSet> FillDataSetAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<DataSet> FillDataSetAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Async DataSet group on a caller-supplied SqlConnection, the last async group. Like a
        /// DataTable, the result holds no connection and can be used after conn is closed.
        /// </summary>
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        Task<DataSet> FillDataSetAsync(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous non-query group keyed by connection string, the blocking mirror of the async
        /// group. Each async overload in the interface has a synchronous twin with the same
        /// parameters and the result unwrapped from Task, so Task&lt;int&gt; becomes int. Callers
        /// moving between the two expect the same argument shapes, so an overload added to one side
        /// belongs on the other too.
        /// </summary>
        int ExecuteNonQuery(string connectionString, string cmdText);
        int ExecuteNonQuery(string connectionString, string cmdText, CommandType cmdType);
        int ExecuteNonQuery(string connectionString, string cmdText, int cmdTimeout);
        int ExecuteNonQuery(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        int ExecuteNonQuery(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        int ExecuteNonQuery(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        int ExecuteNonQuery(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous non-query group without a connection argument. These methods return only
        /// when the command is done, so calling them from an async flow occupies the calling thread
        /// for the whole command; the Async group returns a Task instead.
        /// </summary>
        int ExecuteNonQuery(string cmdText);
        int ExecuteNonQuery(string cmdText, CommandType cmdType);
        /// <summary>
        /// Reached by ExecuteNonQuery(sql, 30). A literal 0 also lands here rather than on the
        /// CommandType form, since the identity conversion to int beats the zero-to-enum
        /// conversion.
        /// </summary>
        int ExecuteNonQuery(string cmdText, int cmdTimeout);
        /// <summary>
        /// Example: ExecuteNonQuery("proc", CommandType.StoredProcedure, 120) binds here, with 120
        /// as the int. Swapping the last two arguments does not compile, because every overload
        /// fixes the order as CommandType then int.
        /// </summary>
        int ExecuteNonQuery(string cmdText, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(string cmdText, SqlParameter[] cmdParameters);
        int ExecuteNonQuery(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        int ExecuteNonQuery(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        int ExecuteNonQuery(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous non-query group on a caller-supplied SqlConnection; the returned int is the
        /// whole result. In ADO.NET, output values are written back to SqlParameter.Value after
        /// execution, so only the SqlParameter forms hand the caller objects that could receive
        /// them. A KeyValuePair is a struct passed by value and has no Direction.
        /// </summary>
        int ExecuteNonQuery(SqlConnection conn, string cmdText);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, CommandType cmdType);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, int cmdTimeout);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous transaction group, mirror of the async one. A SqlTransaction belongs to a
        /// single SqlConnection, so passing the same trans to several calls places their work in
        /// one transaction. The interface declares no commit or rollback member, so completing the
        /// transaction is done on the SqlTransaction itself.
        /// </summary>
        int ExecuteNonQuery(SqlTransaction trans, string cmdText);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, CommandType cmdType);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, int cmdTimeout);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        int ExecuteNonQuery(SqlTransaction trans, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous scalar group keyed by connection string. Value-type results arrive boxed, so
        /// comparing two results with == compares references and is false for two separately boxed
        /// 5s. Use Equals or convert both values first.
        /// </summary>
        object ExecuteScalar(string connectionString, string cmdText);
        object ExecuteScalar(string connectionString, string cmdText, CommandType cmdType);
        object ExecuteScalar(string connectionString, string cmdText, int cmdTimeout);
        object ExecuteScalar(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        object ExecuteScalar(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        object ExecuteScalar(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        object ExecuteScalar(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        object ExecuteScalar(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        object ExecuteScalar(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        object ExecuteScalar(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        object ExecuteScalar(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        object ExecuteScalar(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        object ExecuteScalar(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous scalar group without a connection argument. A pattern such as result is int
        /// n tests and unboxes in one step. It is false for null and for DBNull.Value, so no
        /// InvalidCastException can arise the way it can from a direct cast.
        /// </summary>
        object ExecuteScalar(string cmdText);
        object ExecuteScalar(string cmdText, CommandType cmdType);
        object ExecuteScalar(string cmdText, int cmdTimeout);
        object ExecuteScalar(string cmdText, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(string cmdText, SqlParameter[] cmdParameters);
        object ExecuteScalar(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        object ExecuteScalar(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        object ExecuteScalar(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        object ExecuteScalar(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        object ExecuteScalar(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        object ExecuteScalar(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        object ExecuteScalar(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        object ExecuteScalar(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        object ExecuteScalar(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        object ExecuteScalar(SqlConnection conn, string cmdText);
        object ExecuteScalar(SqlConnection conn, string cmdText, CommandType cmdType);
        object ExecuteScalar(SqlConnection conn, string cmdText, int cmdTimeout);
        object ExecuteScalar(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        object ExecuteScalar(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        object ExecuteScalar(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        object ExecuteScalar(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        object ExecuteScalar(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        object ExecuteScalar(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        object ExecuteScalar(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        object ExecuteScalar(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        object ExecuteScalar(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        object ExecuteScalar(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        object ExecuteScalar(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous reader group keyed by connection string; as with the async form, the
        /// returned reader keeps a connection busy until it is closed. SqlDataReader implements
        /// IDisposable, so a using declaration at the call site ends that use even when an
        /// exception escapes the read loop.
        /// </summary>
        SqlDataReader ExecuteReader(string connectionString, string cmdText);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, CommandType cmdType);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, int cmdTimeout);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous reader group without a connection argument. On the returned reader,
        /// reader["Id"] throws IndexOutOfRangeException when no column has that name. Typed getters
        /// such as GetInt32 throw on a database NULL, so check IsDBNull first for nullable columns.
        /// </summary>
        SqlDataReader ExecuteReader(string cmdText);
        SqlDataReader ExecuteReader(string cmdText, CommandType cmdType);
        SqlDataReader ExecuteReader(string cmdText, int cmdTimeout);
        SqlDataReader ExecuteReader(string cmdText, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(string cmdText, SqlParameter[] cmdParameters);
        SqlDataReader ExecuteReader(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        SqlDataReader ExecuteReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        SqlDataReader ExecuteReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous reader group on a caller-supplied SqlConnection. If the caller disposes conn
        /// while the reader is still open, the reader can no longer read, so finish with the reader
        /// before disposing the connection.
        /// </summary>
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, CommandType cmdType);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, int cmdTimeout);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        SqlDataReader ExecuteReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous XML reader group keyed by connection string. As in its async twin, the
        /// IEnumerable&lt;SqlParameter&gt; overloads come before the array ones, and that order
        /// does not change which overload a call binds to.
        /// </summary>
        XmlReader ExecuteXmlReader(string connectionString, string cmdText);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, CommandType cmdType);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, int cmdTimeout);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous XML reader group without a connection argument. An XmlReader is
        /// forward-only, and loading it with XDocument.Load(reader) consumes it, so a second pass
        /// over the same XML needs either the loaded document or another call.
        /// </summary>
        XmlReader ExecuteXmlReader(string cmdText);
        XmlReader ExecuteXmlReader(string cmdText, CommandType cmdType);
        XmlReader ExecuteXmlReader(string cmdText, int cmdTimeout);
        XmlReader ExecuteXmlReader(string cmdText, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(string cmdText, SqlParameter[] cmdParameters);
        XmlReader ExecuteXmlReader(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        XmlReader ExecuteXmlReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        XmlReader ExecuteXmlReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous XML reader group on a caller-supplied SqlConnection. Code that needs to
        /// revisit nodes loads the forward-only reader into an XDocument or XmlDocument while conn
        /// is still open.
        /// </summary>
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, CommandType cmdType);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, int cmdTimeout);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        XmlReader ExecuteXmlReader(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous DataTable group keyed by connection string. A DataTable stores database NULL
        /// as DBNull.Value. For a NULL in the "Name" column, row["Name"] as string yields null, but
        /// (string)row["Name"] throws InvalidCastException.
        /// </summary>
        DataTable FillDataTable(string connectionString, string cmdText);
        DataTable FillDataTable(string connectionString, string cmdText, CommandType cmdType);
        DataTable FillDataTable(string connectionString, string cmdText, int cmdTimeout);
        DataTable FillDataTable(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        DataTable FillDataTable(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        DataTable FillDataTable(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        DataTable FillDataTable(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        DataTable FillDataTable(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous DataTable group without a connection argument. The table's Columns
        /// collection describes the result's shape, so a caller can test Columns.Contains("Id")
        /// before reading a column whose presence depends on the command text.
        /// </summary>
        DataTable FillDataTable(string cmdText);
        DataTable FillDataTable(string cmdText, CommandType cmdType);
        DataTable FillDataTable(string cmdText, int cmdTimeout);
        DataTable FillDataTable(string cmdText, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(string cmdText, SqlParameter[] cmdParameters);
        DataTable FillDataTable(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        DataTable FillDataTable(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        DataTable FillDataTable(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        DataTable FillDataTable(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        DataTable FillDataTable(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        DataTable FillDataTable(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        DataTable FillDataTable(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        DataTable FillDataTable(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        DataTable FillDataTable(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous DataTable group on a caller-supplied SqlConnection; the result stays usable
        /// after the connection closes. Edits to its rows change only the in-memory table; a
        /// DataTable writes nothing back to the database on its own.
        /// </summary>
        DataTable FillDataTable(SqlConnection conn, string cmdText);
        DataTable FillDataTable(SqlConnection conn, string cmdText, CommandType cmdType);
        DataTable FillDataTable(SqlConnection conn, string cmdText, int cmdTimeout);
        DataTable FillDataTable(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        DataTable FillDataTable(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        DataTable FillDataTable(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        DataTable FillDataTable(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        DataTable FillDataTable(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous DataSet group keyed by connection string. This first overload is set apart
        /// by a blank line but belongs to the same sixteen-overload group as the lines that follow.
        /// </summary>
        DataSet FillDataSet(string connectionString, string cmdText);

        DataSet FillDataSet(string connectionString, string cmdText, CommandType cmdType);
        DataSet FillDataSet(string connectionString, string cmdText, int cmdTimeout);
        DataSet FillDataSet(string connectionString, string cmdText, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(string connectionString, string cmdText, SqlParameter[] cmdParameters);
        DataSet FillDataSet(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        DataSet FillDataSet(string connectionString, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        DataSet FillDataSet(string connectionString, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        DataSet FillDataSet(string connectionString, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous DataSet group without a connection argument. An empty DataSet has a
        /// Tables.Count of 0, so code that reads Tables[0] should check the count first.
        /// </summary>
        DataSet FillDataSet(string cmdText);
        DataSet FillDataSet(string cmdText, CommandType cmdType);
        DataSet FillDataSet(string cmdText, int cmdTimeout);
        DataSet FillDataSet(string cmdText, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(string cmdText, SqlParameter[] cmdParameters);
        DataSet FillDataSet(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        DataSet FillDataSet(string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        DataSet FillDataSet(string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(string cmdText, IEnumerable<SqlParameter> cmdParameters);
        DataSet FillDataSet(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        DataSet FillDataSet(string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        DataSet FillDataSet(string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        DataSet FillDataSet(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        DataSet FillDataSet(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        DataSet FillDataSet(string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);

        /// <summary>
        /// Synchronous DataSet group on a caller-supplied SqlConnection, the last group in the
        /// interface. An overload added here must be added to every implementation. An overload
        /// whose parameter types overlap an existing one, such as another string-first form, can
        /// turn calls that compile today into ambiguity errors.
        /// </summary>
        DataSet FillDataSet(SqlConnection conn, string cmdText);
        DataSet FillDataSet(SqlConnection conn, string cmdText, CommandType cmdType);
        DataSet FillDataSet(SqlConnection conn, string cmdText, int cmdTimeout);
        DataSet FillDataSet(SqlConnection conn, string cmdText, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters);
        DataSet FillDataSet(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType);
        DataSet FillDataSet(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, int cmdTimeout);
        DataSet FillDataSet(SqlConnection conn, string cmdText, SqlParameter[] cmdParameters, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters);
        DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType);
        DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, int cmdTimeout);
        DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<SqlParameter> cmdParameters, CommandType cmdType, int cmdTimeout);
        DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters);
        DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType);
        DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, int cmdTimeout);
        /// <summary>
        /// Widest DataSet signature: connection, text, key-value parameters, command type and
        /// timeout. Every SqlConnection group in the interface ends with this five-part shape.
        /// </summary>
        DataSet FillDataSet(SqlConnection conn, string cmdText, IEnumerable<KeyValuePair<string, object>> cmdParameters, CommandType cmdType, int cmdTimeout);
    }
}
