/*
 * Lets managed code read and change a Java inbox message object and its nested media object
 * through JNI. Each member builds a key from the Java method name and its JNI type descriptor,
 * then passes that key and this instance to the static _members table. It then turns the raw reply
 * into a managed string, bool, int, Java date wrapper, dictionary or peer object. Managed code
 * never creates instances directly: the internal constructors wrap a Java reference that already
 * exists, and the Copy methods ask Java for a new object and wrap the reply. The class keeps no
 * instance fields of its own, so every read goes to the current Java object.
 */
using System;

namespace Salesforce.MarketingCloud.Android.Messages.Inbox {
	/// <summary>
	/// <para>Model object for an Inbox message. </para>
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessage", DoNotGenerateAcw=true)]
	public sealed class InboxMessage : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class that _members resolved from its JNI name. The new modifier
		/// hides the base member of the same name, so code reaching class_ref through this type
		/// gets the inbox message class rather than the base class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every instance returns the same static table, so the Java.Lang.Object base and any
		/// caller using JniPeerMembers look methods up on the inbox message class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These hand the Java.Lang.Object base this class's Java handle and managed type for its
		/// own JNI work. The class is sealed, so ThresholdType always equals the runtime type of
		/// any instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it adopts an existing Java reference; it cannot create
		/// a Java object. The transfer argument tells the base whether to duplicate the handle or
		/// take it over and release it later. Because it is internal, instances arrive through
		/// GetObject calls, such as the one at the end of Copy, rather than from app code.
		/// </summary>
		internal InboxMessage (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='deleted']"
		[global::Android.Runtime.Register ("-deleted", "(Z)V", "")]
		public unsafe void deleted (bool p0)
		{
			// The key is the Java method name, a dot and the JNI descriptor; (Z)V means one
			// boolean in and nothing out. The leading hyphen is part of the Java method name, so
			// the string must stay exactly as written or the method cannot be found when it is
			// first called.
			const string __id = "-deleted.(Z)V";
			
			// One argument slot on the stack, freed automatically when the method returns. A Java
			// boolean is passed by value, so there is no reference to release afterwards.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// A nonvirtual call goes straight to this class's Java method. Because the class is
			// sealed, no managed override can exist that this call would skip.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_alert']"
		[global::Android.Runtime.Register ("-deprecated_alert", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string? _deprecated_alert ()
		{
			// ()Ljava/lang/String; means no arguments and a String result. The reply is a local
			// reference, and TransferLocalRef lets GetString release it after building the managed
			// string. Without that flag, each call would leave a local reference behind.
			const string __id = "-deprecated_alert.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The nullable return type allows a missing Java string. The same read-and-release
			// pattern is used by every string getter below.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_custom']"
		[global::Android.Runtime.Register ("-deprecated_custom", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string? _deprecated_custom ()
		{
			// Same pattern as _deprecated_alert, but it reads the custom string through its own
			// hyphen-named Java method.
			const string __id = "-deprecated_custom.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_customKeys']"
		[global::Android.Runtime.Register ("-deprecated_customKeys", "()Ljava/util/Map;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? _deprecated_customKeys ()
		{
			// The Map reply is exposed through JavaDictionary<string, string>.FromJniHandle, which
			// also takes over the local reference because of TransferLocalRef. The nullable return
			// type allows a missing map.
			const string __id = "-deprecated_customKeys.()Ljava/util/Map;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_deleted']"
		[global::Android.Runtime.Register ("-deprecated_deleted", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_deleted ()
		{
			// Boolean replies arrive as a plain bool with no reference attached, so there is
			// nothing to release and the value is returned as is.
			const string __id = "-deprecated_deleted.()Z";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_endDateUtc']"
		[global::Android.Runtime.Register ("-deprecated_endDateUtc", "()Ljava/util/Date;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::Java.Util.Date? _deprecated_endDateUtc ()
		{
			// Dates are not turned into DateTime: GetObject returns a Java.Util.Date wrapper for
			// the reference and releases the local one. Callers read the time through that
			// wrapper.
			const string __id = "-deprecated_endDateUtc.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_id']"
		[global::Android.Runtime.Register ("-deprecated_id", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string? _deprecated_id ()
		{
			// Unlike Id below, this returns a nullable string, and it reads through the
			// hyphen-named Java method rather than the plain id method.
			const string __id = "-deprecated_id.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_media']"
		[global::Android.Runtime.Register ("-deprecated_media", "()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media? _deprecated_media ()
		{
			// The nested type is named in JNI with a dollar sign, InboxMessage$Media. That text
			// must match the name in Media's own _members table, or the reply cannot be wrapped as
			// Media.
			const string __id = "-deprecated_media.()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_read']"
		[global::Android.Runtime.Register ("-deprecated_read", "()Z", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe bool _deprecated_read ()
		{
			// Reads the read flag through the hyphen-named getter. Read below calls the plain read
			// method, and _read writes the value.
			const string __id = "-deprecated_read.()Z";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_sendDateUtc']"
		[global::Android.Runtime.Register ("-deprecated_sendDateUtc", "()Ljava/util/Date;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::Java.Util.Date? _deprecated_sendDateUtc ()
		{
			// Same date pattern as _deprecated_endDateUtc, for the send date.
			const string __id = "-deprecated_sendDateUtc.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_sound']"
		[global::Android.Runtime.Register ("-deprecated_sound", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string? _deprecated_sound ()
		{
			// Same string pattern as _deprecated_alert, for the sound value.
			const string __id = "-deprecated_sound.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_startDateUtc']"
		[global::Android.Runtime.Register ("-deprecated_startDateUtc", "()Ljava/util/Date;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::Java.Util.Date? _deprecated_startDateUtc ()
		{
			// Same date pattern as _deprecated_endDateUtc, for the start date.
			const string __id = "-deprecated_startDateUtc.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_subject']"
		[global::Android.Runtime.Register ("-deprecated_subject", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string? _deprecated_subject ()
		{
			// Same string pattern as _deprecated_alert, for the subject.
			const string __id = "-deprecated_subject.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_title']"
		[global::Android.Runtime.Register ("-deprecated_title", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string? _deprecated_title ()
		{
			// Same string pattern as _deprecated_alert, for the title.
			const string __id = "-deprecated_title.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_deprecated_url']"
		[global::Android.Runtime.Register ("-deprecated_url", "()Ljava/lang/String;", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe string? _deprecated_url ()
		{
			// Same string pattern as _deprecated_alert, for the link text.
			const string __id = "-deprecated_url.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_dirty']"
		[global::Android.Runtime.Register ("-dirty", "()Z", "")]
		public unsafe bool _dirty ()
		{
			// The two _dirty overloads share one Java name and differ only by descriptor: ()Z
			// reads the flag and (Z)V writes it. The descriptor in each key is therefore what
			// picks the right Java method.
			const string __id = "-dirty.()Z";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_dirty']"
		[global::Android.Runtime.Register ("-dirty", "(Z)V", "")]
		public unsafe void _dirty (bool p0)
		{
			// Writes the dirty flag, passing one boolean in the same way as deleted(bool).
			const string __id = "-dirty.(Z)V";
			
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_messageHash']"
		[global::Android.Runtime.Register ("-messageHash", "()Ljava/lang/String;", "")]
		public unsafe string? _messageHash ()
		{
			// Returns the hash string exactly as the Java object reports it; nothing is computed
			// on the managed side.
			const string __id = "-messageHash.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_read']"
		[global::Android.Runtime.Register ("-read", "(Z)V", "")]
		public unsafe void _read (bool p0)
		{
			// Writes the read flag, passing one boolean in the same way as deleted(bool).
			const string __id = "-read.(Z)V";
			
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_requestId']"
		[global::Android.Runtime.Register ("-requestId", "()Ljava/lang/String;", "")]
		public unsafe string? _requestId ()
		{
			// Same string pattern as the other getters, for the request id.
			const string __id = "-requestId.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='_viewCount']"
		[global::Android.Runtime.Register ("-viewCount", "()I", "")]
		public unsafe int _viewCount ()
		{
			const string __id = "-viewCount.()I";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='alert']"
		[global::Android.Runtime.Register ("alert", "()Ljava/lang/String;", "")]
		public unsafe string? Alert ()
		{
			// Plain alert accessor; _deprecated_alert reads the same kind of value through a
			// different Java method.
			const string __id = "alert.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component1']"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			// Each componentN method below has the same JNI type as the Copy parameter at the same
			// position. For example, component1 and id are String, component8 and media are Media,
			// and component14 and customKeys are Map.
			const string __id = "component1.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The ! only removes the nullable warning and adds no runtime check, so a missing Java
			// string would still reach the caller as null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component10']"
		[global::Android.Runtime.Register ("component10", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? Component10 ()
		{
			// Date component, wrapped by GetObject as a Java.Util.Date, like the other date
			// getters.
			const string __id = "component10.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component11']"
		[global::Android.Runtime.Register ("component11", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? Component11 ()
		{
			// Date component, with the same position and type as Copy's endDateUtc parameter.
			const string __id = "component11.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component12']"
		[global::Android.Runtime.Register ("component12", "()Ljava/lang/String;", "")]
		public unsafe string? Component12 ()
		{
			// String component, with the same position and type as Copy's url parameter.
			const string __id = "component12.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component13']"
		[global::Android.Runtime.Register ("component13", "()Ljava/lang/String;", "")]
		public unsafe string? Component13 ()
		{
			// String component, with the same position and type as Copy's custom parameter.
			const string __id = "component13.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component14']"
		[global::Android.Runtime.Register ("component14", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? Component14 ()
		{
			// Map component, exposed through JavaDictionary like CustomKeys.
			const string __id = "component14.()Ljava/util/Map;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component4']"
		[global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			// String component, with the same position and type as Copy's subject parameter.
			const string __id = "component4.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component5']"
		[global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			// String component, with the same position and type as Copy's title parameter.
			const string __id = "component5.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component6']"
		[global::Android.Runtime.Register ("component6", "()Ljava/lang/String;", "")]
		public unsafe string? Component6 ()
		{
			// String component, with the same position and type as Copy's alert parameter.
			const string __id = "component6.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component7']"
		[global::Android.Runtime.Register ("component7", "()Ljava/lang/String;", "")]
		public unsafe string? Component7 ()
		{
			// String component, with the same position and type as Copy's sound parameter.
			const string __id = "component7.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component8']"
		[global::Android.Runtime.Register ("component8", "()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media? Component8 ()
		{
			// Media component, wrapped as the nested Media type through its dollar-sign JNI name.
			const string __id = "component8.()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='component9']"
		[global::Android.Runtime.Register ("component9", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? Component9 ()
		{
			// Date component, with the same position and type as Copy's startDateUtc parameter.
			const string __id = "component9.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='copy']"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;I)Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage? Copy (string? id, string? requestId, string? messageHash, string? subject, string? title, string? alert, string? sound, global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media? media, global::Java.Util.Date? startDateUtc, global::Java.Util.Date? endDateUtc, global::Java.Util.Date? sendDateUtc, string? url, string? custom, global::System.Collections.Generic.IDictionary<string, string>? customKeys, int viewCount)
		{
			// The key repeats the whole descriptor: seven Strings, a Media, three Dates, two
			// Strings, a Map and an int, returning an InboxMessage. The argument array below must
			// follow that exact order and count. A swapped pair of strings would still be accepted
			// by Java and silently land in the wrong fields.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;Ljava/util/Date;Ljava/util/Date;Ljava/util/Date;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;I)Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;";
			// Each managed string becomes a new Java string held by a local reference that this
			// method owns. All nine are released in the finally block.
			IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			IntPtr native_requestId = global::Android.Runtime.JNIEnv.NewString (requestId);
			IntPtr native_messageHash = global::Android.Runtime.JNIEnv.NewString (messageHash);
			IntPtr native_subject = global::Android.Runtime.JNIEnv.NewString (subject);
			IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
			IntPtr native_alert = global::Android.Runtime.JNIEnv.NewString (alert);
			IntPtr native_sound = global::Android.Runtime.JNIEnv.NewString (sound);
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			IntPtr native_custom = global::Android.Runtime.JNIEnv.NewString (custom);
			// The dictionary is turned into a Java map reference that this method also owns and
			// releases in finally.
			IntPtr native_customKeys = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (customKeys);
			try {
				// Fifteen stack slots, one for each descriptor entry; index 14 holds viewCount.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [15];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_id);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_requestId);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_messageHash);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_subject);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_title);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_alert);
				__args [6] = new global::Java.Interop.JniArgumentValue (native_sound);
				// The Media and Date wrappers already own their Java objects, so their existing
				// handles are lent here and are not deleted afterwards. A null wrapper is sent as
				// a zero handle, which Java receives as null.
				__args [7] = new global::Java.Interop.JniArgumentValue ((media == null) ? IntPtr.Zero : ((global::Java.Lang.Object) media).Handle);
				__args [8] = new global::Java.Interop.JniArgumentValue ((startDateUtc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) startDateUtc).Handle);
				__args [9] = new global::Java.Interop.JniArgumentValue ((endDateUtc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) endDateUtc).Handle);
				__args [10] = new global::Java.Interop.JniArgumentValue ((sendDateUtc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sendDateUtc).Handle);
				__args [11] = new global::Java.Interop.JniArgumentValue (native_url);
				__args [12] = new global::Java.Interop.JniArgumentValue (native_custom);
				__args [13] = new global::Java.Interop.JniArgumentValue (native_customKeys);
				// The int goes in by value, with no reference to release.
				__args [14] = new global::Java.Interop.JniArgumentValue (viewCount);
				// The Java copy method runs on this message with the fifteen values. The reply is
				// wrapped through GetObject, which adopts the local reference and releases it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block runs even if the Java call throws, so none of the ten local
				// references made above stays behind. JNI keeps local references until the native
				// frame returns, so repeated copies in one frame would otherwise fill the local
				// reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requestId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageHash);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subject);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_alert);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sound);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_custom);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_customKeys);
				// KeepAlive keeps the managed wrappers reachable until the Java call has returned.
				// Otherwise the garbage collector could finalize one and release the handle copied
				// into __args while Java still uses it.
				global::System.GC.KeepAlive (media);
				global::System.GC.KeepAlive (startDateUtc);
				global::System.GC.KeepAlive (endDateUtc);
				global::System.GC.KeepAlive (sendDateUtc);
				global::System.GC.KeepAlive (customKeys);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='custom']"
		[global::Android.Runtime.Register ("custom", "()Ljava/lang/String;", "")]
		public unsafe string? Custom ()
		{
			// Reads the custom string with the plain accessor, using the same pattern as the other
			// string getters.
			const string __id = "custom.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='customKeys']"
		[global::Android.Runtime.Register ("customKeys", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? CustomKeys ()
		{
			// Reads the custom key map; see _deprecated_customKeys for how the reply is wrapped
			// and released.
			const string __id = "customKeys.()Ljava/util/Map;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='deleted']"
		[global::Android.Runtime.Register ("deleted", "()Z", "")]
		public unsafe bool Deleted ()
		{
			// Reads the deleted flag as a bool through the plain deleted method, which has a
			// different descriptor from the deleted(bool) setter.
			const string __id = "deleted.()Z";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='endDateUtc']"
		[global::Android.Runtime.Register ("endDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? EndDateUtc ()
		{
			// End date as a Java.Util.Date wrapper, with no conversion to DateTime.
			const string __id = "endDateUtc.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='id']"
		[global::Android.Runtime.Register ("id", "()Ljava/lang/String;", "")]
		public unsafe string Id ()
		{
			// The return type is non-nullable only because of the ! below, which adds no runtime
			// check.
			const string __id = "id.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='media']"
		[global::Android.Runtime.Register ("media", "()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media? InvokeMedia ()
		{
			// Called InvokeMedia because the nested type already uses the name Media in this
			// class, and C# does not allow a method to share that name.
			const string __id = "media.()Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='read']"
		[global::Android.Runtime.Register ("read", "()Z", "")]
		public unsafe bool Read ()
		{
			// Reads the read flag through the plain read method; _read writes it.
			const string __id = "read.()Z";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='sendDateUtc']"
		[global::Android.Runtime.Register ("sendDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? SendDateUtc ()
		{
			// Send date as a Java.Util.Date wrapper.
			const string __id = "sendDateUtc.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='sound']"
		[global::Android.Runtime.Register ("sound", "()Ljava/lang/String;", "")]
		public unsafe string? Sound ()
		{
			// Reads the sound string with the plain accessor.
			const string __id = "sound.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='startDateUtc']"
		[global::Android.Runtime.Register ("startDateUtc", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? StartDateUtc ()
		{
			// Start date as a Java.Util.Date wrapper.
			const string __id = "startDateUtc.()Ljava/util/Date;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='subject']"
		[global::Android.Runtime.Register ("subject", "()Ljava/lang/String;", "")]
		public unsafe string? Subject ()
		{
			// Reads the subject string with the plain accessor.
			const string __id = "subject.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='title']"
		[global::Android.Runtime.Register ("title", "()Ljava/lang/String;", "")]
		public unsafe string? Title ()
		{
			// Reads the title string with the plain accessor.
			const string __id = "title.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='toJsonString']"
		[global::Android.Runtime.Register ("toJsonString", "()Ljava/lang/String;", "")]
		public unsafe string ToJsonString ()
		{
			// Returns the JSON text as the Java object builds it. Nothing is parsed or checked
			// here, and the ! adds no runtime null check.
			const string __id = "toJsonString.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage']/method[@name='url']"
		[global::Android.Runtime.Register ("url", "()Ljava/lang/String;", "")]
		public unsafe string? Url ()
		{
			// Reads the link string with the plain accessor.
			const string __id = "url.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static table shared by all instances. It resolves the Java class from the
		/// slash-separated JNI name and finds each method by the __id keys above. As a static
		/// readonly field it is set up before first access, so every member above can use it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessage", typeof (InboxMessage));

		/// <summary>
		/// <para>Nested model for image messages. Contains information related to the images shown in the Inbox Message view. </para>
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessage$Media", DoNotGenerateAcw=true)]
		public sealed class Media : global::Java.Lang.Object {

			/// <summary>
			/// Handle of the Java Media class resolved by Media's own _members, which hides the
			/// base member of the same name.
			/// </summary>
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns Media's own static table, not the outer class's, so lookups find methods on
			/// InboxMessage$Media.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Same role as the outer class's threshold members. Media is sealed too, so
			/// ThresholdType always equals the runtime type of an instance.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Adopts an existing Java Media reference, under the same ownership rules as the
			/// InboxMessage constructor. Instances come from GetObject, as in Component8,
			/// InvokeMedia and Copy.
			/// </summary>
			internal Media (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage.Media']/method[@name='getAltText' and count(parameter)=0]"
			public unsafe string AltText {
				// The getter calls getAltText. The ! only makes the managed type non-nullable,
				// with no runtime check. InvokeAltText below reads through the older altText
				// method instead.
				[global::Android.Runtime.Register ("getAltText", "()Ljava/lang/String;", "")]
				get  {
					// The key name must match the Java getter exactly, including the get prefix,
					// or the lookup fails.
					const string __id = "getAltText.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage.Media']/method[@name='getUrl' and count(parameter)=0]"
			public unsafe string Url {
				// The getter calls getUrl, under the same non-null rule as AltText. InvokeUrl
				// below reaches the older url method.
				[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getUrl.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage.Media']/method[@name='altText']"
			[global::Android.Runtime.Register ("altText", "()Ljava/lang/String;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe string? InvokeAltText ()
			{
				// The Invoke prefix avoids a clash with the AltText property. Unlike the property,
				// this returns a nullable string.
				const string __id = "altText.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage.Media']/method[@name='component1']"
			[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
			public unsafe string? Component1 ()
			{
				// The first Media component, a String read like the other string getters.
				const string __id = "component1.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage.Media']/method[@name='component2']"
			[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
			public unsafe string? Component2 ()
			{
				// The second Media component, also a String.
				const string __id = "component2.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage.Media']/method[@name='copy']"
			[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media Copy (string url, string altText)
			{
				// Asks Java for a Media built from url and altText, in that order, matching the
				// two Strings in the descriptor. Swapping the arguments would still match the
				// descriptor, so Java could not catch it.
				const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage$Media;";
				// Both strings become local references that this method owns and releases in
				// finally.
				IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
				IntPtr native_altText = global::Android.Runtime.JNIEnv.NewString (altText);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_url);
					__args [1] = new global::Java.Interop.JniArgumentValue (native_altText);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// GetObject adopts the reply's local reference. The ! asserts a non-null
					// result for nullable analysis only.
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.Inbox.InboxMessage.Media> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Runs even when the Java call throws, so both string references are always
					// released.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_altText);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessage.Media']/method[@name='url']"
			[global::Android.Runtime.Register ("url", "()Ljava/lang/String;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe string? InvokeUrl ()
			{
				// The Invoke prefix avoids a clash with the Url property; this returns a nullable
				// string from the deprecated url method.
				const string __id = "url.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Media's own table, keyed by the dollar-sign JNI name of the nested Java class and
			/// set up before first access.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessage$Media", typeof (InboxMessage.Media));
		}
	}
}
