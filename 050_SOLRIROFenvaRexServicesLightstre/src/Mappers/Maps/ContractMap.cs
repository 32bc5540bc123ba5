/*
 * Supplies the setter table for ContractDTO, with each key derived from a property name in snake
 * case, so the key changes with the property if it is renamed.
 */
using System;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;
using System.Collections.Generic;
using Humanizer;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class ContractMap : MapBase<ContractDTO>
    {
        public override Dictionary<string, Action<ContractDTO, object>> Map
        {
            get
            {
                // Humanizer's Underscore turns "ContractId" into "contract_id", which is the key
                // this entry is stored under.
                return new Dictionary<string, Action<ContractDTO, object>>
                {
                    {nameof(ContractDTO.ContractId).Underscore(), (p, v) => p.ContractId=ToInt32(v)},
                    {nameof(ContractDTO.IsNIGO).Underscore(), (p, v) => p.IsNIGO=ToBoolean(v)}
                };
            }
        }
    }
}
