/*
 * Describes positions associated with a market: aggregated quantity, weighted opening price, a
 * direction, flags for whether one or several positions exist, and one position set as the
 * stop-limit holder.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface IAssociatedPositionsPO
    {
        /// <summary>
        /// Every member except the formatted quantity has a setter.
        /// </summary>
        IFormattedDecimal AssociatedQuantity { get; set; }

        IFormattedDecimal AssociatedWeightedOpeningPrice { get; set; }

        FormattedText AssociatedQuantityFormatted { get; }

        Direction DirectionForNfaUser { get; set; }

        bool HasOpenedPositionsForMarket { get; set; }

        bool HasMoreThanOnePosition { get; set; }

        IPosition AssociatedStopLimitHolder { get; set; }
    }
}
