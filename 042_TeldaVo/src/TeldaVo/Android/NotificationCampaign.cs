/*
 * Lets C# read a notification campaign's title, message, creative, sound and attachment data from
 * the abstract Java class, and lets a C# subclass override those getters. Calls from C# go through
 * the static _members table, which looks up each Java method by a "name.signature" key and
 * dispatches on this object's handle. Calls from Java reach a C# override by another path: the
 * Register attribute names a Get*Handler method, that method caches a delegate to the matching
 * static n_* method, and the n_* method finds the managed peer and calls the virtual member.
 * Strings are converted at every crossing and never cached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
	[global::Android.Runtime.Register ("com/localytics/androidx/NotificationCampaign", DoNotGenerateAcw=true)]
	public abstract class NotificationCampaign : global::TeldaVo.Android.Campaign
	{
		
		/// <summary>
		/// Each Register attribute names the Java constant that the value mirrors. As a C# const,
		/// the text is inlined into callers at build time and never read from Java, so it has to be
		/// kept equal to the Java field by hand.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_ATTRIBUTE")]
		protected const string ActionAttribute = (string) "Action";
		
		[global::Android.Runtime.Register ("APP_CONTEXT_ATTRIBUTE")]
		protected const string AppContextAttribute = (string) "App Context";
		
		[global::Android.Runtime.Register ("CAMPAIGN_ID_ATTRIBUTE")]
		protected const string CampaignIdAttribute = (string) "Campaign ID";
		
		[global::Android.Runtime.Register ("CREATIVE_DISPLAYED_ATTRIBUTE")]
		protected const string CreativeDisplayedAttribute = (string) "Creative Displayed";
		
		[global::Android.Runtime.Register ("CREATIVE_ID_ATTRIBUTE")]
		protected const string CreativeIdAttribute = (string) "Creative ID";
		
		[global::Android.Runtime.Register ("CREATIVE_TYPE_ATTRIBUTE")]
		protected const string CreativeTypeAttribute = (string) "Creative Type";
		
		[global::Android.Runtime.Register ("NOTIFICATION_CHANNEL_ATTRIBUTE")]
		protected const string NotificationChannelAttribute = (string) "Notification Category";
		
		[global::Android.Runtime.Register ("PUSH_NOTIFICATIONS_ENABLED_ATTRIBUTE")]
		protected const string PushNotificationsEnabledAttribute = (string) "Push Notifications Enabled";

		/// <summary>
		/// Hides the base class_ref, so JNI code gets this abstract Java class's handle.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's table, so inherited Java.Lang.Object code resolves members against
		/// this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and the managed type that
		/// this binding is declared for. Both are taken from _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime and subclasses use this to wrap an existing Java object. transfer decides
		/// who owns the incoming reference.
		/// </summary>
		protected NotificationCampaign (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object from a Parcel, which is the Parcelable route for rebuilding a
		/// campaign that was written to one earlier.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe NotificationCampaign (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side has already built this object and attached the
			// managed peer. In that case this constructor must not create a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/os/Parcel;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null parcel is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// StartCreateInstance uses GetType(), so a C# subclass gets its own Java
				// counterpart instead of this abstract class. For such a subclass the Java object
				// is allocated first, and FinishCreateInstance then runs the Java constructor. The
				// handle set in between is therefore already in place if that constructor calls
				// back into overridden members.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The wrapper keeps its own longer-lived reference and releases the local
				// reference from creation.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper alive until the Java calls return, so it cannot be
				// collected and its handle released while Java still uses it.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Holds the delegate for Java-to-C# calls of getAttachmentUrl. It stays null until the
		/// runtime first asks for it.
		/// </summary>
		static global::System.Delegate? cb_getAttachmentUrl;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by name through the Register attribute on AttachmentUrl,
		/// which is why no C# code calls it. Every Get*Handler below follows the same pattern.
		/// </summary>
		static Delegate GetGetAttachmentUrlHandler ()
		{
			if (cb_getAttachmentUrl == null)
				cb_getAttachmentUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAttachmentUrl);
			return cb_getAttachmentUrl;
		}

		/// <summary>
		/// Runs when Java calls getAttachmentUrl on an object whose C# type overrides
		/// AttachmentUrl. DoNotTransfer is used because the Java caller still owns the reference to
		/// this object. The returned string is a new local reference that goes back to Java.
		/// </summary>
		static IntPtr n_GetAttachmentUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NotificationCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AttachmentUrl);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		public virtual unsafe string AttachmentUrl {
			[global::Android.Runtime.Register ("getAttachmentUrl", "()Ljava/lang/String;", "GetGetAttachmentUrlHandler")]
			get {
				// Virtual dispatch runs Java's getAttachmentUrl, or a C# override through the
				// handler above. TransferLocalRef frees the returned local reference once the text
				// has been copied. A Java null comes back as null, and the ! only silences the
				// nullable warning.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAttachmentUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// This is static, so it is called on the Java class with no instance and queried again on
		/// every read. The empty connector in Register means Java never routes this call to C#.
		/// </summary>
		protected static unsafe bool IsTargetingAndroidO {
			[global::Android.Runtime.Register ("isTargetingAndroidO", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("isTargetingAndroidO.()Z", null);
			}
		}

		static global::System.Delegate? cb_setCreativeType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCreativeType_Ljava_lang_String_Handler ()
		{
			if (cb_setCreativeType_Ljava_lang_String_ == null)
				cb_setCreativeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreativeType_Ljava_lang_String_);
			return cb_setCreativeType_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer leaves the Java argument's reference with the caller. Calling the virtual
		/// SetCreativeType lets a C# override receive the value.
		/// </summary>
		static void n_SetCreativeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_creativeType)
		{
			var __this = global::Java.Lang.Object.GetObject<NotificationCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? creativeType = JNIEnv.GetString (native_creativeType, JniHandleOwnership.DoNotTransfer);
			__this.SetCreativeType (creativeType!);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_getChannelNameForReporting;
#pragma warning disable 0169
		static Delegate GetGetChannelNameForReportingHandler ()
		{
			if (cb_getChannelNameForReporting == null)
				cb_getChannelNameForReporting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChannelNameForReporting);
			return cb_getChannelNameForReporting;
		}

		static IntPtr n_GetChannelNameForReporting (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NotificationCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ChannelNameForReporting);
		}
#pragma warning restore 0169

		/// <summary>
		/// The property is protected, so only subclasses read it. A C# override can still be
		/// reached from Java through GetGetChannelNameForReportingHandler.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		protected virtual unsafe string ChannelNameForReporting {
			[global::Android.Runtime.Register ("getChannelNameForReporting", "()Ljava/lang/String;", "GetGetChannelNameForReportingHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getChannelNameForReporting.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static global::System.Delegate? cb_getCreativeId;
#pragma warning disable 0169
		static Delegate GetGetCreativeIdHandler ()
		{
			if (cb_getCreativeId == null)
				cb_getCreativeId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetCreativeId);
			return cb_getCreativeId;
		}

		/// <summary>
		/// A Java long maps directly to a C# long, so unlike the string handlers this one needs no
		/// conversion or reference cleanup.
		/// </summary>
		static long n_GetCreativeId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NotificationCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CreativeId;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		public virtual unsafe long CreativeId {
			[global::Android.Runtime.Register ("getCreativeId", "()J", "GetGetCreativeIdHandler")]
			get {
				// The J in the key is Java's long type. The key must match the Java method's
				// signature character for character.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getCreativeId.()J", this, null);
			}
		}

		static global::System.Delegate? cb_getCreativeType;
#pragma warning disable 0169
		static Delegate GetGetCreativeTypeHandler ()
		{
			if (cb_getCreativeType == null)
				cb_getCreativeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreativeType);
			return cb_getCreativeType;
		}

		static IntPtr n_GetCreativeType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NotificationCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CreativeType);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		public virtual unsafe string CreativeType {
			[global::Android.Runtime.Register ("getCreativeType", "()Ljava/lang/String;", "GetGetCreativeTypeHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCreativeType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static global::System.Delegate? cb_getMessage;
#pragma warning disable 0169
		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessage);
			return cb_getMessage;
		}

		static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NotificationCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Message, SoundFilename and Title follow the same pattern as AttachmentUrl. Each read is
		/// a fresh JNI call that returns a new .NET string.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		public virtual unsafe string Message {
			[global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMessage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static global::System.Delegate? cb_getSoundFilename;
#pragma warning disable 0169
		static Delegate GetGetSoundFilenameHandler ()
		{
			if (cb_getSoundFilename == null)
				cb_getSoundFilename = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSoundFilename);
			return cb_getSoundFilename;
		}

		static IntPtr n_GetSoundFilename (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NotificationCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SoundFilename);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		public virtual unsafe string SoundFilename {
			[global::Android.Runtime.Register ("getSoundFilename", "()Ljava/lang/String;", "GetGetSoundFilenameHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSoundFilename.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static global::System.Delegate? cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<NotificationCampaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		public virtual unsafe string Title {
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Subclasses can change the creative type through this method. Java's own calls to
		/// setCreativeType reach a C# override through
		/// GetSetCreativeType_Ljava_lang_String_Handler.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::Android.Runtime.Register ("setCreativeType", "(Ljava/lang/String;)V", "GetSetCreativeType_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetCreativeType (string creativeType)
		{
			// Creates a Java string local reference that this method owns and must release.
			IntPtr native_creativeType = JNIEnv.NewString (creativeType);
			try {
				// Holds one argument slot on the stack, so a call needs no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_creativeType);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCreativeType.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Released in finally so the local reference is freed even when the Java call
				// throws. Local reference slots are limited and would otherwise be held until the
				// native frame ends.
				JNIEnv.DeleteLocalRef (native_creativeType);
			}
		}

		/// <summary>
		/// Keyed by this Java class path. Every "name.signature" string in this file is resolved
		/// against it, and a mismatch only fails when that member is first used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/localytics/androidx/NotificationCampaign", typeof (NotificationCampaign));
	}
}
