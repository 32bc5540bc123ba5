/*
 * MvvmCross bundle preloaded with a single entry: the key ResetNavigationStack with the value
 * bool.TrueString, which is "True".
 */
using System.Collections.Generic;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class ResetNavigationStackBundle : MvxBundle
    {
        public const string ResetNavigationStackKey = "ResetNavigationStack";

        public ResetNavigationStackBundle() : base(new Dictionary<string, string> { [ResetNavigationStackKey] = bool.TrueString })
        {
        }
    }
}
