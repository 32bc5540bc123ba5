/*
 * Immutable holder of the market, the place-order response and the fee amount for a crypto order
 * confirmation, each set once in the constructor.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Models
{
    public class CryptoOrderConfirmationParams : ICryptoOrderConfirmationParams
    {
        public IMarket Market { get; }
        public IPlaceOrderV2Response PlaceOrderV2Response { get; }

        public Money Fees { get; }

        public CryptoOrderConfirmationParams(IMarket market, IPlaceOrderV2Response placeOrderResponse, Money fees)
        {
            Market = market;
            Fees = fees;
            PlaceOrderV2Response = placeOrderResponse;
        }
    }
}
