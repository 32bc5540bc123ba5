using Newtonsoft.Json;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    public partial class ApiSimulateTradeOrderResponseDTO
    {
        /// <summary>
        /// Status of the simulation. If OK or Error_Quote_Price this will have the value 1 otherwise 0
        /// </summary>
        public int Status
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// A predefined status reason as defined below
        /// </summary>
        public int StatusReason
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The simulated cash in the account once all orders have been placed
        /// </summary>
        public decimal SimulatedCash
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The actual cash in the account
        /// </summary>
        public decimal ActualCash
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The simulated total margin requirement when all orders are placed
        /// </summary>
        public decimal SimulatedTotalMarginRequirement
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Teh actual margin requirement on the account
        /// </summary>
        public decimal ActualTotalMarginRequirement
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The Id of the currency of the account, Sterling = 71450, Euro = 252701, US Dollar = 646787.
        /// </summary>
        public int CurrencyId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Individual orders from the ApiTradeOrderDTO that was sent in
        /// </summary>
        public ApiSimulateOrderResponseDTO[] Orders
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Any adjustments to the sent in quote.
        /// </summary>
        public decimal Adjust
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }
    }
}
