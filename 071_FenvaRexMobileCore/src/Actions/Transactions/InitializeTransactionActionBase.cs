/*
 * Fills a transaction view model's MinimumMessage and Hint with the market's minimum trade size.
 * The size is truncated to the market's quantity decimal places and formatted with the localized
 * MinimumFormat text. For Japan knockout FX markets, when the ShowKOtext item is set, the
 * KnockoutMinimumFormat text is used instead, which adds the minimum size expressed in lots. The
 * work is synchronous and returns a completed task.
 */
using SOLRIRO.FenvaRex.Common;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Converters.Interfaces;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions
{
    [ManualIoCRegistration]
    public class InitializeTransactionActionBase : GuardedDataContextAction<ITransactionViewModelBase>,
        IInitializeTransactionActionBase

    {
        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly IQuantityToLotsStringConverter _quantityToLotsStringConverter;

        public InitializeTransactionActionBase(IInterestingItemsRepository interestingItemsRepository, IQuantityToLotsStringConverter quantityToLotsStringConverter)
        {
            _interestingItemsRepository = interestingItemsRepository;
            _quantityToLotsStringConverter = quantityToLotsStringConverter;
        }

        protected override Task Execute(CancellationToken cancellationToken = default)
        {
            var minSize = DataContext.Market.WebMinSize.Value;
            var minimumMessage = string.Format(LocalizationProvider["MinimumFormat"],
                    minSize.TruncateWithSpecifiedDecimalPlaces(DataContext.Market.QuantityDecimalPlaces).FromDecimalToString());

            // All three conditions must hold; otherwise the plain minimum message built above is
            // kept.
            if (DataContext.Market.IsKnockout && _interestingItemsRepository.GetItemAsBool("ShowKOtext") && DataContext.Market.IsJapanKnockoutFXMarket())
            {
                var lots = _quantityToLotsStringConverter.Convert(minSize);
                minimumMessage = string.Format(LocalizationProvider["KnockoutMinimumFormat"],
                    minSize.TruncateWithSpecifiedDecimalPlaces(DataContext.Market.QuantityDecimalPlaces).FromDecimalToString(),
                    lots);
            }

            // Both properties get the same text, so the hint shows the minimum-size rule.
            DataContext.MinimumMessage = minimumMessage;
            DataContext.Hint = minimumMessage;
            return Task.CompletedTask;
        }
    }
}
