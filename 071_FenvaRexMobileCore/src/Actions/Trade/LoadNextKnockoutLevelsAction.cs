/*
 * Produces the next page of knockout levels that follows an already loaded list. An empty or null
 * list gives no levels. The size of the page comes from the pagination service, given a batch size
 * of ten, the number already loaded and the market's total level count. A count of zero also gives
 * no levels. Otherwise the calculator continues from the last loaded level's formatted value with
 * the market's increment and conversion settings. Each value is wrapped as a presentation object
 * formatted to the market's knockout decimal places.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.Actions.Trade;

public class LoadNextKnockoutLevelsAction(IKnockoutLevelCalculator knockoutLevelCalculator,
                                          IPaginationService paginationService,
                                          IFormattedDecimalFactory formattedDecimalFactory) : GuardedResultAction<ILoadNextKnockoutLevelsActionParam, IEnumerable<IKnockoutLevelPO>>
                                                                                                                       , ILoadNextKnockoutLevelsAction
{
    private readonly IKnockoutLevelCalculator _knockoutLevelCalculator = knockoutLevelCalculator;
    private readonly IPaginationService _paginationService = paginationService;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory = formattedDecimalFactory;

    protected override Task<IEnumerable<IKnockoutLevelPO>> Execute(ILoadNextKnockoutLevelsActionParam parameter, CancellationToken cancellationToken = default)
    {
        // Covers both a null list and an empty one, because there is no last level to continue
        // from.
        if (parameter.KnockoutLevels?.Any() != true)
        {
            return Task.FromResult(Enumerable.Empty<IKnockoutLevelPO>());
        }

        var market = parameter.Market;
        var knockout = market.Knockout;
        // The total is cast to a nullable int before it is passed, alongside the fixed batch size
        // of 10 and the count already loaded.
        var levelCount = _paginationService.GetNextBatchCount(10, parameter.KnockoutLevels.Count, (int?)knockout.KnockoutLevels);

        if (levelCount == 0)
        {
            return Task.FromResult(Enumerable.Empty<IKnockoutLevelPO>());
        }

        // Uses the formatted value of the last item, so the next page starts from the rounded
        // value that is shown.
        var lastLevel = parameter.KnockoutLevels.Last().FormattedValue.Value;

        // The work is synchronous and wrapped in a completed task. The Select is deferred, so new
        // KnockoutLevelPO objects are built each time a caller enumerates the result.
        return Task.FromResult(_knockoutLevelCalculator.CalculateNextKnockoutLevels(
                                        lastLevel,
                                        knockout.KnockoutIncrement,
                                        market.PointFactorDivisor,
                                        market.BetPer,
                                        market.TrailingStopConversionFactor,
                                        market.GetKnockoutMarketType(),
                                         levelCount).Select<decimal, IKnockoutLevelPO>(level => new KnockoutLevelPO
                                         {
                                             FormattedValue = _formattedDecimalFactory.Create(level, market.KnockoutLevelDecimalPlaces)
                                         }));
    }
}
