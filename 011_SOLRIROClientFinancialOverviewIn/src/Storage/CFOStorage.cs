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

                public IDictionary<ClientFinancialOverviewType, Dictionary<ClientFinancialOverviewOptionType, int>> ClientFinancialOverviewOrder
                {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set { }
                }

                public bool ShouldShowDefaultCfoOptions
                {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set { }
                }
        }
}
