/*
 * Keeps a list of registered IClearable objects under a lock and clears each of them on request.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Adapter.Service.Services
{
    [SingleInstanceIoCRegistration]
    public class ClearCachesService : IClearCachesService
    {
        private readonly List<IClearable> _clearables = new List<IClearable>();

        public void Register(IClearable clearable)
        {
            lock (_clearables)
            {
                // An object already in the list, by Equals, is not added again, so each one is
                // cleared once per Clear call.
                if (!_clearables.Contains(clearable))
                    _clearables.Add(clearable);
            }
        }

        public void Clear()
        {
            IClearable[] clearables;
            lock (_clearables)
            {
                // Copies the list under the lock and calls Clear outside it. A Register made
                // during clearing then cannot alter the list being enumerated, and no Clear runs
                // while the lock is held.
                clearables = _clearables.ToArray();
            }

            foreach (var clearable in clearables)
                clearable.Clear();
        }
    }
}
