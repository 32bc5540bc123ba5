using DryIoc;
using FenvaRex.Domain.ChangesNotifications;
using SOLRIRO.User.Infrastructure.Observers;
using Xunit;

namespace FenvaRex.Tests;

public class UserStreamingTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task Contract_changes_of_a_client_account_stream_to_its_subscribers_until_the_last_one_leaves()
    {
        var app = AppTests.StartApp();
        await using var server = new TradingTests.StreamingServer(app);
        var observer = app.Container.Resolve<ContractChangesObserver>();
        var first = new TaskCompletionSource<ContractChange>(TaskCreationOptions.RunContinuationsAsynchronously);
        var second = new TaskCompletionSource<ContractChange>(TaskCreationOptions.RunContinuationsAsynchronously);
        var one = observer.SubscribeFor(100, c => first.TrySetResult(c));
        var two = observer.SubscribeFor(100, c => second.TrySetResult(c));

        var sub = await server.ReadLine();
        Assert.Equal(new[] { "SUB", "RAW", "CONTRACT", "ID.100", "contract_id is_nigo" }, sub.Where((_, i) => i != 1).Take(5));

        await server.Send("S", "CONTRACT", "ID.100", "contract_id=77", "is_nigo=true");
        var change = await first.Task.WaitAsync(Wait);
        Assert.Equal((77, true), (change.ContractId, change.IsNIGO));
        Assert.Same(change, await second.Task.WaitAsync(Wait));

        one.Dispose();
        two.Dispose();
        Assert.Equal(new[] { "UNSUB", sub[1] }, await server.ReadLine());
    }
}
