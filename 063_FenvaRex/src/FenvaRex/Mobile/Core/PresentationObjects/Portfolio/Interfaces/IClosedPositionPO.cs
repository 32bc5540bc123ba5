/*
 * Bindable view of one closed position for the portfolio's closed list. It pairs each money
 * figure, such as profit and loss, commissions, spread cost and taxes, with a ready-formatted
 * text. Three settable flags choose which of the cost lines are shown.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces
{
    public interface IClosedPositionPO : IPOBase, IBindableBase, ITextSourceHolder
    {
        long OrderId { get; }

        string MarketName { get; }

        FormattedText FormattedTextMarketName { get; }

        DateTime? ExecutedDateTimeUtc { get; }

        Direction Direction { get; }

        IFormattedDecimal OriginalQuantity { get; }

        IFormattedDecimal Price { get; }

        /// <summary>
        /// Raw value behind ProfitAndLossFormatted; the other Money members pair the same way with
        /// their formatted texts.
        /// </summary>
        Money RealisedProfitAndLoss { get; }

        string OrderTypeLabel { get; }

        Money Commissions { get; }

        Money SpreadCost { get; }

        Money Taxes { get; }

        FormattedText ProfitAndLossFormatted { get; }

        FormattedText CommissionsFormatted { get; }

        FormattedText SpreadCostFormatted { get; }

        FormattedText TaxesFormatted { get; }

        /// <summary>
        /// These three flags are settable here but read-only on IPositionsViewModel, so whatever
        /// owns the item sets them.
        /// </summary>
        bool ShowCommissions { get; set; }

        bool ShowSpreadCost { get; set; }

        bool ShowTaxes { get; set; }

        /// <summary>
        /// Null when the position has no knockout level.
        /// </summary>
        decimal? KnockoutLevel { get; }

        /// <summary>
        /// Receives a newer item of the same type as the source of new values for this one.
        /// </summary>
        void UpdateItem(IClosedPositionPO newItem);
    }
}
