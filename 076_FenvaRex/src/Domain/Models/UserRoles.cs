/*
 * Models the account types and trading roles of a logged-in client as an immutable record of nine
 * boolean flags plus an IsValid marker. Instances come only from two factories: Create copies the
 * caller's flags and marks the result valid, while WithUnknownState clears every flag and marks
 * the result invalid, so a failed lookup can be told apart from a client who truly holds no roles.
 */
namespace FenvaRex.Domain.Models;

using FenvaRex.Domain.Models.Interfaces;

/// <summary>
/// Describes active roles and user type of a logged-in client.
/// Any instance where IsValid is false should be discarded.
/// </summary>
public record UserRoles : IUserRoles
{
  /// <summary>
  ///   A value indicating whether the UserRoles data has been validated.
  ///   If false, it indicates that there has been a failure to retrieve UserRoles for the current account,
  ///   and therefore it should be discarded.
  /// </summary>
  public bool IsValid { get; init; }

  /// <summary>A value indicating whether the client is a <b>NFA</b> user.</summary>
  public bool IsNfaUser { get; }

  /// <summary>A value indicating whether the client is a <b>MetaTrader</b> user.</summary>
  public bool IsMetaTraderUser { get; }

  /// <summary>A value indicating whether the client is a <b>DMA</b> user.</summary>
  public bool IsDMAUser { get; }

  /// <summary>A value indicating whether the client is a <b>cash equity</b> user.</summary>
  public bool IsCashEquityUser { get; }

  /// <summary>A value indicating whether the client is a <b>crypto</b> user.</summary>
  public bool IsCryptoUser { get; }

  /// <summary>A value indicating whether the client is a <b>Digital Gold</b> user.</summary>
  public bool IsDigitalGoldUser { get; }

  /// <summary>A value indicating whether the client is a <b>Obsato Trading</b> user.</summary>
  public bool IsObsatoTradingUser { get; }

  /// <summary>A value indicating whether the client is a <b>MetaTrader5</b> user.</summary>
  public bool IsMT5User { get; }

  /// <summary>A value indicating whether the client is a <b>Metals</b> user.</summary>
  public bool IsMetalsUser { get; }

  public bool CanAddFunds => IsValid;

  public bool CanWithdrawFunds => IsValid;
  /// <summary>
  ///   Creates a valid UserRoles instance.
  /// </summary>
  public static UserRoles Create(
    bool isNfaUser,
    bool isMetaTraderUser,
    bool isDMAUser,
    bool isCashEquityUser,
    bool isCryptoUser,
    bool isDigitalGoldUser,
    bool isObsatoTradingUser,
    bool isMT5User,
    bool isMetalsUser) =>
    new UserRoles(
      isNfaUser,
      isMetaTraderUser,
      isDMAUser,
      isCashEquityUser,
      isCryptoUser,
      isDigitalGoldUser,
      isObsatoTradingUser,
      isMT5User,
      isMetalsUser)
    {
      IsValid = true
    };

  /// <summary>
  ///   Creates an invalid UserRoles instance, to be discarded after processing.
  /// </summary>
  public static UserRoles WithUnknownState() =>
    new UserRoles(
      false,
      false,
      false,
      false,
      false,
      false,
      false,
      false,
      false)
    {
      IsValid = false
    };

  /// <summary>
  /// Private, so Create and WithUnknownState are the only entry points. The constructor never
  /// touches IsValid; each factory sets it through its object initializer, which runs after this
  /// body. Because the role flags are get-only, a with expression on an instance can change IsValid
  /// but never a role.
  /// </summary>
  private UserRoles(
      bool isNfaUser,
      bool isMetaTraderUser,
      bool isDMAUser,
      bool isCashEquityUser,
      bool isCryptoUser,
      bool isDigitalGoldUser,
      bool isObsatoTradingUser,
      bool isMT5User,
      bool isMetalsUser) : base()
  {
    // Every parameter is a bool and is matched by position, so Create must pass its arguments in
    // this exact order. Swapping two of them, for example crypto and metals, would still compile
    // but would silently grant the wrong role.
    this.IsNfaUser = isNfaUser;
    this.IsMetaTraderUser = isMetaTraderUser;
    this.IsDMAUser = isDMAUser;
    this.IsCashEquityUser = isCashEquityUser;
    this.IsCryptoUser = isCryptoUser;
    this.IsDigitalGoldUser = isDigitalGoldUser;
    this.IsObsatoTradingUser = isObsatoTradingUser;
    this.IsMT5User = isMT5User;
    this.IsMetalsUser = isMetalsUser;
  }
}
