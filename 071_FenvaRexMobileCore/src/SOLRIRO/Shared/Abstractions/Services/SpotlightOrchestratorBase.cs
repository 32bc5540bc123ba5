/*
 * Holds one static in-progress flag shared by every subclass.
 */
namespace SOLRIRO.Shared.Abstractions.Services
{
    public abstract class SpotlightOrchestratorBase
    {
        public static bool InProgress { get; protected set; }
    }
}
