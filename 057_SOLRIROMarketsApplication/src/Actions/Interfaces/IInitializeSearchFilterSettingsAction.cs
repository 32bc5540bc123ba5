/*
 * Declares a memberless guarded data-context action over any IViewModelBase.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace SOLRIRO.Markets.Application.Actions.Interfaces;

public interface IInitializeSearchFilterSettingsAction : IGuardedDataContextAction<IViewModelBase>
{
}
