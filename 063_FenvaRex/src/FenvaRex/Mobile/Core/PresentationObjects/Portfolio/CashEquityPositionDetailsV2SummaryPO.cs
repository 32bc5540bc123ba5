/*
 * Builds the summary shown for a cash equity position on top of the shared position summary base.
 * The constructor passes its dependencies to the base and keeps the book cost of the aggregate's
 * first position. That book cost is turned into a currency string with a symbol each time it is
 * read. The total value is titled with the "TotalMarketValue" localized string, and the display
 * order id is always empty.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Converters.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using System.Linq;
using SOLRIRO.Markets.Contracts.Factories;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio;

public class CashEquityPositionDetailsV2SummaryPO : PositionDetailsV2SummaryPO, ICashEquityPositionDetailsV2SummaryPO
{
    private readonly IDecimalToCurrencyStringConverter _decimalToCurrencyStringConverter;
    private readonly IFormattedDecimal _bookCost;

    public CashEquityPositionDetailsV2SummaryPO(
        ICashEquityTotalValueCalculator totalValueCalculator,
        IPositionsAggregate positionsAggregate,
        IFormattedTextFactory formattedTextFactory,
        IDecimalToCurrencyStringConverter decimalToCurrencyStringConverter,
        bool isNfaUser,
        bool use12HourFormat)
        : base(totalValueCalculator, positionsAggregate, formattedTextFactory, isNfaUser, use12HourFormat)
    {
        _decimalToCurrencyStringConverter = decimalToCurrencyStringConverter;

        // First() throws on an empty Positions list, so the aggregate must hold at least one
        // position; when it holds several, only the first one's book cost is kept.
        var position = PositionsAggregate.Positions.First();
        _bookCost = position.BookCost;
    }

    public override string TotalValueTitle => LocalizationProvider["TotalMarketValue"];

    public override string DisplayOrderId => string.Empty;
    public string BookCostFormatted => _decimalToCurrencyStringConverter.ConvertToFormattedCurrencyWithSymbolString(_bookCost.Value);
}
