/*
 * Fills the inner tag view model with two popularity tabs, "most popular" and "all". Two
 * IMarketsPopularityTypeViewModel instances are resolved from the IoC container and given
 * localized titles. They are stored on the data context and placed in its collection in that
 * order. One of them is selected according to the user's role.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross.IoC;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.ViewModels;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.Actions
{
    public class InitializeTagsPopularityMarketsAction :
        GuardedDataContextAction<IMarketsSearchInnerTagViewModel>,
        IInitializeTagsPopularityMarketsAction
    {
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IMvxIoCProvider _provider;
        private readonly IUserRepository _userRepository;

        public InitializeTagsPopularityMarketsAction(ILocalizationProvider localizationProvider,
            IMvxIoCProvider provider,
            IUserRepository userRepository)
        {
            _localizationProvider = localizationProvider;
            _provider = provider;
            _userRepository = userRepository;
        }

        protected override Task Execute(CancellationToken cancellationToken = new CancellationToken())
        {
            // If the first resolve fails, the second is not attempted and the data context is left
            // unchanged.
            if (!_provider.TryResolve(out IMarketsPopularityTypeViewModel popularVm) ||
                !_provider.TryResolve(out IMarketsPopularityTypeViewModel allVm))
            {
                return Task.CompletedTask;
            }

            // The registration must yield MarketsPopularityTypeViewModel because Title is set
            // through the concrete type. Any other implementation makes these casts throw
            // InvalidCastException.
            var popularVmModel = (MarketsPopularityTypeViewModel)popularVm;
            var allVmModel = (MarketsPopularityTypeViewModel)allVm;
            popularVmModel.Title = _localizationProvider["MostPopular"];
            allVmModel.Title = _localizationProvider["All"];

            DataContext.PopularMarketsVM = popularVm;
            DataContext.AllMarketsVM = allVm;

            // ReplaceWith drops earlier items, so running the action again still leaves exactly
            // these two entries, popular first.
            DataContext.CollectionItems.ReplaceWith(new[]
            {
                popularVm,
                allVm
            });

            // Users with IsObsatoTradingUser start on the "all" tab, and everyone else starts on
            // "most popular".
            DataContext.SelectedCollectionItem = _userRepository.GetUser().Roles.IsObsatoTradingUser ? allVm : popularVm;

            return Task.CompletedTask;
        }
    }
}
