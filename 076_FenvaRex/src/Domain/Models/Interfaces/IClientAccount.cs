/*
 * Client account data: ids, group, currency, culture, operator, client type and brand parent. The
 * creation date is split into whole seconds plus nanoseconds in a separate interface, and
 * ClientTypeId is a long rather than the ClientType enum.
 */
namespace FenvaRex.Domain.Models.Interfaces;

public interface IClientAccount
{
    string AccountGroupName { get; }
    long ContractId { get; }
    int ClientAccountId { get; }
    int CultureId { get; }
    string ClientAccountCurrency { get; }
    long AccountOperatorId { get; }
    long ClientTypeId { get; }
    bool IsMiFidRegulator { get; }
    bool IsMetaTrader { get; }
    long BrandParentId { get; }
    IClientAccountCreationDate ClientAccountCreationDate { get; }
}

public interface IClientAccountCreationDate
{
    long Seconds { get; }
    long Nanos { get; }
}
