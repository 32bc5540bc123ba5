/*
 * Builds the crypto position summary on the shared base, always passing true for the base's
 * isNfaUser argument and titling the total value with the "PositionValue" localized string.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using SOLRIRO.Markets.Contracts.Factories;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio;

public class CryptoPositionDetailsV2SummaryPO : PositionDetailsV2SummaryPO
{
    public CryptoPositionDetailsV2SummaryPO(
        ICryptoTotalValueCalculator totalValueCalculator,
        IPositionsAggregate positionsAggregate,
        IFormattedTextFactory formattedTextFactory,
        bool use12HourFormat)
        : base(totalValueCalculator, positionsAggregate, formattedTextFactory, true, use12HourFormat)
    {
    }

    public override string TotalValueTitle => LocalizationProvider["PositionValue"];
}
