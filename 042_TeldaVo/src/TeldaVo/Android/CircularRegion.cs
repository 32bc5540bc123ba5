/*
 * Wraps a Java circular-region class and its nested builder so managed code can create, configure
 * and read regions through JNI. Each managed member sends its call to Java by looking up a
 * "name.(signature)" id in a per-class static peer-members table and invoking it on the wrapped
 * Java object. Each member also has a static n_* callback and a lazily cached delegate, so Java
 * code calling the method on a managed subclass is routed back into the managed override. Builder
 * setters return a Builder wrapping whatever Java returns, so calls chain until Build produces a
 * CircularRegion wrapper. Strings and maps created for a single call are local JNI references that
 * are deleted in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android {

	/// <summary>
	/// Binds this managed type to the existing Java class named in the attribute;
	/// DoNotGenerateAcw=true means no new Java callable wrapper class is emitted for it, and it
	/// derives from the managed Region binding.
	/// </summary>
	[global::Android.Runtime.Register ("com/localytics/androidx/CircularRegion", DoNotGenerateAcw=true)]
	public class CircularRegion : Region {
		/// <summary>
		/// Hides the base Creator with this class's own static CREATOR field, the object Android
		/// uses to rebuild instances from a Parcel.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator? Creator {
			get {
				// The id pairs the field name with its JNI type descriptor, so the lookup resolves
				// the field of type android.os.Parcelable$Creator on this Java class.
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to the wrapper,
				// so it is not leaked; a Java null field comes back as a null managed value.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle taken from the shared peer-members table, for internal code that
		/// needs the jclass directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object it already holds, for example the result of
		/// Builder.Build; transfer says whether the wrapper takes over that reference.
		/// </summary>
		protected CircularRegion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached delegate for the Java-to-managed getRadius callback; it stays null until
		/// GetGetRadiusHandler is first asked for it.
		/// </summary>
		static Delegate? cb_getRadius;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Radius, so the runtime calls this when registering
		/// native methods for a managed subclass; the null check means the delegate is built once
		/// and then reused.
		/// </summary>
		static Delegate GetGetRadiusHandler ()
		{
			if (cb_getRadius == null)
				cb_getRadius = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRadius);
			return cb_getRadius;
		}

		/// <summary>
		/// Entry point when Java calls getRadius; DoNotTransfer is used because the Java caller
		/// still owns native__this, and the lookup returns the managed peer, whose Radius (possibly
		/// overridden) supplies the int.
		/// </summary>
		static int n_GetRadius (IntPtr jnienv, IntPtr native__this)
		{
			global::TeldaVo.Android.CircularRegion ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Radius;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only from managed code; the matching Java setter is exposed only as the protected
		/// SetRadius below.
		/// </summary>
		public virtual unsafe int Radius {
			[global::Android.Runtime.Register ("getRadius", "()I", "GetGetRadiusHandler")]
			get {
				// "()I" is the JNI signature for no arguments returning int, so this binds to int
				// getRadius().
				const string __id = "getRadius.()I";
				// Passing null for arguments matches the empty parameter list; the int result
				// comes back directly with no handle to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Java-side entry for describeContents, forwarding to the managed method so a subclass
		/// override is honoured.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::TeldaVo.Android.CircularRegion ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base Parcelable binding; the value itself comes from the Java
		/// implementation through the virtual call below.
		/// </summary>
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		static Delegate? cb_setRadius_I;
#pragma warning disable 0169
		static Delegate GetSetRadius_IHandler ()
		{
			if (cb_setRadius_I == null)
				cb_setRadius_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRadius_I);
			return cb_setRadius_I;
		}

		/// <summary>
		/// Java passes the radius as a plain int, so no conversion is needed before calling the
		/// managed SetRadius.
		/// </summary>
		static void n_SetRadius_I (IntPtr jnienv, IntPtr native__this, int radius)
		{
			global::TeldaVo.Android.CircularRegion ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRadius (radius);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses can change the radius of a built region; "(I)V" means one
		/// int argument and no return value.
		/// </summary>
		[global::Android.Runtime.Register ("setRadius", "(I)V", "GetSetRadius_IHandler")]
		protected virtual unsafe void SetRadius (int radius)
		{
			const string __id = "setRadius.(I)V";
			// The argument buffer is stack-allocated and lives only for this call, so nothing
			// needs freeing afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (radius);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Wraps both incoming handles without taking ownership and converts the int flags back
		/// into the managed enum before dispatching to WriteToParcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::TeldaVo.Android.CircularRegion ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			// The null-forgiving operator is used even though the GetObject lookup for dest can
			// yield null; the managed signature accepts a null Parcel anyway.
			__this.WriteToParcel (dest!, flags);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(Landroid/os/Parcel;I)V" means a Parcel and an int argument with no result; the flags
		/// enum travels as its int value.
		/// </summary>
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Parcel is sent as a zero handle, which JNI treats as a Java null
				// reference.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed Parcel wrapper reachable until the Java call returns, so its
				// handle cannot be released by collection in the middle of the call.
				global::System.GC.KeepAlive (dest);
			}
		}
		/// <summary>
		/// Single static table shared by every member of CircularRegion; all the __id strings above
		/// are resolved against the Java class named here, and the results are cached.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/CircularRegion", typeof (CircularRegion));

		/// <summary>
		/// Binds the Java nested class CircularRegion$Builder, where "$" is the JVM separator for
		/// nested classes; it derives directly from Java.Lang.Object, not from Region.
		/// </summary>
		[global::Android.Runtime.Register ("com/localytics/androidx/CircularRegion$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Hides Java.Lang.Object's class_ref so internal code gets the Builder class handle
			/// rather than java.lang.Object.
			/// </summary>
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points member lookups at the Builder table, keeping them apart from the outer
				// class's members of the same name, such as setRadius.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Implementation detail.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when Java hands back a Builder instance, which each setter does; transfer tells
			/// the wrapper whether it owns the reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means the Java object already exists and this managed
				// peer is being attached to it, so creating a second Java object must be skipped.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				// Uses the runtime type, not typeof(Builder), so a managed subclass is created as
				// its own Java type; the returned local reference is owned by this wrapper from
				// the next line onward.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The constructor is completed only after SetHandle has linked the handle, so for
				// a managed subclass the peer is already registered if Java calls back into it
				// during construction.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}
			static Delegate? cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Converts the managed Build result into a fresh local reference for the Java caller;
			/// a null region becomes a zero handle.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// "()Lcom/localytics/androidx/CircularRegion;" means no arguments and a CircularRegion
			/// result; any checks on the fields set earlier happen inside the Java build method.
			/// </summary>
			[global::Android.Runtime.Register ("build", "()Lcom/localytics/androidx/CircularRegion;", "GetBuildHandler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion? Build ()
			{
				const string __id = "build.()Lcom/localytics/androidx/CircularRegion;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned handle as a CircularRegion, or reuses an existing
				// managed peer for that Java object, and takes over the local reference; a Java
				// null yields null.
				return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_setAttributes_Ljava_util_Map_;
#pragma warning disable 0169
			static Delegate GetSetAttributes_Ljava_util_Map_Handler ()
			{
				if (cb_setAttributes_Ljava_util_Map_ == null)
					cb_setAttributes_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAttributes_Ljava_util_Map_);
				return cb_setAttributes_Ljava_util_Map_;
			}

			/// <summary>
			/// Presents the incoming java.util.Map handle to managed code as an
			/// IDictionary&lt;string, string&gt; without taking ownership, because the Java caller
			/// still owns it.
			/// </summary>
			static IntPtr n_SetAttributes_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attributes)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IDictionary<string, string>? attributes = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_attributes, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetAttributes (attributes));
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("setAttributes", "(Ljava/util/Map;)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetAttributes_Ljava_util_Map_Handler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetAttributes (global::System.Collections.Generic.IDictionary<string, string>? attributes)
			{
				const string __id = "setAttributes.(Ljava/util/Map;)Lcom/localytics/androidx/CircularRegion$Builder;";
				// Converts the managed dictionary into a local reference to a Java map, which must
				// be released after the call.
				IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_attributes);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Unlike the other setters, the result is asserted non-null with "!" even
					// though the declared return type stays nullable.
					return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Runs even if the Java call throws, so repeated setter calls do not fill the
					// limited JNI local-reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
					// Keeps the caller's dictionary reachable until the conversion and Java call
					// have both finished.
					global::System.GC.KeepAlive (attributes);
				}
			}

			static Delegate? cb_setEnterAnalyticsEnabled_Z;
#pragma warning disable 0169
			static Delegate GetSetEnterAnalyticsEnabled_ZHandler ()
			{
				if (cb_setEnterAnalyticsEnabled_Z == null)
					cb_setEnterAnalyticsEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetEnterAnalyticsEnabled_Z);
				return cb_setEnterAnalyticsEnabled_Z;
			}

			/// <summary>
			/// The JNI boolean arrives already marshalled as a managed bool, matching the "Z" in
			/// the signature.
			/// </summary>
			static IntPtr n_SetEnterAnalyticsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enterAnalyticsEnabled)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetEnterAnalyticsEnabled (enterAnalyticsEnabled));
			}
#pragma warning restore 0169

			/// <summary>
			/// Chained setter: the Java method takes a boolean ("Z") and returns the Builder, which
			/// is wrapped again before being returned so further setters can follow.
			/// </summary>
			[global::Android.Runtime.Register ("setEnterAnalyticsEnabled", "(Z)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetEnterAnalyticsEnabled_ZHandler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetEnterAnalyticsEnabled (bool enterAnalyticsEnabled)
			{
				const string __id = "setEnterAnalyticsEnabled.(Z)Lcom/localytics/androidx/CircularRegion$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enterAnalyticsEnabled);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_setExitAnalyticsEnabled_Z;
#pragma warning disable 0169
			static Delegate GetSetExitAnalyticsEnabled_ZHandler ()
			{
				if (cb_setExitAnalyticsEnabled_Z == null)
					cb_setExitAnalyticsEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetExitAnalyticsEnabled_Z);
				return cb_setExitAnalyticsEnabled_Z;
			}

			static IntPtr n_SetExitAnalyticsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool exitAnalyticsEnabled)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetExitAnalyticsEnabled (exitAnalyticsEnabled));
			}
#pragma warning restore 0169

			/// <summary>
			/// Same shape as SetEnterAnalyticsEnabled, but it targets setExitAnalyticsEnabled; the
			/// two flags are set independently.
			/// </summary>
			[global::Android.Runtime.Register ("setExitAnalyticsEnabled", "(Z)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetExitAnalyticsEnabled_ZHandler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetExitAnalyticsEnabled (bool exitAnalyticsEnabled)
			{
				const string __id = "setExitAnalyticsEnabled.(Z)Lcom/localytics/androidx/CircularRegion$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (exitAnalyticsEnabled);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_setLatitude_D;
#pragma warning disable 0169
			static Delegate GetSetLatitude_DHandler ()
			{
				if (cb_setLatitude_D == null)
					cb_setLatitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetLatitude_D);
				return cb_setLatitude_D;
			}

			/// <summary>
			/// The latitude is passed through as a raw double, "D" in JNI terms, with no range
			/// check on the managed side.
			/// </summary>
			static IntPtr n_SetLatitude_D (IntPtr jnienv, IntPtr native__this, double latitude)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetLatitude (latitude));
			}
#pragma warning restore 0169

			/// <summary>
			/// Any double is forwarded to Java unchanged; for example
			/// SetLatitude(52.5).SetLongitude(13.4) sends each value in its own call and chains
			/// through the returned Builder.
			/// </summary>
			[global::Android.Runtime.Register ("setLatitude", "(D)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetLatitude_DHandler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetLatitude (double latitude)
			{
				const string __id = "setLatitude.(D)Lcom/localytics/androidx/CircularRegion$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (latitude);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_setLongitude_D;
#pragma warning disable 0169
			static Delegate GetSetLongitude_DHandler ()
			{
				if (cb_setLongitude_D == null)
					cb_setLongitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetLongitude_D);
				return cb_setLongitude_D;
			}

			static IntPtr n_SetLongitude_D (IntPtr jnienv, IntPtr native__this, double longitude)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetLongitude (longitude));
			}
#pragma warning restore 0169

			/// <summary>
			/// Mirrors SetLatitude; both halves of the centre are separate Java calls, so leaving
			/// one unset leaves whatever default the Java builder holds.
			/// </summary>
			[global::Android.Runtime.Register ("setLongitude", "(D)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetLongitude_DHandler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetLongitude (double longitude)
			{
				const string __id = "setLongitude.(D)Lcom/localytics/androidx/CircularRegion$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (longitude);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetName_Ljava_lang_String_Handler ()
			{
				if (cb_setName_Ljava_lang_String_ == null)
					cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetName_Ljava_lang_String_);
				return cb_setName_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java string handle to a managed string without taking ownership before
			/// calling the managed SetName.
			/// </summary>
			static IntPtr n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string? name = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetName (name));
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("setName", "(Ljava/lang/String;)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetName_Ljava_lang_String_Handler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetName (string? name)
			{
				const string __id = "setName.(Ljava/lang/String;)Lcom/localytics/androidx/CircularRegion$Builder;";
				// Creates a Java string local reference for the call; the finally block below
				// deletes it whether or not the invocation succeeds.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static Delegate? cb_setPlaceId_J;
#pragma warning disable 0169
			static Delegate GetSetPlaceId_JHandler ()
			{
				if (cb_setPlaceId_J == null)
					cb_setPlaceId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SetPlaceId_J);
				return cb_setPlaceId_J;
			}

			/// <summary>
			/// "J" is the JNI code for a 64-bit long, so the id arrives as a managed long.
			/// </summary>
			static IntPtr n_SetPlaceId_J (IntPtr jnienv, IntPtr native__this, long placeId)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetPlaceId (placeId));
			}
#pragma warning restore 0169

			/// <summary>
			/// Protected, so only a managed subclass of Builder can set the place id; all the other
			/// setters are public.
			/// </summary>
			[global::Android.Runtime.Register ("setPlaceId", "(J)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetPlaceId_JHandler")]
			protected virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetPlaceId (long placeId)
			{
				const string __id = "setPlaceId.(J)Lcom/localytics/androidx/CircularRegion$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (placeId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Separate from the outer class's field of the same name; this delegate type returns a
			/// handle (PPI_L) because the builder's setRadius returns the Builder, whereas the
			/// region's setter returns void.
			/// </summary>
			static Delegate? cb_setRadius_I;
#pragma warning disable 0169
			static Delegate GetSetRadius_IHandler ()
			{
				if (cb_setRadius_I == null)
					cb_setRadius_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetRadius_I);
				return cb_setRadius_I;
			}

			static IntPtr n_SetRadius_I (IntPtr jnienv, IntPtr native__this, int radius)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetRadius (radius));
			}
#pragma warning restore 0169

			/// <summary>
			/// Radius is an int here, matching the region's getRadius; any int, including zero or a
			/// negative value, is forwarded to Java unchanged.
			/// </summary>
			[global::Android.Runtime.Register ("setRadius", "(I)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetRadius_IHandler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetRadius (int radius)
			{
				const string __id = "setRadius.(I)Lcom/localytics/androidx/CircularRegion$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (radius);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_setSchemaVersion_I;
#pragma warning disable 0169
			static Delegate GetSetSchemaVersion_IHandler ()
			{
				if (cb_setSchemaVersion_I == null)
					cb_setSchemaVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetSchemaVersion_I);
				return cb_setSchemaVersion_I;
			}

			static IntPtr n_SetSchemaVersion_I (IntPtr jnienv, IntPtr native__this, int schemaVersion)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetSchemaVersion (schemaVersion));
			}
#pragma warning restore 0169

			/// <summary>
			/// "(I)" takes the schema version as a plain int and returns the Builder, so it can sit
			/// anywhere in the chain before Build.
			/// </summary>
			[global::Android.Runtime.Register ("setSchemaVersion", "(I)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetSchemaVersion_IHandler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetSchemaVersion (int schemaVersion)
			{
				const string __id = "setSchemaVersion.(I)Lcom/localytics/androidx/CircularRegion$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (schemaVersion);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_setUniqueId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetUniqueId_Ljava_lang_String_Handler ()
			{
				if (cb_setUniqueId_Ljava_lang_String_ == null)
					cb_setUniqueId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetUniqueId_Ljava_lang_String_);
				return cb_setUniqueId_Ljava_lang_String_;
			}

			/// <summary>
			/// Same flow as the setName callback: the Java string is read without taking ownership,
			/// then passed to the managed SetUniqueId.
			/// </summary>
			static IntPtr n_SetUniqueId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uniqueId)
			{
				global::TeldaVo.Android.CircularRegion.Builder ? __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string? uniqueId = global::Android.Runtime.JNIEnv.GetString (native_uniqueId, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetUniqueId (uniqueId));
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("setUniqueId", "(Ljava/lang/String;)Lcom/localytics/androidx/CircularRegion$Builder;", "GetSetUniqueId_Ljava_lang_String_Handler")]
			public virtual unsafe global::TeldaVo.Android.CircularRegion.Builder? SetUniqueId (string? uniqueId)
			{
				const string __id = "setUniqueId.(Ljava/lang/String;)Lcom/localytics/androidx/CircularRegion$Builder;";
				// Allocates a Java string local reference for the id and deletes it in the finally
				// block, exactly as SetName does.
				IntPtr native_uniqueId = global::Android.Runtime.JNIEnv.NewString (uniqueId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_uniqueId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.CircularRegion.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uniqueId);
				}
			}

			/// <summary>
			/// Builder's own static table, keyed by the nested class name; its ids such as
			/// "setRadius.(I)…Builder;" never collide with the outer class's "setRadius.(I)V".
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/CircularRegion$Builder", typeof (Builder));
		}

	}
}
