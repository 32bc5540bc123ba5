/*
 * Wraps one Java Registration object so managed code can read the details a device registered with
 * and ask Java for a changed copy. Every accessor follows the same path. It looks up a Java method
 * by its "name.signature" key in the shared _members table, calls that method nonvirtually on the
 * wrapped peer, and converts the JNI result into a .NET string, bool, int, ICollection or
 * IDictionary. No member holds managed state apart from that static lookup table, so each call
 * reads directly from the Java object. Copy is the only call that sends data into Java: it must
 * marshal nineteen arguments in the exact order of its JNI signature and release every local
 * reference it creates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Registration;

// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/class[@name='Registration']"
[Register("com/salesforce/marketingcloud/registration/Registration", DoNotGenerateAcw = true)]
public sealed class Registration : Java.Lang.Object
{
	/// <summary>
	/// Shared per-class lookup table that ties this wrapper to the Java class path given here.
	/// Every method below finds its Java method in this table by key, so a key string that doesn't
	/// match the real Java name or signature fails only when that call runs, not at build time.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/Registration", typeof (Registration));

	/// <summary>
	/// Raw JNI handle of the Java class, read from the same table. "new" hides the base member of
	/// the same name, so code in this assembly gets this class's handle rather than the base one.
	/// </summary>
	internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

	/// <summary>
	/// Gives the binding runtime this class's lookup table instead of the inherited one, so members
	/// resolved through the base machinery use this type's Java methods. It is hidden from the
	/// debugger and editor because callers never use it directly.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

	/// <summary>
	/// Class handle the base Object uses to decide how far method dispatch goes. Returning this
	/// class's own handle makes that lookup stop at this type.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

	/// <summary>
	/// Managed counterpart of ThresholdClass. The two must describe the same class, which holds
	/// because both are read from _members.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	/// <summary>
	/// The only constructor, and it is internal, so instances come from existing Java objects, such
	/// as the result of Copy, and never from new in user code. transfer tells the base class
	/// whether this wrapper now owns javaReference and must release it, or only borrows it.
	/// </summary>
	internal Registration (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Marked Obsolete, so callers compile with a warning. The Java method name starts with a
	/// hyphen, which the JVM accepts but C# does not, so the managed name replaces it with an
	/// underscore while Register keeps the real name the runtime binds to.
	/// </summary>
	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_appId", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_appId ()
	{
		// InvokeNonvirtualObjectMethod runs exactly this class's Java method and skips any
		// override. TransferLocalRef lets GetString free the returned local reference after
		// turning it into a .NET string, so no reference is left over per call.
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_appId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_appVersion", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_appVersion ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_appVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_attributes", "()Ljava/util/Map;", "")]
	public unsafe global::System.Collections.Generic.IDictionary<string, string> _deprecated_attributes ()
	{
		// FromJniHandle wraps the returned java.util.Map as an IDictionary<string, string> and
		// takes over its local reference, with keys and values read as strings.
		return JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_attributes.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_contactKey", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_contactKey ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_contactKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_deviceId", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_deviceId ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_deviceId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_hwid", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_hwid ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_hwid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_locale", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_locale ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_locale.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_locationEnabled", "()Z", "")]
	public unsafe bool _deprecated_locationEnabled ()
	{
		// A Java boolean comes back as a primitive, so unlike the string getters there is no
		// reference to convert or free.
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_locationEnabled.()Z", this, null);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_platform", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_platform ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_platform.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_platformVersion", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_platformVersion ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_platformVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_proximityEnabled", "()Z", "")]
	public unsafe bool _deprecated_proximityEnabled ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_proximityEnabled.()Z", this, null);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_pushEnabled", "()Z", "")]
	public unsafe bool _deprecated_pushEnabled ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("-deprecated_pushEnabled.()Z", this, null);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_sdkVersion", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_sdkVersion ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_sdkVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_signedString", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_signedString ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_signedString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_systemToken", "()Ljava/lang/String;", "")]
	public unsafe string _deprecated_systemToken ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_systemToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_tags", "()Ljava/util/Set;", "")]
	public unsafe global::System.Collections.Generic.ICollection<string> _deprecated_tags ()
	{
		// The Java side returns a java.util.Set, exposed here as ICollection<string>; because it
		// is a set, it holds no duplicate entries.
		return JavaSet<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_tags.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Obsolete("deprecated")]
	[Register ("-deprecated_timeZone", "()I", "")]
	public unsafe int _deprecated_timeZone ()
	{
		return _members.InstanceMethods.InvokeNonvirtualInt32Method ("-deprecated_timeZone.()I", this, null);
	}

	/// <summary>
	/// This accessor is not obsolete, but it also binds to a hyphen-prefixed Java name, "-id", and
	/// the leading underscore in _id stands in for that hyphen.
	/// </summary>
	[Register ("-id", "()I", "")]
	public unsafe int _id ()
	{
		return _members.InstanceMethods.InvokeNonvirtualInt32Method ("-id.()I", this, null);
	}

	/// <summary>
	/// Current, non-obsolete accessor. Its Java name differs from "-deprecated_appId", so the two
	/// bind to separate Java methods, and nothing here shows whether they return the same value.
	/// </summary>
	[Register ("appId", "()Ljava/lang/String;", "")]
	public unsafe string AppId ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("appId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("appVersion", "()Ljava/lang/String;", "")]
	public unsafe string AppVersion ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("appVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("attributes", "()Ljava/util/Map;", "")]
	public unsafe global::System.Collections.Generic.IDictionary<string, string> Attributes ()
	{
		// Same wrapping as _deprecated_attributes: a Java Map exposed as IDictionary<string,
		// string>, with ownership of the local reference passed to the wrapper.
		return JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("attributes.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// The componentN accessors line up with Copy's parameters by position and type, counting
	/// Copy's parameters from 1. Component2 through Component6 return strings like signedString
	/// through appVersion. Component7 to Component9 return booleans like dst, locationEnabled and
	/// proximityEnabled. Component10 returns a string like platformVersion, Component11 a boolean
	/// like pushEnabled, Component12 an int like timeZone, and Component18 and Component19 a Set
	/// and a Map like tags and attributes. Only the types are shown to line up; what each one
	/// returns comes from Java.
	/// </summary>
	[Register ("component10", "()Ljava/lang/String;", "")]
	public unsafe string Component10 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component10.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component11", "()Z", "")]
	public unsafe bool Component11 ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component11.()Z", this, null);
	}

	[Register ("component12", "()I", "")]
	public unsafe int Component12 ()
	{
		return _members.InstanceMethods.InvokeNonvirtualInt32Method ("component12.()I", this, null);
	}

	[Register ("component13", "()Ljava/lang/String;", "")]
	public unsafe string Component13 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component13.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component14", "()Ljava/lang/String;", "")]
	public unsafe string Component14 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component14.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component15", "()Ljava/lang/String;", "")]
	public unsafe string Component15 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component15.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component16", "()Ljava/lang/String;", "")]
	public unsafe string Component16 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component16.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component17", "()Ljava/lang/String;", "")]
	public unsafe string Component17 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component17.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component18", "()Ljava/util/Set;", "")]
	public unsafe global::System.Collections.Generic.ICollection<string> Component18 ()
	{
		// Same Set wrapping as Tags, returned as ICollection<string> over the Java set.
		return JavaSet<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component18.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component19", "()Ljava/util/Map;", "")]
	public unsafe global::System.Collections.Generic.IDictionary<string, string> Component19 ()
	{
		return JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component19.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component2", "()Ljava/lang/String;", "")]
	public unsafe string Component2 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component3", "()Ljava/lang/String;", "")]
	public unsafe string Component3 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component4", "()Ljava/lang/String;", "")]
	public unsafe string Component4 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component5", "()Ljava/lang/String;", "")]
	public unsafe string Component5 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component6", "()Ljava/lang/String;", "")]
	public unsafe string Component6 ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component6.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("component7", "()Z", "")]
	public unsafe bool Component7 ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component7.()Z", this, null);
	}

	[Register ("component8", "()Z", "")]
	public unsafe bool Component8 ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component8.()Z", this, null);
	}

	[Register ("component9", "()Z", "")]
	public unsafe bool Component9 ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component9.()Z", this, null);
	}

	[Register ("contactKey", "()Ljava/lang/String;", "")]
	public unsafe string ContactKey ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("contactKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("copy", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)Lcom/salesforce/marketingcloud/registration/Registration;", "")]
	public unsafe global::Salesforce.MarketingCloud.Android.Registration.Registration Copy (int id, string? signedString, string? deviceId, string? systemToken, string? sdkVersion, string? appVersion, bool dst, bool locationEnabled, bool proximityEnabled, string? platformVersion, bool pushEnabled, int timeZone, string? contactKey, string? platform, string? hwid, string? appId, string? locale, global::System.Collections.Generic.ICollection<string>? tags, global::System.Collections.Generic.IDictionary<string, string>? attributes)
	{
		// Each string becomes a new JNI local reference before the try block. All thirteen handles
		// created here and on the next lines are freed in finally, so adding a parameter also
		// means adding a matching DeleteLocalRef.
		IntPtr native_signedString = JNIEnv.NewString (signedString);
		IntPtr native_deviceId = JNIEnv.NewString (deviceId);
		IntPtr native_systemToken = JNIEnv.NewString (systemToken);
		IntPtr native_sdkVersion = JNIEnv.NewString (sdkVersion);
		IntPtr native_appVersion = JNIEnv.NewString (appVersion);
		IntPtr native_platformVersion = JNIEnv.NewString (platformVersion);
		IntPtr native_contactKey = JNIEnv.NewString (contactKey);
		IntPtr native_platform = JNIEnv.NewString (platform);
		IntPtr native_hwid = JNIEnv.NewString (hwid);
		IntPtr native_appId = JNIEnv.NewString (appId);
		IntPtr native_locale = JNIEnv.NewString (locale);
		// The managed collections become Java Set and Map local handles, so Java receives
		// java.util types that match the signature.
		IntPtr native_tags = JavaSet<string>.ToLocalJniHandle (tags);
		IntPtr native_attributes = JavaDictionary<string, string>.ToLocalJniHandle (attributes);
		try {
			// Nineteen slots, one per JNI parameter. stackalloc puts the array on the stack, which
			// is why the method is unsafe, and it needs no freeing.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [19];
			// Slot order must follow the signature exactly. Neighbours of the same type are the
			// danger: swapping dst (slot 6) with locationEnabled (slot 7), or deviceId (slot 2)
			// with systemToken (slot 3), still compiles and runs but passes each value in the
			// other's position.
			__args [0] = new JniArgumentValue (id);
			__args [1] = new JniArgumentValue (native_signedString);
			__args [2] = new JniArgumentValue (native_deviceId);
			__args [3] = new JniArgumentValue (native_systemToken);
			__args [4] = new JniArgumentValue (native_sdkVersion);
			__args [5] = new JniArgumentValue (native_appVersion);
			// The bools sit at slots 6, 7, 8 and 10 and the ints at 0 and 11. The platformVersion
			// string at slot 9 breaks up the run of flags, so the flag slots are not contiguous.
			__args [6] = new JniArgumentValue (dst);
			__args [7] = new JniArgumentValue (locationEnabled);
			__args [8] = new JniArgumentValue (proximityEnabled);
			__args [9] = new JniArgumentValue (native_platformVersion);
			__args [10] = new JniArgumentValue (pushEnabled);
			__args [11] = new JniArgumentValue (timeZone);
			__args [12] = new JniArgumentValue (native_contactKey);
			__args [13] = new JniArgumentValue (native_platform);
			__args [14] = new JniArgumentValue (native_hwid);
			__args [15] = new JniArgumentValue (native_appId);
			__args [16] = new JniArgumentValue (native_locale);
			__args [17] = new JniArgumentValue (native_tags);
			__args [18] = new JniArgumentValue (native_attributes);
			// The same full signature string serves as the lookup key and must match Register
			// above character for character, or the method is not found when this line runs.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)Lcom/salesforce/marketingcloud/registration/Registration;", this, __args);
			// GetObject wraps the returned Java object as a Registration that owns its local
			// reference. The trailing ! only tells the compiler the result is not null; it adds no
			// runtime check.
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Registration.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Runs whether the Java call returns or throws, freeing every argument reference so
			// repeated Copy calls don't fill the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_signedString);
			JNIEnv.DeleteLocalRef (native_deviceId);
			JNIEnv.DeleteLocalRef (native_systemToken);
			JNIEnv.DeleteLocalRef (native_sdkVersion);
			JNIEnv.DeleteLocalRef (native_appVersion);
			JNIEnv.DeleteLocalRef (native_platformVersion);
			JNIEnv.DeleteLocalRef (native_contactKey);
			JNIEnv.DeleteLocalRef (native_platform);
			JNIEnv.DeleteLocalRef (native_hwid);
			JNIEnv.DeleteLocalRef (native_appId);
			JNIEnv.DeleteLocalRef (native_locale);
			JNIEnv.DeleteLocalRef (native_tags);
			JNIEnv.DeleteLocalRef (native_attributes);
			// Keeps the managed tags and attributes collections reachable until after the call and
			// the clean-up above, so the garbage collector can't reclaim them, or any Java peer
			// behind them, while handles made from them may still be in use.
			global::System.GC.KeepAlive (tags);
			global::System.GC.KeepAlive (attributes);
		}
	}

	[Register ("deviceId", "()Ljava/lang/String;", "")]
	public unsafe string DeviceId ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("deviceId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Returns a Java boolean directly, the same type Copy takes as dst in slot 6.
	/// </summary>
	[Register ("dst", "()Z", "")]
	public unsafe bool Dst ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("dst.()Z", this, null);
	}

	[Register ("hwid", "()Ljava/lang/String;", "")]
	public unsafe string Hwid ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("hwid.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("locale", "()Ljava/lang/String;", "")]
	public unsafe string Locale ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("locale.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Same boolean path as the other flags; its type matches Copy's locationEnabled in slot 7.
	/// </summary>
	[Register ("locationEnabled", "()Z", "")]
	public unsafe bool LocationEnabled ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("locationEnabled.()Z", this, null);
	}

	[Register ("platform", "()Ljava/lang/String;", "")]
	public unsafe string Platform ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("platform.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("platformVersion", "()Ljava/lang/String;", "")]
	public unsafe string PlatformVersion ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("platformVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("proximityEnabled", "()Z", "")]
	public unsafe bool ProximityEnabled ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("proximityEnabled.()Z", this, null);
	}

	/// <summary>
	/// Its type matches Copy's pushEnabled in slot 10, the one flag that sits after
	/// platformVersion.
	/// </summary>
	[Register ("pushEnabled", "()Z", "")]
	public unsafe bool PushEnabled ()
	{
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("pushEnabled.()Z", this, null);
	}

	[Register ("sdkVersion", "()Ljava/lang/String;", "")]
	public unsafe string SdkVersion ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("sdkVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Current string accessor with the same GetString conversion and local-reference release as
	/// the others.
	/// </summary>
	[Register ("signedString", "()Ljava/lang/String;", "")]
	public unsafe string SignedString ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("signedString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("systemToken", "()Ljava/lang/String;", "")]
	public unsafe string SystemToken ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("systemToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Tags returns the Java Set as ICollection&lt;string&gt;, the same Java type Copy takes back
	/// in slot 17.
	/// </summary>
	[Register ("tags", "()Ljava/util/Set;", "")]
	public unsafe global::System.Collections.Generic.ICollection<string> Tags ()
	{
		return JavaSet<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("tags.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// An int read directly with no reference to free. It has the same type Copy takes as timeZone
	/// in slot 11, so a read, change and copy round trip can pass it back without conversion.
	/// </summary>
	[Register ("timeZone", "()I", "")]
	public unsafe int TimeZone ()
	{
		return _members.InstanceMethods.InvokeNonvirtualInt32Method ("timeZone.()I", this, null);
	}
}
