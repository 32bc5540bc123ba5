/*
 * Turns trade confirmation parameters into styled text pieces for a localized sentence. The
 * placeholder and connector key lists are handed to the base class through overridden properties,
 * and the override below maps each of the four placeholders to one styled piece. Price is read
 * from a settable property, not from the parameters, so it has to be assigned before text is
 * produced.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Base;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;

namespace SOLRIRO.TradeTicketV2.Application.Services;

public class TradeConfirmationV2LocalizedService : LocalizedFormattedTextServiceBase<ITradeOrderV2ConfirmationViewModelParamsBase>, ITradeConfirmationV2LocalizedService
{
    /// <summary>
    /// Placeholder tokens; the switch below matches these exact strings, so the key list and the
    /// cases must stay in step.
    /// </summary>
    private const string DirectionKey = "{Direction}";
    private const string QuantityKey = "{Quantity}";
    private const string MarketKey = "{Market}";
    private const string PriceKey = "{Price}";

    public TradeConfirmationV2LocalizedService(ILocalizationProvider localizationProvider) : base(localizationProvider)
    {
    }

    /// <summary>
    /// Assigned from outside; when it is null, the price piece gets null text.
    /// </summary>
    public IFormattedDecimal Price { get; set; }

    /// <summary>
    /// A new list is returned on each read, so no shared instance can be changed.
    /// </summary>
    protected override IList<string> TextPartsKeys => new List<string> { DirectionKey, QuantityKey, MarketKey, PriceKey };

    protected override IList<string> TextConnectorsBaseKeys => new List<string> { "TradeConfirmationLabelConnector", "OrderConfirmationLabelConnector" };

    protected override LabelStyle DefaultLabelStyle => LabelStyle.FormattedTextBody;

    protected override bool TryGetStyledTextFromTextPartKey(List<IStyledTextBase> styledTexts, string textPartKey,
        ITradeOrderV2ConfirmationViewModelParamsBase param)
    {
        switch (textPartKey)
        {
            case DirectionKey:
                // Any direction other than Sell shows the buy label; for example, Buy gives the
                // BuyFirstCapital text.
                var direction = param.Direction == Direction.Sell ? LocalizationProvider["SellFirstCapital"] : LocalizationProvider["BuyFirstCapital"];
                // The direction value is also passed to the factory along with the bold direction
                // style.
                styledTexts.Add(StyledTextFactory.Create(direction, LabelStyle.FormattedTextBodyDirectionBold, param.Direction));
                return true;
            case QuantityKey:
                // When quantity is null, the piece is created with null text.
                styledTexts.Add(StyledTextFactory.Create(param.Quantity?.FormattedValue, LabelStyle.FormattedTextBodyQuantityBold));
                return true;
            case MarketKey:
                styledTexts.Add(StyledTextFactory.Create(param.Market.Name, LabelStyle.FormattedTextBodyQuantityBold));
                return true;
            case PriceKey:
                styledTexts.Add(StyledTextFactory.Create(Price?.FormattedValue, LabelStyle.FormattedTextBodyQuantityBold));
                return true;
            // An unknown key returns false and adds nothing to the list.
            default:
                return false;
        }
    }
}
