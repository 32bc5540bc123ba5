/*
 * Reports trading restrictions for one client account as two flags.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class RestrictionsDTO
    {
        /// <summary>
        /// Int64 here, while the other DTOs hold ClientAccountId as an int.
        /// </summary>
        [DataMember]
        public Int64 ClientAccountId { get; set; }

        [DataMember]
        public bool CloseOnly { get; set; }

        [DataMember]
        public bool AcceptNewBusiness { get; set; }
    }
}
