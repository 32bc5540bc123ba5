/*
 * Converts a Contract's raw integer contract type into the ContractType enum. A null contract or
 * an undefined number becomes Unknown.
 */
using FenvaRex.Domain.Models;
using SOLRIRO.Shared.Abstractions.Enums;

namespace FenvaRex.Domain.Adapter.Extensions;

public static class ContractExtensions
{
    public static ContractType GetContractType(this Contract contract)
    {
        return contract is null || !Enum.IsDefined(typeof(ContractType), contract.ContractType)
            ? ContractType.Unknown
            : (ContractType) contract.ContractType;
    }
}
