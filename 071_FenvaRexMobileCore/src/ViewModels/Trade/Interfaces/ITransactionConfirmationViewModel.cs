/*
 * Minimal confirmation contract: a nullable quantity, a writable ITransactionResultBase result and
 * a writable validity flag, on top of the order, limit-option and portfolio-results members.
 */
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Base;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

public interface ITransactionConfirmationViewModel :
    IBasicOrderViewModel,
    ITransactionLimitOptionsProperties,
    IBasicOrderInfo,
    IPortfolioResultsScreen
{
    decimal? Quantity { get; }
    ITransactionResultBase TransactionResult { set; get; }
    bool IsValid { get; set; }
}
