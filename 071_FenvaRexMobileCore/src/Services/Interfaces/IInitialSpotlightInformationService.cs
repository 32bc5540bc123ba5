/*
 * Contract tracking whether the spotlight is showing, marking it done, and resetting it.
 */
namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IInitialSpotlightInformationService
    {
        bool IsShowingSpotlight { get; }

        void SetSpotlightCompleted();

        void Reset();
    }
}
