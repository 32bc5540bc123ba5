/*
 * Holds the geofences added and removed in a single monitoring change, for .NET event handlers.
 * Both lists are kept as the same references that were passed in, and nothing checks them for null
 * or for overlap.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace TeldaVo.Android {
	public class LocalyticsDidUpdateMonitoredGeofencesEventArgs : global::System.EventArgs
	{
		System.Collections.Generic.IList<CircularRegion> addedRegions;
		System.Collections.Generic.IList<CircularRegion> removedRegions;

		/// <summary>
		/// The order of the arguments matters: the first becomes AddedRegions and the second
		/// becomes RemovedRegions, and both have the same type, so swapped arguments still compile.
		/// </summary>
		public LocalyticsDidUpdateMonitoredGeofencesEventArgs (System.Collections.Generic.IList<TeldaVo.Android.CircularRegion> addedRegions, System.Collections.Generic.IList<TeldaVo.Android.CircularRegion> removedRegions)
		{
			this.addedRegions = addedRegions;
			this.removedRegions = removedRegions;
		}

		public global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion> AddedRegions {
			get { return this.addedRegions; }
		}

		public global::System.Collections.Generic.IList<global::TeldaVo.Android.CircularRegion> RemovedRegions {
			get { return this.removedRegions; }
		}
	}
}
