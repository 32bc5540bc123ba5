using System.Collections.Generic;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    /// <summary>Tells the presenter to show the screen on an emptied navigation stack.</summary>
    public class ResetNavigationStackBundle : MvxBundle
    {
        public const string ResetNavigationStackKey = "ResetNavigationStack";

        public ResetNavigationStackBundle() : base(new Dictionary<string, string> { [ResetNavigationStackKey] = bool.TrueString })
        {
        }
    }
}
