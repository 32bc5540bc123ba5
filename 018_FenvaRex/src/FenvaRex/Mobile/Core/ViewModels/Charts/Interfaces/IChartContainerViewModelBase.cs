/*
 * Declares the view model contract for a chart container, combining the base view model and
 * connection-change receiver contracts with the hosted market chart view model, visibility flags
 * and a command for changing chart visibility.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces
{
    using System.Runtime.CompilerServices;
    using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
    using FenvaRex.Mobile.Core.PresentationObjects.Base;
    using FenvaRex.Mobile.Core.ViewModels.Base;
    using MvvmCross.Commands;

    public interface IChartContainerViewModelBase :
        IViewModelBase,
        IConnectionChangedReceiver
    {
        IMarketChartViewModelBase MarketChartViewModel { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Has a setter, unlike ChartHookVisible, which exposes only a getter.
        /// </summary>
        bool ChartVisible { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        bool ChartHookVisible { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxCommand ChangeChartVisibility { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Has both a getter and a setter, alongside the ChangeChartVisibility command.
        /// </summary>
        bool ChangeChartVisibilityCanExecute { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
