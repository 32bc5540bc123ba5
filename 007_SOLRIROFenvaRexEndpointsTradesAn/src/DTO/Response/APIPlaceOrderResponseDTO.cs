using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract()]
    public partial class ApiPlaceOrderResponseDTO
    {
        /// <summary>
        /// Gets or sets a value that is echoed back from the server from the ApiPlaceOrderRequestDTO.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.Guid> RequestId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets whether the order was placed or rejected.
        /// </summary>
        [DataMember()]
        public PlaceOrderStatus Status
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets the rejection reason, if the order was placed it will be empty.
        /// </summary>
        [DataMember()]
        public String Reason
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }
    }
}
