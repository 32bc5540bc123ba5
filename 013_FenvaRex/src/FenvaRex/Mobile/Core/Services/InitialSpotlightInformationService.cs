using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace FenvaRex.Mobile.Core.Services
{
    internal class InitialSpotlightInformationService : IInitialSpotlightInformationService
    {
        private TaskCompletionSource<bool> _spotlightDisplayingTcs;

        public InitialSpotlightInformationService()
        {
            _spotlightDisplayingTcs = new TaskCompletionSource<bool>();
        }

        public bool IsShowingSpotlight { get; } = true;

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
