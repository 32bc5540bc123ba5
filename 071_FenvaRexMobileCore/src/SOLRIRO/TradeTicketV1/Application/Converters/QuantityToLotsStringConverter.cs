/*
 * Picks the localized lots label for a quantity: the "QuantityLots" resource when IsGreaterThanOne
 * holds, otherwise "QuantityLot".
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Mobile.Core.Converters.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;

namespace SOLRIRO.TradeTicketV1.Application.Converters;

public class QuantityToLotsStringConverter : IQuantityToLotsStringConverter
{
    private readonly ILocalizationProvider _localizationProvider;

    public QuantityToLotsStringConverter(ILocalizationProvider localizationProvider)
    {
        _localizationProvider = localizationProvider;
    }

    public string Convert(decimal quantity) => _localizationProvider[quantity.IsGreaterThanOne() ? "QuantityLots" : "QuantityLot"];
}
