/*
 * Groups a list of order items with a simulation flag and an optional transaction Guid into one
 * request; Orders stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    [DataContract]
    public class OrderV2RequestDTO
    {
        [DataMember] public List<OrderV2RequestItemDTO> Orders { get; set; }
        [DataMember] public bool Simulation { get; set; }
        [DataMember] public Guid? TransactionId { get; set; }
    }
}
