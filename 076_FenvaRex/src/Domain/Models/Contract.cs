/*
 * Immutable contract record. ContractType is kept as a raw integer and is read as an enum through
 * GetContractType.
 */
namespace FenvaRex.Domain.Models;

public class Contract
{
    public Contract(int contractId, bool isNigo, int contractType)
    {
        ContractId = contractId;
        IsNIGO = isNigo;
        ContractType = contractType;
    }

    public int ContractId { get; }
    public bool IsNIGO { get; }
    public int ContractType { get; }
}
