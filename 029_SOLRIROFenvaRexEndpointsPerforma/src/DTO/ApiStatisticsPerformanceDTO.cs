/*
 * Carries one performance measurement as a data contract: an optional UTC timestamp plus name,
 * value and unit strings, each serialized through a DataMember property.
 */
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
        public DateTime? TimeStampUTC { get { return timeStampUtc; } set { timeStampUtc = value; } }

        [DataMember]
        public string MetricName { get { return metricName; } set { metricName = value; } }

        /// <summary>
        /// The value is kept as text, so any parsing against the unit is left to whoever reads it.
        /// </summary>
        [DataMember]
        public string MetricValue { get { return metricValue; } set { metricValue = value; } }

        [DataMember]
        public string MetricUnit { get { return metricUnit; } set { metricUnit = value; } }
    }
}
