/*
 * Binds ObservableProperty to its Java class; every member lookup and call reads this table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telladex.Androidx.Utils {
	public partial class ObservableProperty : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telladex/androidx/utils/ObservableProperty", typeof (ObservableProperty));
	}
}
