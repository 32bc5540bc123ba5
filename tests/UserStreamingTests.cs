using System.Net;
using System.Net.Sockets;
using System.Text;
using DryIoc;
using FenvaRex.Domain.ChangesNotifications;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using SOLRIRO.User.Infrastructure.Observers;
using Xunit;

namespace FenvaRex.Tests;

public class UserStreamingTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task Contract_changes_of_a_client_account_stream_to_its_subscribers_until_the_last_one_leaves()
    {
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        var port = ((IPEndPoint)server.LocalEndpoint).Port;
        var app = AppTests.StartApp();
        var client = app.Container.Resolve<IStreamingClient>();
        try
        {
            app.Container.Resolve<IStreamingClientSettings>().ReplaceSettings(new StreamingSettings($"http://127.0.0.1:{port}", "user1", "session1", null));
            client.Initialize();
            var observer = app.Container.Resolve<ContractChangesObserver>();
            var first = new TaskCompletionSource<ContractChange>(TaskCreationOptions.RunContinuationsAsynchronously);
            var second = new TaskCompletionSource<ContractChange>(TaskCreationOptions.RunContinuationsAsynchronously);
            var one = observer.SubscribeFor(100, c => first.TrySetResult(c));
            var two = observer.SubscribeFor(100, c => second.TrySetResult(c));

            using var connection = await server.AcceptTcpClientAsync().WaitAsync(Wait);
            var stream = connection.GetStream();
            using var reader = new StreamReader(stream);
            await using var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            Assert.StartsWith("CONNECT\t", await reader.ReadLineAsync().WaitAsync(Wait));
            var sub = (await reader.ReadLineAsync().WaitAsync(Wait)).Split('\t');
            Assert.Equal(new[] { "SUB", "RAW", "CONTRACT", "ID.100", "contract_id is_nigo" }, sub.Where((_, i) => i != 1).Take(5));

            await writer.WriteLineAsync("S\tCONTRACT\tID.100\tcontract_id=77\tis_nigo=true");
            var change = await first.Task.WaitAsync(Wait);
            Assert.Equal((77, true), (change.ContractId, change.IsNIGO));
            Assert.Same(change, await second.Task.WaitAsync(Wait));

            one.Dispose();
            two.Dispose();
            Assert.Equal($"UNSUB\t{sub[1]}", await reader.ReadLineAsync().WaitAsync(Wait));
        }
        finally
        {
            client.Dispose();
            server.Stop();
        }
    }
}
