using System;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.PerformanceKPI.DTO
{
    [DataContract]
    public class ApiStatisticsPerformanceDTO
    {
        private DateTime? timeStampUtc;
        private string metricName;
        private string metricValue;
        private string metricUnit;

        [DataMember]
        public DateTime? TimeStampUTC { set { timeStampUtc = value; } }

        [DataMember]
        public string MetricName { set { metricName = value; } }

        [DataMember]
        public string MetricValue { set { metricValue = value; } }

        [DataMember]
        public string MetricUnit { set { metricUnit = value; } }
    }
}
