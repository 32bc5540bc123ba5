/*
 * Fluent helpers that store values in a holder's execution context under the keys from
 * ExecutionContextKeys. Single-holder overloads return the same holder typed as THolder, so calls
 * can be chained on a concrete type. Sequence overloads attach the same value to every holder.
 * Reading is offered only for the busy handler type.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions
{
    public static class ExecutionContextHolderExtensions
    {
        /// <summary>
        /// Omitting the argument stores the enum's default value, the member whose numeric value is
        /// zero.
        /// </summary>
        public static THolder AttachActionSource<THolder>(this THolder holder, ActionSource actionSource = default)
            where THolder : IExecutionContextHolder =>
            holder.Attach(ExecutionContextKeys.ActionSource, actionSource);

        public static THolder AttachInvocationOrigin<THolder>(this THolder holder, InvocationOrigin invocationOrigin = default)
            where THolder : IExecutionContextHolder =>
            holder.Attach(ExecutionContextKeys.InvocationOrigin, invocationOrigin);

        public static THolder AttachBusyHandlerType<THolder>(this THolder holder, Type busyHandlerType)
            where THolder : IExecutionContextHolder =>
            holder.Attach(ExecutionContextKeys.BusyHandlerType, busyHandlerType);

        /// <summary>
        /// Stores the runtime type of the handler when there is one; for a null handler it falls
        /// back to the declared type, e.g. a null SomeHandler argument stores typeof(SomeHandler).
        /// </summary>
        public static THolder AttachBusyHandlerType<THolder, TBusyHandler>(this THolder holder, TBusyHandler busyHandler)
            where THolder : IExecutionContextHolder =>
            holder.Attach(ExecutionContextKeys.BusyHandlerType, busyHandler?.GetType() ?? typeof(TBusyHandler));

        public static THolder AttachDataContext<THolder, TDataContext>(this THolder holder, TDataContext dataContext)
            where THolder : IExecutionContextHolder =>
            holder.Attach(ExecutionContextKeys.DataContext, dataContext);

        public static THolder AttachPayloadProvider<THolder, TPayload>(this THolder holder, Func<TPayload> payloadProvider)
            where THolder : IExecutionContextHolder =>
            holder.Attach(ExecutionContextKeys.PayloadProvider, payloadProvider);

        public static THolder AttachReturnValueProvider<THolder>(this THolder holder, Delegate returnValueReceiver)
            where THolder : IExecutionContextHolder =>
            holder.Attach(ExecutionContextKeys.ReturnValueProvider, returnValueReceiver);

        public static THolder AttachCanExecute<THolder>(this THolder holder, Func<bool> canExecute)
            where THolder : IExecutionContextHolder =>
            holder.Attach(ExecutionContextKeys.CanExecute, canExecute);

        /// <summary>
        /// Returns null when nothing of type Type is stored under the busy handler key.
        /// </summary>
        public static Type RetrieveBusyHandlerType<THolder>(this THolder holder)
            where THolder : IExecutionContextHolder =>
            holder.ExecutionContext.TryRetrieve<Type>(ExecutionContextKeys.BusyHandlerType, out var busyHandlerType) ? busyHandlerType : null;

        /// <summary>
        /// Same keys and defaults as the single-holder overloads, applied to each element of the
        /// sequence.
        /// </summary>
        public static IEnumerable<IExecutionContextHolder> AttachActionSource(this IEnumerable<IExecutionContextHolder> holders,
            ActionSource actionSource = default) =>
            holders.AttachToAll(ExecutionContextKeys.ActionSource, actionSource);

        public static IEnumerable<IExecutionContextHolder> AttachInvocationOrigin(this IEnumerable<IExecutionContextHolder> holders,
            InvocationOrigin invocationOrigin = default) =>
            holders.AttachToAll(ExecutionContextKeys.InvocationOrigin, invocationOrigin);

        public static IEnumerable<IExecutionContextHolder> AttachBusyHandlerType(this IEnumerable<IExecutionContextHolder> holders,
            Type busyHandlerType) =>
            holders.AttachToAll(ExecutionContextKeys.BusyHandlerType, busyHandlerType);

        public static IEnumerable<IExecutionContextHolder> AttachDataContext<TDataContext>(this IEnumerable<IExecutionContextHolder> holders,
            TDataContext dataContext) =>
            holders.AttachToAll(ExecutionContextKeys.DataContext, dataContext);

        /// <summary>
        /// Shared body of the single-holder overloads. It writes into the holder's context and
        /// hands back the holder itself, which makes chaining possible.
        /// </summary>
        private static THolder Attach<THolder>(this THolder holder, string key, object value)
            where THolder : IExecutionContextHolder
        {
            holder.ExecutionContext.Attach(key, value);
            return holder;
        }

        /// <summary>
        /// Enumerates the sequence once to attach the value, then returns the same sequence object
        /// rather than a copy. A lazily built sequence is therefore evaluated again by anyone who
        /// enumerates the result.
        /// </summary>
        private static IEnumerable<IExecutionContextHolder> AttachToAll(this IEnumerable<IExecutionContextHolder> holders, string key, object value)
        {
            foreach (var holder in holders)
            {
                holder.ExecutionContext.Attach(key, value);
            }

            return holders;
        }
    }
}
