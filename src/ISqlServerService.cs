namespace CSharp.SqlServer
{
    /// <summary>
    /// SQL Server service contract.
    /// </summary>
    public interface ISqlServerService : IDatabase
    { }
}
