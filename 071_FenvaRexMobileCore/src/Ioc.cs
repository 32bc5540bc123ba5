using DryIoc;
using MvvmCross;

namespace FenvaRex.Mobile.Core
{
    /// <summary>The app's container, for static code that can't take its services by injection.</summary>
    public static class Ioc
    {
        public static IContainer Default => Mvx.IoCProvider.Resolve<IContainer>();
    }
}
