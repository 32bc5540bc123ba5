/*
 * Localized formatted text service whose parameter is a positions aggregate.
 */
using FenvaRex.Domain.Models.Interfaces.Aggregates;

namespace FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces
{
    public interface IClosePositionTradeInfoLocalizedService : ILocalizedFormattedTextService<IPositionsAggregate>
    {
    }
}
