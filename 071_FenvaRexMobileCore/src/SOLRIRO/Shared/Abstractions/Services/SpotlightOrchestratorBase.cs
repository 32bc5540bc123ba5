namespace SOLRIRO.Shared.Abstractions.Services
{
    /// <summary>Base of the platform's spotlight orchestrators, which walk the user through a screen's spotlights.</summary>
    public abstract class SpotlightOrchestratorBase
    {
        /// <summary>Whether an orchestrator is walking through spotlights now (set by it while it runs).</summary>
        public static bool InProgress { get; protected set; }
    }
}
