/*
 * Presentation data for an account switcher: the available client account ids and the one
 * currently selected.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Shared.Abstractions.PresentationObjects.Account
{
    public interface IAccountSwitcherPO : IPOBase
    {
        IReadOnlyList<int> ClientAccountIds { get; }

        int CurrentClientAccountId { get; }
    }
}
