using Newtonsoft.Json;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response 
{
    public partial class ApiSimulateOrderResponseDTO
    {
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
        /// Status of the simulation. If OK or Error_Quote_Price this will have the value 1 otherwise 0
        /// </summary>
        public int Status
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }
    }
}
