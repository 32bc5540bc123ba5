/*
 * Contract for sending one or more marketing events in one call.
 */
namespace Salesforce.MarketingCloud.Core.Shared.EventManager;

public interface IEventManager
{
	void TrackEvent(params Event[] marketingEvents);
}
