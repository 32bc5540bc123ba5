/*
 * Base for orchestrators that hold one subject fixed at construction.
 */
namespace FenvaRex.Mobile.Core.Orchestrators.Abstractions
{
    public abstract class OrchestratorBase<TSubject>
    {
        protected OrchestratorBase(TSubject subject)
        {
            Subject = subject;
        }

        protected TSubject Subject { get; }
    }
}
