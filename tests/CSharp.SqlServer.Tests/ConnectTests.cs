/*
 * Checks that SqlServerHelper's synchronous and asynchronous connect both fail with SqlException
 * when no server answers on the target port.
 */
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace CSharp.SqlServer.Tests
{
    public class ConnectTests
    {
        [Fact]
        public async Task OpenConnectThrowsWhenNothingListens()
        {
            // Starting and then stopping a listener on port 0 yields a port that was free a moment
            // ago and now, most likely, has nothing listening on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var helper = new SqlServerHelper($"Server=127.0.0.1,{port};User Id=sa;Password=x;Encrypt=false;Connect Timeout=2");

            Assert.Throws<SqlException>(() => helper.OpenConnect());
            await Assert.ThrowsAsync<SqlException>(() => helper.OpenConnectAsync());
        }
    }
}
