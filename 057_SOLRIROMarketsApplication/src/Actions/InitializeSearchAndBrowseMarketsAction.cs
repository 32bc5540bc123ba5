/*
 * Loads markets for one tag, or popular markets for the default tag -1. It builds one presentation
 * object per market and rebuilds the target collection in a fixed order. An existing tags header
 * that is first in the list stays first. On iOS a markets header comes next. Then come at most
 * count market items. For example, on iOS with count 20 and a tags header already first, the list
 * becomes tags header, markets header and then up to 20 markets.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Markets.Application.Actions;

public class InitializeSearchAndBrowseMarketsAction : GuardedDataContextAction<CiObservableCollection<IPOBase>, (int tag, int count)>, IInitializeSearchAndBrowseMarketsAction
{
    /// <summary>
    /// Tag value that selects the popular markets instead of markets for one tag.
    /// </summary>
    public const int DefaultTag = -1;

    private readonly IMarketPOFactory _marketPOFactory;
    private readonly IMarketsRepository _marketsRepository;
    private readonly IDeviceInfoService _deviceInfoService;

    public InitializeSearchAndBrowseMarketsAction(IMarketsRepository marketsRepository, IDeviceInfoService deviceInfoService, IMarketPOFactory marketPOFactory)
    {
        _marketsRepository = marketsRepository;
        _deviceInfoService = deviceInfoService;
        _marketPOFactory = marketPOFactory;
    }

    protected override bool ShouldNotifyAboutLongOperation => true;

    protected override bool ShouldRunOnBackgroundThread => true;

    protected override async Task Execute((int tag, int count) parameter, CancellationToken cancellationToken = default)
    {
        var markets = await GetSortedMarketsByTag(parameter.tag, parameter.count, cancellationToken);

        // The aggregate's own sort order decides the order of the items shown.
        var sortedMarkets = markets.GetSortedMarkets();

        var items = new List<IPOBase>();

        var marketSearchItems = await CreatePOs(sortedMarkets);

        if (_deviceInfoService.Platform == global::FenvaRex.Mobile.Core.Enums.Platforms.Platform.iOS)
        {
            items.Add(new MarketsHeaderPO());
        }

        // Take caps the items at the requested count even if the repository returns more.
        items.AddRange(marketSearchItems.Take(parameter.count));

        // The first item is read before ReplaceWith, so a tags header survives the rebuild.
        // Inserting it at 0 puts it ahead of the iOS markets header.
        if (DataContext.FirstOrDefault() is MarketSearchTagsPO headerPo)
        {
            items.Insert(0, headerPo);
        }

        DataContext.ReplaceWith(items);
    }

    private async Task<global::FenvaRex.Domain.Models.Interfaces.Aggregates.IMarketsAggregate> GetSortedMarketsByTag(int tag, int count, CancellationToken cancellationToken = default)
    {
        global::FenvaRex.Domain.Models.Interfaces.Aggregates.IMarketsAggregate? markets;

        // Both branches ask the repository for at most count markets.
        if (tag == DefaultTag)
        {
            markets = await _marketsRepository.GetPopularMarkets(count, cancellationToken);
        }
        else
        {
            markets = await _marketsRepository.GetMarketsByTagId(tag, count, cancellationToken);
        }

        return markets;
    }

    private Task<IMarketPO[]> CreatePOs(IEnumerable<global::FenvaRex.Domain.Models.Interfaces.IMarket> sources) => Task.WhenAll(sources.Select(market => _marketPOFactory.Create(market.Id)));
}
