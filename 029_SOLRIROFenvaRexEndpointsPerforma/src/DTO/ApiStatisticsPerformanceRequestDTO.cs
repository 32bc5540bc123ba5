/*
 * Wraps a list of performance measurements as the single serialized member of a request body; the
 * list stays null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.PerformanceKPI.DTO
{
    [DataContract]
    public class ApiStatisticsPerformanceRequestDTO
    {
        private List<ApiStatisticsPerformanceDTO> profileEntry;

        [DataMember]
        public List<ApiStatisticsPerformanceDTO> ProfileEntry { get { return profileEntry; } set { profileEntry = value; } }
    }
}
