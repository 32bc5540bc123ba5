/*
 * Registers the shared trade-ticket factories, builders, services and the notification action in
 * DryIoc. It also adds an initializer that passes services to view models through their
 * IInjector<T> interfaces.
 */
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using DryIoc;
using System.Linq;
using FenvaRex.Mobile.Core.Common.Interfaces;
using MvvmCross.ViewModels;
using System.Diagnostics.CodeAnalysis;
using SOLRIRO.TradeTicket.Shared.Actions;
using SOLRIRO.TradeTicket.Shared.Builders;
using SOLRIRO.TradeTicket.Shared.Factories;
using SOLRIRO.TradeTicket.Shared.Services;

namespace SOLRIRO.TradeTicket.Shared.Configuration;

[ExcludeFromCodeCoverage]
public static class TradeTicketSharedModuleStartup
{
    public static void AddTradeTicketSharedModule(this IContainer container)
    {
        container.Register<IOrderExpirationTypeOptionFactory, OrderExpirationTypeOptionFactory>();
        container.Register<IOrderExpirationValidatorFactory, OrderExpirationValidatorFactory>();

        container.Register<ICloseImmediatelyCommandBuilder, CloseImmediatelyCommandBuilder>();
        container.Register<ICurrentTransactionTradingAccountExceptionResponderService, CurrentTransactionTradingAccountExceptionResponderService>();
        // Registered by its concrete type, so callers resolve the class directly.
        container.Register<TradeAndOrderNotificationConfirmationTriggerAction>();

        // The ticket view models take their shared services through IInjector<T>: each gets its services once built.
        container.RegisterInitializer<IMvxViewModel>((viewModel, context) =>
        {
            // Finds every closed IInjector<T> the view model's type implements; each one yields
            // its T as the service to look up.
            foreach (var injector in viewModel.GetType().GetInterfaces()
                         .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IInjector<>)))
            {
                // ReturnDefault gives null instead of throwing when T is not registered, and the
                // check below then skips that injector.
                var service = context.Resolve(injector.GetGenericArguments()[0], IfUnresolved.ReturnDefault);
                if (service != null)
                    injector.GetMethod(nameof(IInjector<object>.Inject))!.Invoke(viewModel, new[] { service });
            }
        });
    }
}
