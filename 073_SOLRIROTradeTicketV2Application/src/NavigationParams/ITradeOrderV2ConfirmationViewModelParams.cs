using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.Services.Navigation;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;

namespace SOLRIRO.TradeTicketV2.Application.NavigationParams;

/// <inheritdoc />
public interface ITradeOrderV2ConfirmationViewModelParams : ITradeOrderV2ConfirmationViewModelParamsBase,
    IResultParameter<ITradeOrderV2ConfirmationResult>
{
    /// <summary>
    /// Gets price
    /// </summary>
    IFormattedDecimal? Price { get; }
    
    /// <summary>
    /// Gets on submit action
    /// </summary>
    Func<Task<IPlaceOrderV2Response>> OnSubmitAction { get; }
}
