/*
 * Sets up the application's dependency injection. A DryIoc container is created and exposed to
 * MvvmCross, and Initialize then fills it in a fixed order: MvvmCross core services, each feature
 * module's registrations, every eligible class of this assembly by convention, and finally the
 * object maps. Convention registration skips service interfaces that a module already registered,
 * so the modules must run before it. Maps are resolved from the container, so they must come last.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using DryIoc;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Mobile.Core.IoC;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions;
using Mapster;
using MapsterMapper;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using SOLRIRO.TradeTicket.Shared.Configuration;
using SOLRIRO.Analytics.Configuration;
using SOLRIRO.Charts.DataAdapter.Configuration;
using SOLRIRO.Charts.Infrastructure.Configuration;
using SOLRIRO.ClientFinancialOverview.Infrastructure.Configuration;
using SOLRIRO.DevTools.Configuration;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Core.Services;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Configuration;
using SOLRIRO.Inbox.Infrastructure.Configuration;
using SOLRIRO.MarketOverview.Infrastructure.Configuration;
using SOLRIRO.Markets.Infrastructure.Configuration;
using SOLRIRO.Mocks.AppIntegration.Configuration.IoC;
using SOLRIRO.Mocks.AppIntegration.Services;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;
using SOLRIRO.News.Infrastructure.Configuration;
using SOLRIRO.Portfolio.Infrastructure.Configuration;
using SOLRIRO.PriceAlerts.Infrastructure.Configuration;
using SOLRIRO.Settings.Infrastructure.Configuration;
using SOLRIRO.Spotlight.Configuration;
using SOLRIRO.Trading.Infrastructure.Configuration;
using SOLRIRO.TradeTicketV2.Infrastructure.Configuration;
using SOLRIRO.TradeTicketV1.Infrastructure.Configuration;
using SOLRIRO.User.Infrastructure.Configuration;
using SOLRIRO.Watchlists.Infrastructure.Configuration;

namespace FenvaRex.Mobile.Core
{
    public class App : MvxApplication
    {
        public App()
        {
            // The provider wraps this container and is also registered in it, so resolving the
            // MvvmCross IoC provider yields the same wrapper Mvx uses.
            Container = new Container();
            Mvx.IoCProvider = new DryIocMvxIoCProvider(Container);
            Container.RegisterInstance(Mvx.IoCProvider);
        }

        public IContainer Container { get; }

        public override void Initialize()
        {
            RegisterMvvmCross();
            AddModules();
            RegisterByConvention(typeof(App).Assembly);
            RegisterMaps();
        }

        private void RegisterMvvmCross()
        {
            Container.Register<IMvxMainThreadAsyncDispatcher, MvxMainThreadAsyncDispatcher>(Reuse.Singleton);
            Container.Register<IMvxMessenger, MvxMessengerHub>(Reuse.Singleton);
            Container.Register<IMvxViewModelLoader, MvxViewModelLoader>(Reuse.Singleton);
            Container.Register<IMvxNavigationService, MvxNavigationService>(Reuse.Singleton);
            Container.Register<IExtendedMvxNavigationService, ExtendedMvxNavigationService>(Reuse.Singleton);
            // Screens across the modules (tickets, alerts, charts) time their work on a scheduler: the task pool, the chart view models' own fallback.
            Container.RegisterInstance<System.Reactive.Concurrency.IScheduler>(System.Reactive.Concurrency.TaskPoolScheduler.Default);
        }

        private void AddModules()
        {
            // Modules run in the listed order. The mock switch registered between them uses Keep,
            // so any registration of that interface made by an earlier module stays in force.
            Container.AddMocksModule();
            Container.RegisterEndpoints(typeof(App).Assembly);
            Container.AddLightstreamerModule();
            Container.AddAnalyticsModule();
            Container.AddCFOModule();
            Container.AddSettingsModule();
            Container.AddTradingModule();
            Container.AddDevToolsModule();
            Container.AddUserModule();
            Container.AddInboxModule();
            Container.AddWatchlistsModule();
            Container.AddNewsModule();
            Container.AddMarketsModule();
            Container.AddMarketOverviewModule();
            Container.AddChartsModule();
            Container.AddChartsDataAdapter();
            Container.AddPortfolioModule();
            // The mock switch that the price alerts' subscription manager consults (off unless a UI test turns it on).
            Container.Register<IMockApiAndLsService, MockApiAndLsService>(Reuse.Singleton, ifAlreadyRegistered: IfAlreadyRegistered.Keep);
            Container.AddPriceAlertsModule();
            Container.AddTradeTicketSharedModule();
            Container.AddTradeTicketV1Module();
            Container.AddTradeTicketV2Module();
            Container.AddSpotlightModule();
        }

        private void RegisterByConvention(Assembly assembly)
        {
            // Candidates are concrete classes that are either non-generic or open generic
            // definitions. Excluded are compiler-generated types such as closures and async state
            // machines, delegates, classes marked for manual registration, and anything in a
            // namespace containing .Mocks or starting with Refit. Classes with no qualifying
            // service interface are dropped.
            var classes = assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && (!t.ContainsGenericParameters || t.IsGenericTypeDefinition)
                            && !t.IsDefined(typeof(CompilerGeneratedAttribute), false)
                            && !t.IsDefined(typeof(ManualIoCRegistrationAttribute), false) && !typeof(Delegate).IsAssignableFrom(t)
                            && t.Namespace?.Contains(".Mocks") != true && t.Namespace?.StartsWith("Refit") != true)
                .Select(t => (Type: t, Services: ServiceTypes(t, assembly)))
                .Where(c => c.Services.Length > 0)
                .ToList();
            // These are the service types the modules already registered, and convention
            // registration never adds an implementation for them. Example: for class A : IA, IB
            // where a module registered IB, only IA and A get registered.
            var byModules = classes.SelectMany(c => c.Services).Distinct().Where(Container.IsRegistered).ToHashSet();
            foreach (var (type, services) in classes)
            {
                // Either attribute makes the class a singleton; otherwise it is transient. One
                // factory is shared by all of the class's registrations, so a singleton resolves
                // to the same instance through each of its interfaces.
                var single = type.IsDefined(typeof(SingleInstanceIoCRegistrationAttribute), false) || type.IsDefined(typeof(AppScopedAttribute), false);
                var factory = new Factory(type, single ? Reuse.Singleton : Reuse.Transient);
                foreach (var service in services.Where(s => !byModules.Contains(s)))
                    Container.Register(factory, service, IfAlreadyRegistered.AppendNewImplementation);
                if (!byModules.Contains(type))
                    Container.Register(factory, type, IfAlreadyRegistered.AppendNewImplementation);
            }
        }

        private static Type[] ServiceTypes(Type type, Assembly assembly)
        {
            // Only interfaces declared in this assembly count, so framework interfaces never
            // become registration keys.
            var interfaces = type.GetInterfaces().Where(i => i.Assembly == assembly);
            // For an open generic class, an interface qualifies only if its type arguments are
            // exactly the class's own parameters in the same order, and it is returned as an open
            // definition. For example, Repo<T> : IRepo<T> yields IRepo<>, while Repo<T> :
            // IOther<T, int> yields nothing.
            if (type.IsGenericTypeDefinition)
                return interfaces.Where(i => i.IsGenericType && i.GetGenericArguments().SequenceEqual(type.GetGenericArguments()))
                    .Select(i => i.GetGenericTypeDefinition()).ToArray();
            var single = type.GetCustomAttribute<SingleInstanceIoCRegistrationAttribute>();
            // When the single-instance attribute sets WithInheritedInterfaces to false, interfaces
            // the base class implements are removed, leaving only those the class adds itself.
            // Without the attribute the pattern does not match and all interfaces stay.
            if (single is { WithInheritedInterfaces: false } && type.BaseType != null)
                interfaces = interfaces.Except(type.BaseType.GetInterfaces());
            return interfaces.ToArray();
        }

        private void RegisterMaps()
        {
            // The maps configure Mapster's global settings. The app maps through a config of its own that takes the rules its
            // maps registered, so no map compiled for an earlier app in the process (bound to that app's services) is used.
            var config = new TypeAdapterConfig();
            // The mapper keeps a reference to this config, so the rules copied in below still take
            // effect for it.
            Container.RegisterInstance<IMapper>(new Mapper(config));
            foreach (var map in Container.ResolveMany<IMap>())
                map.Register();
            // Each rule is copied by its type-pair key into the config's RuleMap and also appended
            // to its Rules list.
            foreach (var (types, rule) in TypeAdapterConfig.GlobalSettings.RuleMap)
            {
                config.RuleMap[types] = rule;
                config.Rules.Add(rule);
            }
        }
    }
}
