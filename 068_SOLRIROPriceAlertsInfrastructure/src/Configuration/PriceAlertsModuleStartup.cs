/*
 * Fills a DryIoc container with the price-alert module's services: Mapster map classes, domain and
 * presentation factories, the alert pool and repository, command builders, actions, the streaming
 * change observer, the subscription manager and storage. The alert pool, the observer, the
 * subscription manager and NotificationsStorage are singletons. The rest are registered without a
 * reuse argument and take the container's default. Exception handlers come last; they are found by
 * scanning the Application assembly rather than listed by name. Registering does not run the map
 * classes' Register methods, so those must still be run before Mapster can use the conversions
 * they define.
 */
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using DryIoc;
using SOLRIRO.Notifications.Storage;
using SOLRIRO.PriceAlerts.Application.Actions;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.Commands;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.Factories;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Subscriptions;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.PriceAlerts.Application.Storage;
using SOLRIRO.PriceAlerts.Contracts.Actions;
using SOLRIRO.PriceAlerts.Contracts.Factories;
using SOLRIRO.PriceAlerts.Infrastructure.Maps;
using SOLRIRO.PriceAlerts.Infrastructure.Observers;
using SOLRIRO.PriceAlerts.Infrastructure.Repositories;
using SOLRIRO.PriceAlerts.Infrastructure.Storage;
using SOLRIRO.PriceAlerts.Infrastructure.Subscriptions;

namespace SOLRIRO.PriceAlerts.Infrastructure.Configuration
{
    [ExcludeFromCodeCoverage]
    public static class PriceAlertsModuleStartup
    {
        public static void AddPriceAlertsModule(this IContainer container)
        {
            // Maps
            container.Register<AlertStateChangeMap>();
            // Maps are registered under their own concrete types, not under IMap, so whatever runs
            // their Register methods resolves each one by class.
            container.Register<AlertDirectionToDirectionMap>();
            container.Register<PriceAlertMap>();
            container.Register<PriceAlertsAggregateMap>();

            // Domain factories
            container.Register<IPriceAlertFactory, PriceAlertFactory>();
            container.Register<IPriceAlertAggregateFactory, PriceAlertAggregateFactory>();
            container.Register<IPriceAlertPOFactory, PriceAlertPOFactory>();
            container.Register<IPriceAlertsPOFactory, PriceAlertsPOFactory>();
            container.Register<IPriceAlertValidatorFactory, PriceAlertValidatorFactory>();
            container.Register<IPriceAlertExpirationTypeOptionFactory, PriceAlertExpirationTypeOptionFactory>();
            container.Register<IPriceAlertExpirationValidatorFactory, PriceAlertExpirationValidatorFactory>();
            // The validator factory is registered a second time under its concrete type, so code
            // can inject PriceAlertValidatorFactory directly as well as through
            // IPriceAlertValidatorFactory. The two registrations are separate and do not by
            // themselves share an instance.
            container.Register<PriceAlertValidatorFactory, PriceAlertValidatorFactory>();

            // Repositories
            container.RegisterMany<PriceAlertPool>(Reuse.Singleton, ifAlreadyRegistered: IfAlreadyRegistered.AppendNewImplementation);
            // The RegisterMany call above exposes the singleton pool under the service types it
            // implements. AppendNewImplementation adds it beside any existing implementation of
            // those services unless the same pool type is already there.
            container.Register<IPriceAlertsRepository, PriceAlertsRepository>();

            // Commands
            container.Register<IShowPriceAlertDetailsCommandBuilder, ShowPriceAlertDetailsCommandBuilder>();
            container.Register<IAddPriceAlertCommandBuilder, AddPriceAlertCommandBuilder>();
            container.Register<IDeleteWithUndoPriceAlertCommandBuilder, DeleteWithUndoPriceAlertCommandBuilder>();
            container.Register<IPriceAlertsGridContextualMenuCommandBuilder, PriceAlertsGridContextualMenuCommandBuilder>();

            // Actions
            container.Register<IDeleteAlertAndHideSnackbarAction, DeleteAlertAndHideSnackbarAction>();
            container.Register<IInitializePriceAlertDetailsAction, InitializePriceAlertDetailsAction>();
            container.Register<IValidatePriceAlertLimitReachedAction, ValidatePriceAlertLimitReachedAction>();
            container.Register<INavigateToPriceAlertDetailsViewModelAction, NavigateToPriceAlertDetailsViewModelAction>();

            // Observers
            container.RegisterMany<PriceAlertChangeObserver>(Reuse.Singleton);

            // Managers
            container.Register<IPriceAlertSubscriptionManager, PriceAlertSubscriptionManager>(reuse: Reuse.Singleton);

            // Storage
            container.Register<NotificationsStorage>(Reuse.Singleton);
            // NotificationsStorage, just above, is one shared instance for the container, while
            // IPriceAlertsStorage follows the default reuse.
            container.Register<IPriceAlertsStorage, PriceAlertsStorage>();

            // Each type in the Application assembly that is assignable to IExceptionHandler is
            // registered under its service types. AppendNewImplementation lets several handlers
            // stand side by side and keeps the same handler type from being added twice.
            container.RegisterMany(
                new[] { PriceAlertsModuleAssemblies.Application },
                type => type.IsAssignableTo<IExceptionHandler>(),
                ifAlreadyRegistered: IfAlreadyRegistered.AppendNewImplementation);
        }
    }
}
