/*
 * Turns the SDK's listener-based readiness callbacks into awaitable Tasks. `RequestSdkAsync`
 * registers a listener that completes a `TaskCompletionSource` when the SDK reports ready.
 * `RequestPushModuleAsync` awaits that first, then asks the ready SDK through `Mp` for its push
 * module and completes with that module cast to `MarketingCloudSdk`. Neither task completes until
 * its listener's `Ready` is called, and each completion uses `SetResult`, which throws if the same
 * source is completed twice.
 */
using Android.App;
using Java.Lang;
using Salesforce.MarketingCloud.Android;
using Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules;
using Salesforce.MarketingCloud.Android.MELLEVEX;
using Salesforce.MarketingCloud.Android.MELLEVEX.Push;

namespace Salesforce.MarketingCloud.Core;

public static class MelleVexRequester
{
	public static Task<MelleVex> RequestSdkAsync()
	{
		TaskCompletionSource<MelleVex> sdkTaskCompletionSource = new TaskCompletionSource<MelleVex>();
		MelleVex.RequestSdk(new MelleVexReadyListener(sdkTaskCompletionSource));
		return sdkTaskCompletionSource.Task;
	}
	
	public static async Task<MarketingCloudSdk> RequestPushModuleAsync()
	{
		TaskCompletionSource<MarketingCloudSdk> pushModuleTaskCompletionSource = new();
		var sdk = await RequestSdkAsync();
		sdk.Mp(new PushModuleReadyListener(pushModuleTaskCompletionSource));
		return await pushModuleTaskCompletionSource.Task;
	}
}

/// <summary>
/// Bridges the Java ready callback to a Task by completing the source passed in with the SDK
/// instance it receives.
/// </summary>
internal class MelleVexReadyListener : Java.Lang.Object, IMelleVexReadyListener
{
	private readonly TaskCompletionSource<MelleVex> _sdkTaskCompletionSource;

	public MelleVexReadyListener(TaskCompletionSource<MelleVex> sdkTaskCompletionSource)
	{
		_sdkTaskCompletionSource = sdkTaskCompletionSource;
	}

	public void Ready(MelleVex sdk)
	{
		_sdkTaskCompletionSource.SetResult(sdk);
	}
}

/// <summary>
/// Completes its source with the push module it receives, seen as a `MarketingCloudSdk`.
/// </summary>
internal class PushModuleReadyListener : Java.Lang.Object, IPushModuleReadyListener
{
	private readonly TaskCompletionSource<MarketingCloudSdk> _pushModuleTaskCompletionSource;

	public PushModuleReadyListener(TaskCompletionSource<MarketingCloudSdk> sdkTaskCompletionSource)
	{
		_pushModuleTaskCompletionSource = sdkTaskCompletionSource;
	}

	public void Ready(Android.MELLEVEX.Push.PushModuleInterface? module)
	{
		// A null module passes the cast and completes the task with null.
		var mcSdk = (MarketingCloudSdk)module!;
		_pushModuleTaskCompletionSource.SetResult(mcSdk);
	}

	/// <summary>
	/// Only the `PushModuleInterface` overload completes the task; this overload throws Java's
	/// `AbstractMethodError` if it is ever called.
	/// </summary>
	public void Ready(IModuleInterface? module) => throw new AbstractMethodError();
}
