/*
 * Read-only holder that hands one Location from an update callback to .NET handlers, stored
 * exactly as given, null included.
 */
using System;
using Android.Runtime;

namespace TeldaVo.Android {
	public class LocalyticsDidUpdateLocationEventArgs : global::System.EventArgs
	{

		global::Android.Locations.Location location;

		public LocalyticsDidUpdateLocationEventArgs (global::Android.Locations.Location location)
		{
			this.location = location;
		}

		public global::Android.Locations.Location Location {
			get { return this.location; }
		}
	}
}
