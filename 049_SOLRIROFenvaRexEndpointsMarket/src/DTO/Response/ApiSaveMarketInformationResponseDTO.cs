/*
 * An empty response contract; a save reply carries no data members.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiSaveMarketInformationResponseDTO
    {
    }
}
