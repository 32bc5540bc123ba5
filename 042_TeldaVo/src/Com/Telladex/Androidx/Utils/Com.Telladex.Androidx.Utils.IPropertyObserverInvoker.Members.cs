/*
 * Supplies the peer-member table that ties the invoker to the Java observer interface for its
 * class and method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telladex.Androidx.Utils {
	internal partial class IPropertyObserverInvoker : global::Java.Lang.Object, IPropertyObserver {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telladex/androidx/utils/PropertyObserver", typeof (IPropertyObserverInvoker));
	}
}
