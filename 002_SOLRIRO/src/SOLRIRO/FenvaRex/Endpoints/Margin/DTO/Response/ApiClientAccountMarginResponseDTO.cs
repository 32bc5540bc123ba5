using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response
{
    [DataContract]
    public class ApiClientAccountMarginResponseDTO
    {
        [DataMember(Name = "CurrencyIsoCode")]
        public string CurrencyISO { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal Cash { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal Margin { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal MarginIndicator { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal NetEquity { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal OpenTradeEquity { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal TradableFunds { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal PendingFunds { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal TradingResource { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal TotalMarginRequirement { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public int CurrencyId { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal PhysicalConsideration { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [DataMember]
        public decimal PhysicalOpenTradeEquity { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApiClientAccountMarginResponseDTO()
        {
        }
    }

}
