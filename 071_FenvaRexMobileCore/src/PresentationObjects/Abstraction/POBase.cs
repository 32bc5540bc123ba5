/*
 * Base for presentation objects. It combines MvvmCross change notification, a localization
 * provider resolved on first use, an EventsAttached flag toggled by the attach and detach calls,
 * and a helper for property setters.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    public abstract class POBase : MvxNotifyPropertyChanged, IPOBase, ITextSourceHolder
    {
        private ILocalizationProvider _localizationProvider;

        /// <summary>
        /// The provider is resolved from the MvvmCross IoC container on first access and cached.
        /// The container must therefore be set up before the first text lookup.
        /// </summary>
        public ILocalizationProvider LocalizationProvider =>
            _localizationProvider ??= Mvx.IoCProvider.Resolve<ILocalizationProvider>();

        protected bool EventsAttached { get; private set; }

        /// <summary>
        /// Overrides that hook events should call the base method so that EventsAttached stays
        /// accurate.
        /// </summary>
        public virtual void AttachEvents() => EventsAttached = true;

        public virtual void DetachEvents() => EventsAttached = false;

        /// <summary>
        /// When the new value equals the current one under the default comparer, this returns false
        /// and raises nothing. The property name comes from the calling member.
        /// </summary>
        protected bool SetPropertyValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }
}
