/*
 * Holds a localized add label and an injected command as a list item, so a view can display the
 * entry and run whatever command its creator supplies.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Commands;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.PresentationObjects;

public class PriceAlertFooterPO : POBase, IPriceAlertFooterPO, IPriceAlertItemPO
{
    public PriceAlertFooterPO(IMvxCommand addPriceAlertCommand)
    {
        // Built once at construction with no setter, so later changes to the localized string are
        // not reflected.
        Text = "+ " + LocalizationProvider["AddPriceAlert"];
        AddPriceAlertCommand = addPriceAlertCommand;
    }

    public IMvxCommand AddPriceAlertCommand { get; }
    public string Text { get; }
}
