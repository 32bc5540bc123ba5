/*
 * Reads account ids from the user the repository currently holds, asking it afresh on every call,
 * so nothing is cached here. The list query falls back to an empty list when there is no user. The
 * two single-id queries throw CiException instead, so call them only once a user is loaded.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Common.Exceptions;

namespace FenvaRex.Domain.Adapter.Service
{
    public class UserAccountIdsProvider : IUserAccountIdsProvider
    {
        private readonly IUserRepository _userRepository;

        public UserAccountIdsProvider(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public IList<int> GetTradingAccountIds()
        {
            if (_userRepository.TryGetUser(out var user) && user.TradingAccountsForCurrentlySelectedClientAccount != null)
            {
                // Keeps the source order and any duplicates, and builds a new list on every call,
                // so callers may change it freely.
                return user.TradingAccountsForCurrentlySelectedClientAccount.Select(x => x.TradingAccountId).ToList();
            }

            // Covers both no user and a null trading-account collection.
            return new List<int>();
        }

        public int GetCurrentClientAccountId()
        {
            if (_userRepository.TryGetUser(out var user))
            {
                return user.CurrentClientAccountId;
            }

            throw new CiException("TryGetUser call failed");
        }

        public int GetTradingAccountId(FenvaRex.Domain.Models.Enums.AccountType accountType)
        {
            if (_userRepository.TryGetUser(out var user))
            {
                return user.GetTradingAccountId(accountType);
            }

            throw new CiException("TryGetUser call failed");
        }
    }
}
