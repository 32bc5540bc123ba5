/*
 * Supplies crypto disclaimer texts built entirely from localization lookups. A private property
 * builds a fresh disclaimer data object on every read, and the public members take their results
 * from it or from one more localized key. No text is cached, so every access reflects the
 * provider's current values.
 */
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.Shared.Abstractions.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Providers;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;

namespace SOLRIRO.TradeTicketV2.Application.Services;

public class CryptoDisclaimerProvider : ICryptoDisclaimerProvider
{
    private readonly ILocalizationProvider _localizationProvider;

    public CryptoDisclaimerProvider(ILocalizationProvider localizationProvider)
    {
        _localizationProvider = localizationProvider;
    }

    /// <summary>
    /// Returns a new presentation object on each read, each one wrapping a freshly built data
    /// object.
    /// </summary>
    public IZeroHashDisclaimerPO Disclaimer => new ZeroHashDisclaimerPO(Data);

    /// <summary>
    /// Looks up the localization key that equals this property's name.
    /// </summary>
    public string ProceedsDisclaimer => _localizationProvider[nameof(ProceedsDisclaimer)];

    public string FullDisclosureHtml => Data.FullDisclosure;

    private ZeroHashFullDisclaimerData Data => new()
    {
        FullDisclosure = _localizationProvider[nameof(ZeroHashFullDisclaimerData.FullDisclosure)],
        OrderFillMidSection = _localizationProvider[nameof(ZeroHashFullDisclaimerData.OrderFillMidSection)],
        Company = _localizationProvider[nameof(ZeroHashFullDisclaimerData.Company)],
        Address = _localizationProvider[nameof(ZeroHashFullDisclaimerData.Address)],
        City = _localizationProvider[nameof(ZeroHashFullDisclaimerData.City)],
        Email = _localizationProvider[nameof(ZeroHashFullDisclaimerData.Email)],
        Phone = _localizationProvider[nameof(ZeroHashFullDisclaimerData.Phone)],
        Site = _localizationProvider[nameof(ZeroHashFullDisclaimerData.Site)],
        BottomDisclaimer = _localizationProvider[nameof(ZeroHashFullDisclaimerData.BottomDisclaimer)],
    };
}
