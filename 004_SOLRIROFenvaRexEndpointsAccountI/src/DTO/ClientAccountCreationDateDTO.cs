/*
 * Holds a point in time split into whole seconds and a nanosecond part, and serves as
 * ClientAccountDTO's creation date.
 */
using System;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    public class ClientAccountCreationDateDTO
    {
        [DataMember]
        public Int64 Seconds { get; set; }

        [DataMember]
        public Int64 Nanos { get; set; }
    }
}
