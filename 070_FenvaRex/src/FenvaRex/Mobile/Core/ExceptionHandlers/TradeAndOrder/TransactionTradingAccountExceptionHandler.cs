/*
 * Turns a trading-account exception raised while placing a trade or order into an error on the
 * ticket that is currently open. It logs the exception message and asks the responder service for
 * the last registered failure-properties holder. It then assigns that holder a localized error.
 * The returned task is already complete on both paths, so all the work happens synchronously.
 */
using Anotar.NLog;
using FenvaRex.Domain.Exceptions;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.Services.Interfaces;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.TradeAndOrder
{
    public class TransactionTradingAccountExceptionHandler : ExceptionHandler<CiTradingAccountException>
    {
        private readonly ICurrentTransactionTradingAccountExceptionResponderService _currentTransactionTradingAccountExceptionResponderService;
        private readonly ILocalizationProvider _localizationProvider;

        public TransactionTradingAccountExceptionHandler(ICurrentTransactionTradingAccountExceptionResponderService currentTransactionTradingAccountExceptionResponderService,
            ILocalizationProvider localizationProvider)
        {
            _currentTransactionTradingAccountExceptionResponderService = currentTransactionTradingAccountExceptionResponderService;
            _localizationProvider = localizationProvider;
        }

        public override Task Handle(IExceptionHandlingAction<CiTradingAccountException> exceptionHandlingAction)
        {
            LogTo.Error($"Error occured during placing trade/order '{exceptionHandlingAction.Exception.Message}'");

            var latestTransactionResponder = _currentTransactionTradingAccountExceptionResponderService.GetLastResponder();

            // With no registered responder, there is no ticket to show the error on, so only the
            // log entry above is left.
            if (latestTransactionResponder is null)
            {
                return Task.CompletedTask;
            }

            // The title stays empty and only the message carries the localized account error; the
            // error type stays None.
            TradeErrorPO tradeError = new(string.Empty, _localizationProvider["TradingAccountError"]);

            latestTransactionResponder.TradeError = tradeError;

            return Task.CompletedTask;
        }
    }
}
