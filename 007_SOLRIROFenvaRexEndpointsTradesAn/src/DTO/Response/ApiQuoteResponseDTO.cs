using Newtonsoft.Json;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract()]
    public partial class ApiQuoteResponseDTO 
    {
        /// <summary>
        /// Gets or sets a unique identifier for the quote.->Quote Id
        /// </summary>
        [DataMember()]
        public int QuoteId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the status of the order being quoted. 1 = Success, 2 = Fail->Status
        /// </summary>
        [DataMember()]
        public int Status
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets a predefined status reason as defined in Appendix B->Status Reason
        /// </summary>
        [DataMember()]
        public int StatusReason
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }
    }
}
