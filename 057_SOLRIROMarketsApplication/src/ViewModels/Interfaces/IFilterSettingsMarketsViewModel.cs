/*
 * Base view model contract with a settable Settings value; SearchMarketsAction initializes it when
 * null before building a search form.
 */
using FenvaRex.Domain.Inputs.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace SOLRIRO.Markets.Application.ViewModels.Interfaces;

public interface IFilterSettingsMarketsViewModel : IViewModelBase
{
    IFilterSettings Settings { get; set; }
}
