/*
 * Converts shared `Event` values into custom events of the Android SDK and sends the whole batch
 * in a single `Track` call. Each attribute value is wrapped as a Java string, so every attribute
 * reaches the SDK as a string. An exception while converting any event stops the batch before
 * `Track` runs and goes to the `ExceptionCaught` callback.
 */
using Microsoft.Maui.ApplicationModel;
using Salesforce.MarketingCloud.Core.Shared.EventManager;

namespace Salesforce.MarketingCloud.Core.EventManager;

public class EventManager : IEventManager
{
	public void TrackEvent(params Event[] marketingEvents)
	{
		try
		{
			List<Android.MELLEVEX.Components.Events.Event> codeReadyEvents = [];

			foreach (var marketingEvent in marketingEvents)
			{
				var attributes = marketingEvent.Attributes
					.Select(attribute =>
						new KeyValuePair<string, Java.Lang.Object>(attribute.Key, new Java.Lang.String(attribute.Value)))
					.ToDictionary();

				var codeReadyEvent = Android.MELLEVEX.Components.Events.EventManager.CustomEvent(
					marketingEvent.Name,
					attributes
				);
				codeReadyEvents.Add(codeReadyEvent);
			}

			Android.MELLEVEX.MelleVex.Track(codeReadyEvents.ToArray());
		}
		catch (Exception e)
		{
			SalesforceSdk.RegistrationConfig.ExceptionCaught(e);
		}
	}
}
