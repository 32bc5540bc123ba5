/*
 * Carries the Behavior delivered to a listener callback as the argument of a .NET event; the
 * constructor sets the value once and it is only read afterwards.
 */
using System;
using Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors
{
    public class BehaviorEventArgs : EventArgs
    {
        Behavior _behavior;

        public BehaviorEventArgs(Behavior behavior)
        {
            this._behavior = behavior;
        }

        public Behavior Behavior
        {
            get
            {
                return _behavior;
            }
        }
    }
}
