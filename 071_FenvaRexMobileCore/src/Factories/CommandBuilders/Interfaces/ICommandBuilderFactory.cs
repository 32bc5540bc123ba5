namespace FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces
{
    /// <summary>Gives a new command builder (or action) of the requested interface from the container.</summary>
    public interface ICommandBuilderFactory
    {
        TCommandBuilder Get<TCommandBuilder>() where TCommandBuilder : class;
    }
}
