/*
 * Resolves command builders of any class type from the MvvmCross IoC provider. Resolution
 * behaviour, including failures for unregistered types, comes from that provider.
 */
using FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces;
using MvvmCross.IoC;

namespace FenvaRex.Mobile.Core.Factories.CommandBuilders
{
    public class CommandBuilderFactory : ICommandBuilderFactory
    {
        private readonly IMvxIoCProvider _ioCProvider;

        public CommandBuilderFactory(IMvxIoCProvider ioCProvider)
        {
            _ioCProvider = ioCProvider;
        }

        public TCommandBuilder Get<TCommandBuilder>() where TCommandBuilder : class => _ioCProvider.Resolve<TCommandBuilder>();
    }
}
