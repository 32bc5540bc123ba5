/*
 * Wraps Java objects of class com/telladex/androidx/Region so managed code can hold them as
 * Region. A Java handle enters through the constructor. DescribeContents and WriteToParcel then
 * forward to the Java object's own implementations through the JNI member table in _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace TeldaVo.Android {
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced for this type, so it
	/// binds to the existing Java class.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/telladex/androidx/Region", DoNotGenerateAcw=true)]
	internal class RegionInvoker : Region {

		/// <summary>
		/// The runtime calls this to wrap an existing Java reference, and transfer decides whether
		/// the new peer takes ownership of that handle.
		/// </summary>
		public RegionInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// Caches method lookups on the Java class, keyed by name plus JNI signature such as
		/// "describeContents.()I".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telladex/androidx/Region", typeof (RegionInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// The abstract invocation dispatches virtually, so the Java subclass's override
				// supplies the value, and null is passed because the method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps dest reachable until the JNI call returns, so its handle stays valid
				// during the call.
				GC.KeepAlive (dest);
			}
		}

	}
}
#pragma warning restore 1591
