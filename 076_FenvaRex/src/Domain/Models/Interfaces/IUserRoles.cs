/*
 * Flags for the user's roles and product access, plus IsValid and permissions to add and withdraw
 * funds; IUser exposes these through Roles.
 */
namespace FenvaRex.Domain.Models.Interfaces;

public interface IUserRoles
{
    bool IsValid { get; }
    bool IsNfaUser { get; }
    bool IsMetaTraderUser { get; }
    bool IsMT5User { get; }
    bool IsDMAUser { get; }
    bool IsCashEquityUser { get; }
    bool IsCryptoUser { get; }
    bool IsObsatoTradingUser { get; }
    bool IsDigitalGoldUser { get; }
    bool IsMetalsUser { get; }
    bool CanAddFunds { get; }
    bool CanWithdrawFunds { get; }
}
