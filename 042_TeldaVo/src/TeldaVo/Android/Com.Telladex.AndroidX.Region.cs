/*
 * Wraps the Java class com.localytics.androidx.Region so managed code can read and change a
 * region's name, coordinates, identifiers, type, attributes and enter/exit analytics switches, and
 * so managed subclasses can take part in Android's Parcelable saving. The protected properties
 * touch the Java instance fields directly. Each virtual method calls the matching Java method and
 * is paired with a static n_ callback and a lazily created delegate, which let Java reach a
 * managed override. Every lookup goes through the one static _members table, keyed by
 * "name.descriptor" strings. Managed subclasses must supply DescribeContents and WriteToParcel,
 * and ReadStringMap and WriteStringMap move a string-to-string map through a Parcel.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']"
	[global::Android.Runtime.Register ("com/localytics/androidx/Region", DoNotGenerateAcw=true)]
	public abstract partial class Region : global::Java.Lang.Object, global::Android.OS.IParcelable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='attributes']"
		[Register ("attributes")]
		protected global::System.Collections.IDictionary Attributes {
			get {
				// Reads the Java Map field and wraps it as a non-generic IDictionary;
				// TransferLocalRef hands the returned local reference to the wrapper, so nothing
				// is left to delete here. Because this reads the field, it skips the Java
				// getAttributes method, and an override of GetAttributes does not change what this
				// returns.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("attributes.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed dictionary becomes a Java map local reference. Once SetValue has
				// stored it in the field, the local reference is no longer needed, and the finally
				// block deletes it even if the store throws.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("attributes.Ljava/util/Map;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='enterAnalyticsEnabled']"
		[Register ("enterAnalyticsEnabled")]
		protected bool EnterAnalyticsEnabled {
			get {
				// "Z" is the JNI descriptor for boolean. Like every protected property here, this
				// reads and writes the field itself and never runs the Java
				// isEnterAnalyticsEnabled or setEnterAnalyticsEnabled methods, so any logic in
				// those methods is bypassed.
				return _members.InstanceFields.GetBooleanValue ("enterAnalyticsEnabled.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("enterAnalyticsEnabled.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='exitAnalyticsEnabled']"
		[Register ("exitAnalyticsEnabled")]
		protected bool ExitAnalyticsEnabled {
			get {
				// Same direct field access as EnterAnalyticsEnabled, for the exit switch.
				return _members.InstanceFields.GetBooleanValue ("exitAnalyticsEnabled.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("exitAnalyticsEnabled.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='latitude']"
		[Register ("latitude")]
		protected double Latitude {
			get {
				// "D" marks a double field. The value passes through unchanged with no range
				// check, so a latitude of 91.0 is stored as it is.
				return _members.InstanceFields.GetDoubleValue ("latitude.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("latitude.D", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='longitude']"
		[Register ("longitude")]
		protected double Longitude {
			get {
				// Same as Latitude for the longitude field; nothing here keeps the value within
				// -180 to 180.
				return _members.InstanceFields.GetDoubleValue ("longitude.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("longitude.D", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='name']"
		[Register ("name")]
		protected string? Name {
			get {
				// GetString turns the Java String into a managed string and releases the local
				// reference it was given.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("name.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a local reference for the new value; the finally block deletes
				// it once the field holds the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("name.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='placeId']"
		[Register ("placeId")]
		protected long PlaceId {
			get {
				// "J" is the JNI descriptor for long, so the full 64-bit place id passes without
				// narrowing.
				return _members.InstanceFields.GetInt64Value ("placeId.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("placeId.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='schemaVersion']"
		[Register ("schemaVersion")]
		protected int SchemaVersion {
			get {
				// "I" is the JNI descriptor for a 32-bit int.
				return _members.InstanceFields.GetInt32Value ("schemaVersion.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("schemaVersion.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='type']"
		[Register ("type")]
		protected string? Type {
			get {
				// Reads the Java field named type. The method that calls Java's getType is
				// getRegionType below; there is no Type getter method.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("type.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("type.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/field[@name='uniqueId']"
		[Register ("uniqueId")]
		protected string? UniqueId {
			get {
				// Same string round trip as Name, for the uniqueId field.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("uniqueId.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("uniqueId.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static new IntPtr class_ref {
			get {
				// Returns the JNI class handle that _members holds for
				// com/localytics/androidx/Region.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base Java.Lang.Object uses this table for its own JNI calls, so overriding it
			// routes those calls through this class's lookups.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// These two overrides tell the base class which Java class and managed type this
			// binding level stands for. Both come from _members, so they stay in step with the
			// class name it was built with.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; managed subclasses chain to this constructor when the
		/// runtime wraps a Java instance that was created elsewhere.
		/// </summary>
		protected Region (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every property, method and callback in the class. The JNI class name here must
		/// match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/Region", typeof (Region));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/constructor[@name='Region' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Region () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists for this object, so the
			// constructor returns and does not create a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get a Java object of its own
				// Java type. SetHandle binds the handle before FinishCreateInstance runs the Java
				// "()V" constructor, so any callback that Java makes during construction can
				// already find this managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for getAttributes callbacks. It is built on the first request and
		/// reused for every later call.
		/// </summary>
		static Delegate? cb_getAttributes;
		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			// The entry point for Java calls to getAttributes on a Java object whose managed peer
			// overrides GetAttributes. DoNotTransfer leaves the incoming reference with the JNI
			// caller. The dictionary is turned into a new local Java Map reference that Java
			// receives as the return value.
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.GetAttributes ());
		}
#pragma warning disable 0169
		static Delegate GetGetAttributesHandler ()
		{
			// This handler is named in the Register attribute below, and the name must match that
			// string exactly or the runtime cannot find it. The first call creates the wrapped
			// delegate; later calls return the cached one.
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAttributes);
			return cb_getAttributes;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getAttributes' and count(parameter)=0]"
		[Register ("getAttributes", "()Ljava/util/Map;", "GetGetAttributesHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? GetAttributes ()
		{
			const string __id = "getAttributes.()Ljava/util/Map;";
			try {
				// __id joins the Java method name and its signature "()Ljava/util/Map;", meaning
				// no arguments and a Map result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned Map is viewed as string keys and string values, and the wrapper
				// takes over the local reference.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_getLatitude;
		static double n_GetLatitude (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The double comes back as a plain value, so no reference needs releasing.
			return __this.GetLatitude ();
		}
#pragma warning disable 0169
		static Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude == null)
				cb_getLatitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLatitude);
			return cb_getLatitude;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getLatitude' and count(parameter)=0]"
		[Register ("getLatitude", "()D", "GetGetLatitudeHandler")]
		public virtual unsafe double GetLatitude ()
		{
			const string __id = "getLatitude.()D";
			try {
				// The Java double is returned as it is, with nothing to convert or release.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_getLongitude;
		static double n_GetLongitude (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as n_GetLatitude, for longitude.
			return __this.GetLongitude ();
		}
#pragma warning disable 0169
		static Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude == null)
				cb_getLongitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLongitude);
			return cb_getLongitude;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getLongitude' and count(parameter)=0]"
		[Register ("getLongitude", "()D", "GetGetLongitudeHandler")]
		public virtual unsafe double GetLongitude ()
		{
			const string __id = "getLongitude.()D";
			try {
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_getName;
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a local reference that becomes the callback's return value; JNI
			// frees it when the native call returns to Java.
			return JNIEnv.NewString (__this.GetName ());
		}
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getName' and count(parameter)=0]"
		[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
		public virtual unsafe string? GetName ()
		{
			const string __id = "getName.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the result and releases the local reference that was
				// returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_getOriginLocation;
		static IntPtr n_GetOriginLocation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed Location returned by the override into a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.GetOriginLocation ());
		}
#pragma warning disable 0169
		static Delegate GetGetOriginLocationHandler ()
		{
			if (cb_getOriginLocation == null)
				cb_getOriginLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOriginLocation);
			return cb_getOriginLocation;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getOriginLocation' and count(parameter)=0]"
		[Register ("getOriginLocation", "()Landroid/location/Location;", "GetGetOriginLocationHandler")]
		public virtual unsafe global::Android.Locations.Location? GetOriginLocation ()
		{
			const string __id = "getOriginLocation.()Landroid/location/Location;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned android.location.Location and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_getPlaceId;
		static long n_GetPlaceId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetPlaceId is protected in managed code, but Java can still reach it through this
			// callback when a managed subclass overrides it.
			return __this.GetPlaceId ();
		}
#pragma warning disable 0169
		static Delegate GetGetPlaceIdHandler ()
		{
			if (cb_getPlaceId == null)
				cb_getPlaceId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetPlaceId);
			return cb_getPlaceId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getPlaceId' and count(parameter)=0]"
		[Register ("getPlaceId", "()J", "GetGetPlaceIdHandler")]
		protected virtual unsafe long GetPlaceId ()
		{
			const string __id = "getPlaceId.()J";
			try {
				// "J" in the signature means the Java method returns a 64-bit long.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_getSchemaVersion;
		static int n_GetSchemaVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as n_GetPlaceId, for the int schema version.
			return __this.GetSchemaVersion ();
		}
#pragma warning disable 0169
		static Delegate GetGetSchemaVersionHandler ()
		{
			if (cb_getSchemaVersion == null)
				cb_getSchemaVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSchemaVersion);
			return cb_getSchemaVersion;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getSchemaVersion' and count(parameter)=0]"
		[Register ("getSchemaVersion", "()I", "GetGetSchemaVersionHandler")]
		protected virtual unsafe int GetSchemaVersion ()
		{
			const string __id = "getSchemaVersion.()I";
			try {
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_getType;
		/// <summary>
		/// The managed name differs from the Java one: the Java method is getType and the managed
		/// method is getRegionType, while the cache field keeps the Java name. Java finds this
		/// callback only through the handler name "GetgetRegionTypeHandler" in the Register
		/// attribute below, so renaming the handler requires that string to change to match.
		/// </summary>
		static IntPtr n_getRegionType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.getRegionType ());
		}
#pragma warning disable 0169
		static Delegate GetgetRegionTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_getRegionType);
			return cb_getType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getType' and count(parameter)=0]"
		[Register ("getType", "()Ljava/lang/String;", "GetgetRegionTypeHandler")]
		public virtual unsafe string? getRegionType ()
		{
			// __id must use the Java name getType; the managed name getRegionType would not
			// resolve on the Java side.
			const string __id = "getType.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_getUniqueId;
		static IntPtr n_GetUniqueId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GetUniqueId ());
		}
#pragma warning disable 0169
		static Delegate GetGetUniqueIdHandler ()
		{
			if (cb_getUniqueId == null)
				cb_getUniqueId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUniqueId);
			return cb_getUniqueId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='getUniqueId' and count(parameter)=0]"
		[Register ("getUniqueId", "()Ljava/lang/String;", "GetGetUniqueIdHandler")]
		public virtual unsafe string? GetUniqueId ()
		{
			const string __id = "getUniqueId.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_isEnterAnalyticsEnabled;
		static bool n_IsEnterAnalyticsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed bool is returned to Java as a boolean.
			return __this.IsEnterAnalyticsEnabled ();
		}
#pragma warning disable 0169
		static Delegate GetIsEnterAnalyticsEnabledHandler ()
		{
			if (cb_isEnterAnalyticsEnabled == null)
				cb_isEnterAnalyticsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnterAnalyticsEnabled);
			return cb_isEnterAnalyticsEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='isEnterAnalyticsEnabled' and count(parameter)=0]"
		[Register ("isEnterAnalyticsEnabled", "()Z", "GetIsEnterAnalyticsEnabledHandler")]
		protected virtual unsafe bool IsEnterAnalyticsEnabled ()
		{
			const string __id = "isEnterAnalyticsEnabled.()Z";
			try {
				// Runs the Java isEnterAnalyticsEnabled method, unlike the EnterAnalyticsEnabled
				// property, which reads the field directly.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_isExitAnalyticsEnabled;
		static bool n_IsExitAnalyticsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsExitAnalyticsEnabled ();
		}
#pragma warning disable 0169
		static Delegate GetIsExitAnalyticsEnabledHandler ()
		{
			if (cb_isExitAnalyticsEnabled == null)
				cb_isExitAnalyticsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExitAnalyticsEnabled);
			return cb_isExitAnalyticsEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='isExitAnalyticsEnabled' and count(parameter)=0]"
		[Register ("isExitAnalyticsEnabled", "()Z", "GetIsExitAnalyticsEnabledHandler")]
		protected virtual unsafe bool IsExitAnalyticsEnabled ()
		{
			const string __id = "isExitAnalyticsEnabled.()Z";
			try {
				// Same as IsEnterAnalyticsEnabled, for the exit switch.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_readStringMap_Landroid_os_Parcel_;
		static IntPtr n_ReadStringMap_Landroid_os_Parcel_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// There is no ! here because the Parcel may be null; a null Parcel is passed on as
			// null, and ReadStringMap accepts it.
			var @in = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__in, JniHandleOwnership.DoNotTransfer);
			// The dictionary that the managed override reads is converted back into a Java Map
			// local reference and returned to Java.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ReadStringMap (@in));
		}
#pragma warning disable 0169
		static Delegate GetReadStringMap_Landroid_os_Parcel_Handler ()
		{
			if (cb_readStringMap_Landroid_os_Parcel_ == null)
				cb_readStringMap_Landroid_os_Parcel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReadStringMap_Landroid_os_Parcel_);
			return cb_readStringMap_Landroid_os_Parcel_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='readStringMap' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register ("readStringMap", "(Landroid/os/Parcel;)Ljava/util/Map;", "GetReadStringMap_Landroid_os_Parcel_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? ReadStringMap (global::Android.OS.Parcel? @in)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (@in);
				const string __id = "readStringMap.(Landroid/os/Parcel;)Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps the Parcel wrapper reachable until the Java call has finished.
				// Without it, the wrapper could be collected while its handle is still in use in
				// the argument array.
				global::System.GC.KeepAlive (@in);
			}
		}

		static Delegate? cb_setEnterAnalyticsEnabled_Z;
		static void n_SetEnterAnalyticsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enterAnalyticsEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java boolean to the managed override.
			__this.SetEnterAnalyticsEnabled (enterAnalyticsEnabled);
		}
#pragma warning disable 0169
		static Delegate GetSetEnterAnalyticsEnabled_ZHandler ()
		{
			if (cb_setEnterAnalyticsEnabled_Z == null)
				cb_setEnterAnalyticsEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnterAnalyticsEnabled_Z);
			return cb_setEnterAnalyticsEnabled_Z;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='setEnterAnalyticsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnterAnalyticsEnabled", "(Z)V", "GetSetEnterAnalyticsEnabled_ZHandler")]
		protected virtual unsafe void SetEnterAnalyticsEnabled (bool enterAnalyticsEnabled)
		{
			// The argument array is filled before the try, since nothing it holds needs releasing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enterAnalyticsEnabled);
			const string __id = "setEnterAnalyticsEnabled.(Z)V";
			try {
				// Calls the Java setter, so any logic in setEnterAnalyticsEnabled runs; assigning
				// the EnterAnalyticsEnabled property would not run it.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setExitAnalyticsEnabled_Z;
		static void n_SetExitAnalyticsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool exitAnalyticsEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetExitAnalyticsEnabled (exitAnalyticsEnabled);
		}
#pragma warning disable 0169
		static Delegate GetSetExitAnalyticsEnabled_ZHandler ()
		{
			if (cb_setExitAnalyticsEnabled_Z == null)
				cb_setExitAnalyticsEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetExitAnalyticsEnabled_Z);
			return cb_setExitAnalyticsEnabled_Z;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='setExitAnalyticsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setExitAnalyticsEnabled", "(Z)V", "GetSetExitAnalyticsEnabled_ZHandler")]
		protected virtual unsafe void SetExitAnalyticsEnabled (bool exitAnalyticsEnabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (exitAnalyticsEnabled);
			const string __id = "setExitAnalyticsEnabled.(Z)V";
			try {
				// Same as SetEnterAnalyticsEnabled, for the exit switch.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setLatitude_D;
		static void n_SetLatitude_D (IntPtr jnienv, IntPtr native__this, double latitude)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLatitude (latitude);
		}
#pragma warning disable 0169
		static Delegate GetSetLatitude_DHandler ()
		{
			if (cb_setLatitude_D == null)
				cb_setLatitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLatitude_D);
			return cb_setLatitude_D;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='setLatitude' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setLatitude", "(D)V", "GetSetLatitude_DHandler")]
		protected virtual unsafe void SetLatitude (double latitude)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (latitude);
			const string __id = "setLatitude.(D)V";
			try {
				// There is no range check here either; the double is passed to the Java
				// setLatitude unchanged.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setLongitude_D;
		static void n_SetLongitude_D (IntPtr jnienv, IntPtr native__this, double longitude)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLongitude (longitude);
		}
#pragma warning disable 0169
		static Delegate GetSetLongitude_DHandler ()
		{
			if (cb_setLongitude_D == null)
				cb_setLongitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLongitude_D);
			return cb_setLongitude_D;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='setLongitude' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setLongitude", "(D)V", "GetSetLongitude_DHandler")]
		protected virtual unsafe void SetLongitude (double longitude)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (longitude);
			const string __id = "setLongitude.(D)V";
			try {
				// Same as SetLatitude, for longitude.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setName_Ljava_lang_String_;
		static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the string reference belongs to the Java caller. The !
			// only silences the nullable warning: a null Java string arrives as null, and SetName
			// accepts it.
			var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.SetName (name!);
		}
#pragma warning disable 0169
		static Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='setName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetName (string? name)
		{
			// The outer finally deletes the string's local reference after the call; the inner try
			// has no cleanup of its own.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				const string __id = "setName.(Ljava/lang/String;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate? cb_setSchemaVersion_I;
		static void n_SetSchemaVersion_I (IntPtr jnienv, IntPtr native__this, int schemaVersion)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java int unchanged.
			__this.SetSchemaVersion (schemaVersion);
		}
#pragma warning disable 0169
		static Delegate GetSetSchemaVersion_IHandler ()
		{
			if (cb_setSchemaVersion_I == null)
				cb_setSchemaVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSchemaVersion_I);
			return cb_setSchemaVersion_I;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='setSchemaVersion' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSchemaVersion", "(I)V", "GetSetSchemaVersion_IHandler")]
		protected virtual unsafe void SetSchemaVersion (int schemaVersion)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (schemaVersion);
			const string __id = "setSchemaVersion.(I)V";
			try {
				// Calls the Java setSchemaVersion with the value as given; no version check
				// happens here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_writeStringMap_Landroid_os_Parcel_Ljava_util_Map_;
		static void n_WriteStringMap_Landroid_os_Parcel_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, IntPtr native_map)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Parcel and the map are both wrapped without taking over their references, which
			// stay owned by the Java caller.
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer)!;
			var map = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_map, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteStringMap (dest, map);
		}
#pragma warning disable 0169
		static Delegate GetWriteStringMap_Landroid_os_Parcel_Ljava_util_Map_Handler ()
		{
			if (cb_writeStringMap_Landroid_os_Parcel_Ljava_util_Map_ == null)
				cb_writeStringMap_Landroid_os_Parcel_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteStringMap_Landroid_os_Parcel_Ljava_util_Map_);
			return cb_writeStringMap_Landroid_os_Parcel_Ljava_util_Map_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']/method[@name='writeStringMap' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("writeStringMap", "(Landroid/os/Parcel;Ljava/util/Map;)V", "GetWriteStringMap_Landroid_os_Parcel_Ljava_util_Map_Handler")]
		protected virtual unsafe void WriteStringMap (global::Android.OS.Parcel? dest, global::System.Collections.Generic.IDictionary<string, string>? map)
		{
			// The managed map is turned into a Java map local reference before the call. The outer
			// finally deletes it and keeps dest and map reachable until the call has returned.
			IntPtr native_map = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (map);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (dest);
				__args [1] = new JniArgumentValue (native_map);
				const string __id = "writeStringMap.(Landroid/os/Parcel;Ljava/util/Map;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_map);
				global::System.GC.KeepAlive (dest);
				global::System.GC.KeepAlive (map);
			}
		}

		/// <summary>
		/// Nothing here backs describeContents except the abstract method; the callback forwards to
		/// DescribeContents, so Java sees the managed subclass's answer.
		/// </summary>
		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Dispatches to the subclass's DescribeContents and returns its int to Java unchanged.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='android.os']/interface[@name='Parcelable']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public abstract int DescribeContents ();

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java passes the destination Parcel and the write flags as a plain int.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer)!;
			// The int is cast to ParcelableWriteFlags, and any bits the enum does not name pass
			// through as they are.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			// WriteToParcel is abstract, so the subclass alone decides what goes into dest;
			// WriteStringMap is available for writing the attribute map.
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='android.os']/interface[@name='Parcelable']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public abstract void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags);
	}
}
