/*
 * Regulatory flags for an account, plus the client account creation date.
 */
using System;

namespace FenvaRex.Domain.Models.Interfaces;

public interface IRegulatory
{
    bool IsMiFIDRegulator { get; }
    bool IsPiisProvided { get; }
    DateTime ClientAccountCreationDate { get; }
}
