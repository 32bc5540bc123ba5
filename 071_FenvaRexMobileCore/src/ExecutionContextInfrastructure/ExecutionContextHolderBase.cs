/*
 * Base class for objects that carry an execution context. It owns one ExecutionContext and mirrors
 * attached action source, invocation origin and busy-handler type into protected properties. It
 * resolves the messenger and the localization provider from the MvvmCross IoC container on first
 * use. It publishes started and finished busy messages through StartLongOperationIfNeeded and
 * FinishLongOperationIfStarted, which callers must call before and after the long work.
 */
using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Utilities;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure
{
    public abstract class ExecutionContextHolderBase : IExecutionContextHolder
    {
        private IMvxMessenger _messenger;
        private ILocalizationProvider _localizationProvider;
        private bool _longOperationStarted;

        protected ExecutionContextHolderBase()
        {
            ExecutionContext = new ExecutionContext();
            // Subscribing in the constructor means every attach, including the first, reaches
            // OnAttachedOnExecutionContext and the On...Attached hooks.
            ExecutionContext.AttachedOnExecutionContext += OnAttachedOnExecutionContext;
        }

        public IExecutionContext ExecutionContext { get; }

        protected ActionSource ActionSource { get; private set; }

        protected InvocationOrigin InvocationOrigin { get; private set; }

        protected Type BusyHandlerType { get; private set; }

        protected IExceptionGuard ExceptionGuard { get; } = new ExceptionGuard();

        /// <summary>
        /// Resolved on first access and then cached, so constructing a holder does not touch the
        /// IoC container.
        /// </summary>
        protected IMvxMessenger Messenger => _messenger ??= Mvx.IoCProvider.Resolve<IMvxMessenger>();

        protected ILocalizationProvider LocalizationProvider => _localizationProvider ??= Mvx.IoCProvider.Resolve<ILocalizationProvider>();

        /// <summary>
        /// Subclasses return false to suppress both busy messages, since Start then never sets the
        /// flag that Finish checks.
        /// </summary>
        protected virtual bool ShouldNotifyAboutLongOperation => true;

        /// <summary>
        /// A known key is dispatched only when its value has the expected type. Unknown keys and
        /// mistyped values are ignored, and the property keeps its old value.
        /// </summary>
        protected virtual void OnAttachedOnExecutionContext(IExecutionContext sender, AttachedOnExecutionContextEventArgs e)
        {
            switch (e.Key)
            {
                case ExecutionContextKeys.ActionSource when e.Value is ActionSource actionSource:
                    OnActionSourceAttached(actionSource);
                    break;
                case ExecutionContextKeys.InvocationOrigin when e.Value is InvocationOrigin invocationOrigin:
                    OnInvocationOriginAttached(invocationOrigin);
                    break;
                case ExecutionContextKeys.BusyHandlerType when e.Value is Type busyHandlerType:
                    OnBusyHandlerAttached(busyHandlerType);
                    break;
            }
        }

        /// <summary>
        /// Overrides, such as the quick-close builders', call base first; skipping it would leave
        /// ActionSource unchanged.
        /// </summary>
        protected virtual void OnActionSourceAttached(ActionSource actionSource) => ActionSource = actionSource;

        protected virtual void OnInvocationOriginAttached(InvocationOrigin invocationOrigin) => InvocationOrigin = invocationOrigin;

        protected virtual void OnBusyHandlerAttached(Type busyHandlerType) => BusyHandlerType = busyHandlerType;

        /// <summary>
        /// Reads the context directly rather than the mirrored property, and returns null when
        /// nothing is attached.
        /// </summary>
        protected Type RetrieveBusyHandlerType() =>
            ExecutionContext.TryRetrieve<Type>(ExecutionContextKeys.BusyHandlerType, out var busyHandlerType) ? busyHandlerType : null;

        /// <summary>
        /// Falls back to the mirrored property, which is User (zero) if no source was ever
        /// attached.
        /// </summary>
        protected ActionSource RetrieveActionSource() =>
            ExecutionContext.TryRetrieve<ActionSource>(ExecutionContextKeys.ActionSource, out var actionSource) ? actionSource : ActionSource;

        /// <summary>
        /// Publishes Started only when notifications are on, and records that it did.
        /// </summary>
        protected void StartLongOperationIfNeeded()
        {
            if (!ShouldNotifyAboutLongOperation)
            {
                return;
            }

            _longOperationStarted = true;
            // The busy-handler type comes from the context at this moment, so it should be
            // attached before the call.
            Messenger.Publish(RunningAsyncOperationMessage.Started(this, RetrieveBusyHandlerType()));
        }

        protected void FinishLongOperationIfStarted()
        {
            if (!_longOperationStarted)
            {
                return;
            }

            // The flag is cleared before publishing. Example: Start, then Finish twice, gives one
            // Started and one Finished, because the second Finish returns early.
            _longOperationStarted = false;
            Messenger.Publish(RunningAsyncOperationMessage.Finished(this, RetrieveBusyHandlerType()));
        }
    }
}
