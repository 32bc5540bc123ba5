/*
 * Base for view models that host a market chart. The constructor asks the factory for a chart
 * container built for this type's ChartSize and exposes that container's chart view model. A
 * command toggles ChartVisible, which also raises a change for the floating button style.
 * Subclasses choose the chart size and reach the container through ChartContainerPO.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.Charts
{
  public abstract class ChartContainerViewModelBase<TParameter> : ViewModelBase<TParameter>,
    IChartContainerViewModelBase where TParameter : IMarketHolder
  {
    private readonly IMvxCommand _changeChartVisibility;
    private readonly IChartContainerPO _chartContainerPO;
    private bool _changeChartVisibilityCanExecute;
    private bool _chartVisible;
    private bool _chartHookVisible;

    protected ChartContainerViewModelBase(IChartContainerPOFactory chartContainerPOFactory)
    {
      _changeChartVisibility = new MvxCommand(OnChartVisibilityChanged);
      // ChartSize is virtual and read here, so a subclass override runs before the subclass's own
      // constructor and must not rely on fields that constructor sets. Without an override the
      // getter-only property is never assigned and returns the enum's default value.
      _chartContainerPO = chartContainerPOFactory.Create(ChartSize);
    }

    public virtual bool ChartHookVisible
    {
      get => _chartHookVisible;
      protected set => SetProperty(ref _chartHookVisible, value);
    }

    public IMvxCommand ChangeChartVisibility => _changeChartVisibility;

    /// <summary>
    /// Has no backing field and follows ChartVisible, so the ChartVisible setter raises its change
    /// notification.
    /// </summary>
    public ButtonStyle FloatingChartButtonStyle => ChartVisible ?
      ButtonStyle.FloatingChartButtonOpened : ButtonStyle.FloatingChartButtonClosed;

    public bool ChartVisible
    {
      get => _chartVisible;
      set
      {
        // SetProperty returns true only when the value really changed, so the button style is
        // re-announced only then.
        var changed = SetProperty(ref _chartVisible, value);

        if (changed)
        {
          RaisePropertyChanged(() => FloatingChartButtonStyle);
        }
      }
    }

    public bool ChangeChartVisibilityCanExecute
    {
      get => _changeChartVisibilityCanExecute;
      set => SetProperty(ref _changeChartVisibilityCanExecute, value);
    }

    public IMarketChartViewModelBase MarketChartViewModel => _chartContainerPO.MarketChartViewModel;
    protected virtual ChartSize ChartSize { get; }
    protected IChartContainerPO ChartContainerPO => _chartContainerPO;
    protected virtual bool ShouldRefreshChartOnPrepare => false;

    public override void Prepare(TParameter parameter)
    {
      base.Prepare(parameter);
    }

    public override void ViewStart()
    {
      base.ViewStart();
    }

    public override void ViewPause()
    {
      base.ViewPause();
    }

    /// <summary>
    /// Runs when ChangeChartVisibility executes and flips ChartVisible; the property setter then
    /// raises the related notifications.
    /// </summary>
    private void OnChartVisibilityChanged()
    {
      ChartVisible = !ChartVisible;
    }
  }
}
