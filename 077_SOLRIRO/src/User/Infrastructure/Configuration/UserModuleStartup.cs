/*
 * Registers the user module's types in a DryIoc container. The contract-changes observer and the
 * user repository are singletons, while the factory, the account-ids provider and
 * InitialCallService use the container's default reuse. Last, it passes the assembly holding
 * UserModuleAssemblies to RegisterMappers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using FenvaRex.Domain.Adapter.Repositories;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Factories;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using DryIoc;
using FenvaRex.Mobile.Shared.Infrastructure.IoC.Container.Extensions;
using SOLRIRO.User.Infrastructure.Observers;
using FenvaRex.Domain.Adapter.Service;
using FenvaRex.Domain.Adapter.Service.Services;
using SOLRIRO.Markets.Infrastructure.Configuration;

namespace SOLRIRO.User.Infrastructure.Configuration;

[ExcludeFromCodeCoverage]
public static class UserModuleStartup
{
    public static void AddUserModule(this IContainer container)
    {
        // RegisterMany also registers the observer under its implemented service types, and with
        // Reuse.Singleton all of them resolve to one shared instance.
        container.RegisterMany<ContractChangesObserver>(Reuse.Singleton);

        container.Register<IUserRepository, UserRepository>(Reuse.Singleton);

        container.Register<IUserFactory, StandardUserFactory>();

        container.Register<IUserAccountIdsProvider, UserAccountIdsProvider>();

        container.Register<InitialCallService>();

        var assemblies = new List<Assembly> { UserModuleAssemblies.Infrastructure };
        container.RegisterMappers(assemblies);
    }
}
