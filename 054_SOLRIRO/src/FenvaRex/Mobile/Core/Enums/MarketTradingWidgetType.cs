/*
 * Selects which widget is requested; the lowercased member name fills slot zero of the widget
 * address template.
 */
namespace FenvaRex.Mobile.Core.Enums;

public enum MarketTradingWidgetType
{
    News,
    Fundamentals
}
