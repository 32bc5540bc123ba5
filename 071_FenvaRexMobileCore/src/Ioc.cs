/*
 * Gets the DryIoc container registered in the MvvmCross IoC provider.
 */
using DryIoc;
using MvvmCross;

namespace FenvaRex.Mobile.Core
{
    public static class Ioc
    {
        public static IContainer Default => Mvx.IoCProvider.Resolve<IContainer>();
    }
}
