/*
 * Reports buy and sell counts for one market over four windows: open positions, day, week and
 * month. Each window is an ApiBuySellDTO that may be null.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiMarketSentimentDTO
    {
        [DataMember]
        public int MarketID { get; set; }

        [DataMember]
        public string MarketName { get; set; }

        [DataMember]
        public ApiBuySellDTO OpenBuySellDetails { get; set; }

        [DataMember]
        public ApiBuySellDTO DayBuySellDetails { get; set; }

        [DataMember]
        public ApiBuySellDTO WeekBuySellDetails { get; set; }

        [DataMember]
        public ApiBuySellDTO MonthBuySellDetails { get; set; }
    }
}
