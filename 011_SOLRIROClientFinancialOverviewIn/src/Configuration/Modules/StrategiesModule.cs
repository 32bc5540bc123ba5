/*
 * Registers eight strategy services in a DryIoc container, mapping each interface to its
 * implementation with singleton reuse. Header and option strategies come in matching sets covering
 * default, cash equity, crypto and digital gold. Every consumer that resolves a given interface
 * from the same container gets the same instance.
 */
using DryIoc;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using SOLRIRO.Shared.Infrastructure.IoC;

namespace SOLRIRO.ClientFinancialOverview.Infrastructure.Configuration.Modules
{
        [ExcludeFromCodeCoverage]
        internal class StrategiesModule : IModule
        {
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Load(IContainer container)
                {
                        // With Reuse.Singleton, one instance is created per container on first
                        // resolve, so any state these strategies hold is shared by every consumer.
                        container.Register<IClientFinancialOverviewHeaderDefaultStrategy, ClientFinancialOverviewHeaderDefaultStrategy>(Reuse.Singleton);
                        container.Register<IClientFinancialOverviewHeaderCashEquityStrategy, ClientFinancialOverviewHeaderCashEquityStrategy>(Reuse.Singleton);
                        container.Register<IClientFinancialOverviewHeaderCryptoStrategy, ClientFinancialOverviewHeaderCryptoStrategy>(Reuse.Singleton);
                        container.Register<IClientFinancialOverviewHeaderDigitalGoldStrategy, ClientFinancialOverviewHeaderDigitalGoldStrategy>(Reuse.Singleton);
                        // Option strategies are registered in the same four-case order as the
                        // header strategies above.
                        container.Register<IClientFinancialOverviewOptionDefaultStrategy, ClientFinancialOverviewOptionDefaultStrategy>(Reuse.Singleton);
                        container.Register<IClientFinancialOverviewOptionCashEquityStrategy, ClientFinancialOverviewOptionCashEquityStrategy>(Reuse.Singleton);
                        container.Register<IClientFinancialOverviewOptionCryptoStrategy, ClientFinancialOverviewOptionCryptoStrategy>(Reuse.Singleton);
                        container.Register<IClientFinancialOverviewOptionDigitalGoldStrategy, ClientFinancialOverviewOptionDigitalGoldStrategy>(Reuse.Singleton);
                }

                /// <summary>
                /// AddCFOModule calls this parameterless constructor to create a new module each
                /// time it runs.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public StrategiesModule()
                {
                }
        }
}
