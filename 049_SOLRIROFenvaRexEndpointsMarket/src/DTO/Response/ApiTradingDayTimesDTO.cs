/*
 * A day of week with its start and end times.
 */
using System;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiTradingDayTimesDTO
    {
        /// <summary>
        /// Serialized as an int; the cast to DayOfWeek is unchecked, so 7 reads back as
        /// (DayOfWeek)7.
        /// </summary>
        [DataMember(Name = "DayOfWeek")]
        private int _dayOfWeek;
        public DayOfWeek DayOfWeek { get { return (DayOfWeek)_dayOfWeek; } set { _dayOfWeek = (int)value; } }

        [DataMember]
        public ApiDateTimeOffsetDTO StartTimeUtc { get; set; }

        [DataMember]
        public ApiDateTimeOffsetDTO EndTimeUtc { get; set; }
    }
}
