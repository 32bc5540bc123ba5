namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    /// <summary>Marks the charts' contracts assembly (ChartsModuleAssemblies); callers use no member.</summary>
    public interface ITreeCompression
    {
    }
}
