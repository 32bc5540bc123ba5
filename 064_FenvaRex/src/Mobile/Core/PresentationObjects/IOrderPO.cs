/*
 * Presentation contract for one order row. It holds the order, trigger price, distance and its
 * visibility, remaining quantity, description and formatted market name, plus settable commands
 * for cancel, more menu, edit and swipe.
 */
using MvvmCross.Commands;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.PresentationObjects;

/// <summary>
/// ISubscriber is fully qualified so it binds to the Mobile PresentationObjects.Interfaces type
/// whatever the imports bring in.
/// </summary>
public interface IOrderPO :
    ITransactionPO,
    IMarketProperties,
    IMarketStatusHolder,
    ITransactionOptionsFormatted,
    FenvaRex.Mobile.Core.PresentationObjects.Interfaces.ISubscriber
{
    DistanceFormattedText Distance { get; }

    bool IsDistanceVisible { get; }

    IFormattedDecimal TriggerPrice { get; }

    /// <summary>
    /// The commands are settable so the owner assigns their handlers. Each takes what it acts on:
    /// the order, its market or a presentation object.
    /// </summary>
    IMvxCommand<IOrder> CancelOrderCommand { get; set; }

    IMvxCommand<IMarket> OpenMoreMenuCommand { get; set; }

    IMvxCommand<IPOBase> EditOrderCommand { get; set; }

    IMvxCommand SwipeStartedCommand { get; set; }

    IOrder Order { get; }

    FormattedText FormattedTextMarketName { get; }

    FormattedText RemainingQuantity { get; }

    FormattedText OrderDescription { get; }

    bool IsTakeProfitAndStopLossVisible { get; }
}
