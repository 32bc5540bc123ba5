/*
 * Carries one flag saying whether step margin settings are inherited from the parent account
 * operator.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiStepMarginDTO
    {
        [DataMember]
        public bool InheritedFromParentAccountOperator { get; set; }
    }
}
