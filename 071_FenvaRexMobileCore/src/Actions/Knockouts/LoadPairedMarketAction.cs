/*
 * Loads the market that the current knockout market is paired with and stores it on the knockout
 * trade ticket view model. The paired market's id comes from the data context's knockout settings
 * and is resolved through the markets repository. Then the view model's completion source is
 * completed, so code awaiting it can read the paired market.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Mobile.Core.Actions.Knockouts;

[ManualIoCRegistration]
public class LoadPairedMarketAction :
    GuardedDataContextAction<IKnockoutTradeTicketViewModel>,
    ILoadPairedMarketAction
{
    private readonly IMarketsRepository _marketsRepository;

    public LoadPairedMarketAction(
        IMarketsRepository marketsRepository)
    {
        _marketsRepository = marketsRepository;
    }

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        await LoadPairedMarket();
    }

    private async Task LoadPairedMarket()
    {
        FenvaRex.Domain.Models.Interfaces.IMarket pairedMarket = await FetchPairedMarket();
        DataContext.PairedMarket = pairedMarket;
        // The result is set only after PairedMarket has been assigned, so anything awaiting this
        // completion source sees the new market. A TaskCompletionSource accepts one result, so a
        // second run against the same completion source would throw here.
        DataContext.PairedMarketLoadTaskCompletionSource.SetResult(true);
    }

    private async Task<FenvaRex.Domain.Models.Interfaces.IMarket> FetchPairedMarket()
    {
        MarketId pairedMarketId = DataContext
            .Market
            .Knockout
            .PairedMarket;

        // The repository is queried with a one-element id array, and the single market is then
        // picked out of the returned aggregate by the same id.
        IMarketsAggregate marketsCollection = await _marketsRepository.GetMarketsByIds(new[] { pairedMarketId }).ConfigureAwait(false);
        return marketsCollection.GetMarketById(pairedMarketId);
    }
}
