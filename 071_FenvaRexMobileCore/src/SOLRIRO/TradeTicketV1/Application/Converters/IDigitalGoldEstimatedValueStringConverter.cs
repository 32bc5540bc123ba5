/*
 * Returns the estimated value for a market, direction and quantity as a string, and also hands
 * back the matching formatted decimal through the out parameter.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using System;

namespace SOLRIRO.TradeTicketV1.Application.Converters;

public interface IDigitalGoldEstimatedValueStringConverter
{
    string Convert(IMarket market, Direction direction, decimal quantity, out IFormattedDecimal estimatedValueFormatted);
}
