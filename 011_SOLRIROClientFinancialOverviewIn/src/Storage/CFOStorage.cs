/*
 * Persists client financial overview settings through an injected key-value store, using each
 * property's own name as its storage key. Reads return the store's default when the key is absent.
 * Writes add a new entry or overwrite the existing one.
 */
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using SOLRIRO.Shared.Abstractions.Storage;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.ClientFinancialOverview.Application.Storage;

namespace SOLRIRO.ClientFinancialOverview.Infrastructure.Storage
{
        public class CFOStorage : ICFOStorage
        {
                private readonly IStorage _storage;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public CFOStorage(IStorage storage)
                {
                        _storage = storage;
                }

                /// <summary>
                /// For each overview type, maps each option type to an int ordering value. The
                /// whole map is stored under one key, so the store is only updated when a
                /// dictionary is assigned to the setter.
                /// </summary>
                public IDictionary<ClientFinancialOverviewType, Dictionary<ClientFinancialOverviewOptionType, int>> ClientFinancialOverviewOrder
                {
                        get => _storage.GetValueOrDefault<IDictionary<ClientFinancialOverviewType, Dictionary<ClientFinancialOverviewOptionType, int>>>(nameof(ClientFinancialOverviewOrder));
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set => _storage.AddOrUpdateValue(nameof(ClientFinancialOverviewOrder), value);
                }

                /// <summary>
                /// The read passes no explicit fallback, so an unset key yields whatever default
                /// the store supplies for bool.
                /// </summary>
                public bool ShouldShowDefaultCfoOptions
                {
                        get => _storage.GetValueOrDefault<bool>(nameof(ShouldShowDefaultCfoOptions));
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set => _storage.AddOrUpdateValue(nameof(ShouldShowDefaultCfoOptions), value);
                }
        }
}
