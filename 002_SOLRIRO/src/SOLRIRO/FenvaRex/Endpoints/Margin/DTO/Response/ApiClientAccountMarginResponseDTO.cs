/*
 * Holds one client account's margin figures, read from a data-contract response. It has a currency
 * code and id, cash, margin, equity, fund and requirement amounts.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response
{
    /// <summary>
    /// With DataContract, serialization is opt-in, so only properties marked DataMember are read or
    /// written.
    /// </summary>
    [DataContract]
    public class ApiClientAccountMarginResponseDTO
    {
        /// <summary>
        /// The serialized name "CurrencyIsoCode" maps onto the differently named CurrencyISO
        /// property. Every other member keeps its property name.
        /// </summary>
        [DataMember(Name = "CurrencyIsoCode")]
        public string CurrencyISO { get; set; }
        [DataMember]
        public decimal Cash { get; set; }
        [DataMember]
        public decimal Margin { get; set; }
        [DataMember]
        public decimal MarginIndicator { get; set; }
        [DataMember]
        public decimal NetEquity { get; set; }
        [DataMember]
        public decimal OpenTradeEquity { get; set; }
        [DataMember]
        public decimal TradableFunds { get; set; }
        [DataMember]
        public decimal PendingFunds { get; set; }
        [DataMember]
        public decimal TradingResource { get; set; }
        [DataMember]
        public decimal TotalMarginRequirement { get; set; }
        [DataMember]
        public int CurrencyId { get; set; }
        [DataMember]
        public decimal PhysicalConsideration { get; set; }
        [DataMember]
        public decimal PhysicalOpenTradeEquity { get; set; }

        /// <summary>
        /// Every property starts at its default: null for CurrencyISO and 0 for the numeric
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApiClientAccountMarginResponseDTO()
        {
        }
    }

}
