namespace SOLRIRO.DebugTools.Helpers
{
    /// <summary>Marks a type whose debug print lists the properties named by its <see cref="DebugPrintAttribute"/>.</summary>
    public interface IDebugPrint
    {
    }
}
