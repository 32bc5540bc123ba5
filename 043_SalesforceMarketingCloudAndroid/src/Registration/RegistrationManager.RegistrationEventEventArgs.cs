/*
 * Carries the Registration delivered to a registration listener so that it can be raised through
 * an EventHandler, with P0 exposing it read-only.
 */
using System;
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.Registration
{
    public partial interface IRegistrationManager
    {
        public partial class RegistrationEventEventArgs : global::System.EventArgs
        {
            public RegistrationEventEventArgs (global::Salesforce.MarketingCloud.Android.Registration.Registration p0)
            {
                // Stored as given, with no null check.
                this.p0 = p0;
            }

            global::Salesforce.MarketingCloud.Android.Registration.Registration p0;
            public global::Salesforce.MarketingCloud.Android.Registration.Registration P0 {
                get { return p0; }
            }
        }
    }
}
