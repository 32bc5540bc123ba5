/*
 * Tracks whether the initial spotlight is still showing by whether a TaskCompletionSource has
 * completed. SetSpotlightCompleted ends the showing state, and TrySetResult ignores repeated
 * calls. Reset swaps in a fresh source, so IsShowingSpotlight reads true again.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    [SingleInstanceIoCRegistration]
    internal class InitialSpotlightInformationService : IInitialSpotlightInformationService
    {
        private TaskCompletionSource<bool> _spotlightDisplayingTcs;

        public InitialSpotlightInformationService()
        {
            _spotlightDisplayingTcs = new TaskCompletionSource<bool>();
        }

        public bool IsShowingSpotlight => !_spotlightDisplayingTcs.Task.IsCompleted;

        public void SetSpotlightCompleted()
        {
            _spotlightDisplayingTcs.TrySetResult(true);
        }

        public void Reset()
        {
            _spotlightDisplayingTcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        }
    }
}
