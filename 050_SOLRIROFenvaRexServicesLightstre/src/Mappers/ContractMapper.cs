/*
 * Ties MapperBase to ContractDTO; a null or omitted map argument falls back to a new ContractMap
 * before it reaches the base constructor.
 */
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class ContractMapper : MapperBase<ContractDTO> 
{
    public ContractMapper(IMap<ContractDTO> contractMap = null) 
        : base(contractMap ?? new ContractMap())
    {
    }
}
