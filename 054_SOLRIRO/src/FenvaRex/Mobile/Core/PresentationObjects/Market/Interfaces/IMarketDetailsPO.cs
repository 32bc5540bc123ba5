/*
 * Describes a collection item that presents one market's details. It carries daily change figures,
 * formatted low and high labels, flags for showing change and its direction, and an async command
 * that opens a fullscreen chart. It also has initialise and cleanup hooks from IInitialize and
 * ICleanup.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;

public interface IMarketDetailsPO : IPOBase, ICollectionItem, IInitialize, ICleanup
{
    IMvxAsyncCommand<bool> OpenFullscreenMarketChartCommand { get; }
    IMarket Market { get; }
    bool ShowChange { get; }
    decimal DailyPriceChange { get; }
    string DailyPointsChange { get; }
    FormattedText LowLabelFormattedText { get; }
    FormattedText HighLabelFormattedText { get; }
    bool ShowChangeDirection { get; }
}
