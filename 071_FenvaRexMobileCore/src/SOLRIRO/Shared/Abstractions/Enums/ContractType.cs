/*
 * Contract type enumeration whose only value is Unknown.
 */
namespace SOLRIRO.Shared.Abstractions.Enums
{
    public enum ContractType
    {
        Unknown
    }
}
