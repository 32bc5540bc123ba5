/*
 * Filter settings screen contract. It exposes its own collection of POBase items and an initial
 * config, alongside the inherited Settings.
 */
using FenvaRex.Domain.Inputs.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Application.ViewModels.Interfaces;

public interface ISearchFilterSettingsViewModel : IFilterSettingsMarketsViewModel
{
    ICiObservableCollection<POBase> Items { get; }

    IFilterSettingsConfig InitialConfig { get; }
}
