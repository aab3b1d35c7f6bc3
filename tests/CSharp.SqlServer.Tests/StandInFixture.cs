using System;
using SqlServerStandIn;
using Xunit;

namespace CSharp.SqlServer.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in once, in process, on a free port of 127.0.0.1.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        private readonly StandInServer _server = StandInServer.Start(0);

        public string ConnectionString =>
            $"Server=127.0.0.1,{_server.Port};User Id=sa;Password=x;Encrypt=false";

        public void Dispose() => _server.Stop();
    }

    [CollectionDefinition("stand-in")]
    public sealed class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
