using System.Collections.Generic;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Shared.Abstractions.PresentationObjects.Account;

/// <summary>The account switcher a screen shows (the user's accounts, the current one marked).</summary>
public interface IAccountSwitcherPO : IPOBase
{
    IReadOnlyList<int> ClientAccountIds { get; }

    int CurrentClientAccountId { get; }
}
