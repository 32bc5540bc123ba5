/*
 * Carries the regions and the region event from one trigger callback to .NET event handlers. Both
 * values are kept exactly as passed, null included, and are exposed read-only.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace TeldaVo.Android {
	public class LocalyticsDidTriggerRegionsEventArgs : global::System.EventArgs
	{
		System.Collections.Generic.IList<TeldaVo.Android.Region> regions;
		TeldaVo.Android.Region.Event regionEvent;

		/// <summary>
		/// Keeps the caller's list reference itself, so later changes to that list show through
		/// Regions.
		/// </summary>
		public LocalyticsDidTriggerRegionsEventArgs (System.Collections.Generic.IList<TeldaVo.Android.Region> regions, TeldaVo.Android.Region.Event regionEvent)
		{
			this.regions = regions;
			this.regionEvent = regionEvent;
		}

		public global::System.Collections.Generic.IList<global::TeldaVo.Android.Region> Regions {
			get { return this.regions; }
		}

		public global::TeldaVo.Android.Region.Event RegionEvent {
			get { return this.regionEvent; }
		}
	}
}
