/*
 * Presentation object for one price alert in a list. It exposes the wrapped IPriceAlert and
 * flattened display fields, including formatted price and market name text, and it also acts as an
 * ISubscriber.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

public interface IPriceAlertPO: IPriceAlertItemPO, ISubscriber
{
    IPriceAlert PriceAlert { get; }
    int AlertId { get; }
    Direction Direction { get; }
    AlertExpiry Expiry { get; }
    DateTime? ExpiryDate { get; }
    AlertCriterion Criteria { get; }
    IFormattedDecimal Price { get; }
    FormattedText  PriceFormatted { get; }
    string Distance { get; }
    IMarket Market { get; }
    bool ShouldShowMarketName { get; }
    FormattedText MarketNameFormatted { get; }
    /// <summary>
    /// Both delete commands are settable and take the item itself as their parameter, one for the
    /// swipe menu and one for a full swipe.
    /// </summary>
    IMvxCommand<IPriceAlertPO> DeletePriceAlertSwipeMenuCommand { get; set; }
    IMvxCommand<IPriceAlertPO> DeletePriceAlertFullSwipeCommand { get; set; }
}
