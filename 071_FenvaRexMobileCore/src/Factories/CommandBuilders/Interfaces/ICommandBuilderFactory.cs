/*
 * Supplies command builder instances by requested type.
 */
namespace FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces
{
    public interface ICommandBuilderFactory
    {
        TCommandBuilder Get<TCommandBuilder>() where TCommandBuilder : class;
    }
}
