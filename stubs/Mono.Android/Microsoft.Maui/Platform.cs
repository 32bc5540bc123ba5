// Stands in for .NET MAUI's Microsoft.Maui.ApplicationModel.Platform on Android (not the real one; written from its callers in part 044).
namespace Microsoft.Maui.ApplicationModel
{
	public static class Platform
	{
		/// <summary>The application context, as MAUI hands it out.</summary>
		public static global::Android.Content.Context AppContext => global::Android.App.Application.Context;
	}
}
