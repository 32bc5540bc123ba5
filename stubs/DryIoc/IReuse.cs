// Stands in for DryIoc (not the real library; own code written from its callers).
namespace DryIoc
{
    public interface IReuse
    {
        /// <summary>0 for a new instance each time; greater for an instance kept by the container.</summary>
        int Lifespan { get; }
    }
}
