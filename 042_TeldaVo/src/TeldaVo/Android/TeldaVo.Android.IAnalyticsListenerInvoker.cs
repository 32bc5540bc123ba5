/*
 * The invoker that IAnalyticsListener's [Register] names. Calls made from Java come in through the
 * static n_ methods, whose delegates the Get...Handler methods build once (the connectors of the
 * interface's methods): each finds the managed listener for the Java receiver, converts the
 * arguments and forwards the call. The public methods go the other way, calling the Java object
 * this invoker wraps.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
	/// <summary>
	/// DoNotGenerateAcw=true: this class only wraps Java objects that already implement the
	/// interface, so no Java class is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/telladex/androidx/AnalyticsListener", DoNotGenerateAcw=true)]
	internal class IAnalyticsListenerInvoker : global::Java.Lang.Object, IAnalyticsListener
	{
		/// <summary>
		/// Peer table for the Java interface; every public method below sends its call through its
		/// InstanceMethods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telladex/androidx/AnalyticsListener", typeof (IAnalyticsListenerInvoker));

		/// <summary>
		/// Public so the runtime can wrap a handle it receives, under the ownership mode it passes.
		/// </summary>
		public IAnalyticsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Null until the handler is first asked for; static, so one delegate serves every
		/// instance.
		/// </summary>
		static Delegate? cb_telladexSessionDidOpen_ZZZ;
		/// <summary>
		/// Wraps n_SessionDidOpen_ZZZ as a _JniMarshal_PPZZZ_V delegate (two pointers, three
		/// booleans, void) on the first request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSessionDidOpen_ZZZHandler ()
		{
			if (cb_telladexSessionDidOpen_ZZZ == null)
				cb_telladexSessionDidOpen_ZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZZ_V) n_SessionDidOpen_ZZZ);
			return cb_telladexSessionDidOpen_ZZZ;
		}

		/// <summary>
		/// jnienv is the JNI environment and native__this the Java receiver; the three booleans
		/// arrive already converted.
		/// </summary>
		static void n_SessionDidOpen_ZZZ (IntPtr jnienv, IntPtr native__this, bool first, bool upgrade, bool resume)
		{
			// DoNotTransfer leaves Java's reference to the receiver untouched; the ! asserts that
			// a managed listener is found.
			var __this = global::Java.Lang.Object.GetObject<IAnalyticsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SessionDidOpen (first, upgrade, resume);
		}

		/// <summary>
		/// Managed-to-Java direction: the three flags go into the argument array in order, which
		/// must match the (ZZZ)V signature.
		/// </summary>
		public unsafe void SessionDidOpen (bool first, bool upgrade, bool resume)
		{
			// The argument array is stack memory, released when the method returns, so nothing
			// needs freeing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (first);
			__args [1] = new JniArgumentValue (upgrade);
			__args [2] = new JniArgumentValue (resume);
			// Abstract (virtual) invocation, so the Java object's own implementation of
			// telladexSessionDidOpen runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("telladexSessionDidOpen.(ZZZ)V", this, __args);
		}

		static Delegate? cb_telladexSessionWillClose;
		/// <summary>
		/// Same lazy caching, using the _JniMarshal_PP_V shape: only the environment and receiver,
		/// no arguments, void return.
		/// </summary>
		static Delegate GetSessionWillCloseHandler ()
		{
			if (cb_telladexSessionWillClose == null)
				cb_telladexSessionWillClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SessionWillClose);
			return cb_telladexSessionWillClose;
		}

		static void n_SessionWillClose (IntPtr jnienv, IntPtr native__this)
		{
			// Nothing to convert besides the receiver, so the call is forwarded as is.
			var __this = global::Java.Lang.Object.GetObject<IAnalyticsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SessionWillClose ();
		}

		public unsafe void SessionWillClose ()
		{
			// Null argument list, since the Java method takes no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("telladexSessionWillClose.()V", this, null);
		}

		static Delegate? cb_telladexSessionWillOpen_ZZZ;
		/// <summary>
		/// Same three-boolean delegate shape as session-did-open, bound to n_SessionWillOpen_ZZZ.
		/// </summary>
		static Delegate GetSessionWillOpen_ZZZHandler ()
		{
			if (cb_telladexSessionWillOpen_ZZZ == null)
				cb_telladexSessionWillOpen_ZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZZ_V) n_SessionWillOpen_ZZZ);
			return cb_telladexSessionWillOpen_ZZZ;
		}

		static void n_SessionWillOpen_ZZZ (IntPtr jnienv, IntPtr native__this, bool first, bool upgrade, bool resume)
		{
			var __this = global::Java.Lang.Object.GetObject<IAnalyticsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SessionWillOpen (first, upgrade, resume);
		}

		/// <summary>
		/// Same as SessionDidOpen except for the Java method name, telladexSessionWillOpen.
		/// </summary>
		public unsafe void SessionWillOpen (bool first, bool upgrade, bool resume)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (first);
			__args [1] = new JniArgumentValue (upgrade);
			__args [2] = new JniArgumentValue (resume);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("telladexSessionWillOpen.(ZZZ)V", this, __args);
		}

		static Delegate? cb_telladexDidTagEvent_Ljava_lang_String_Ljava_util_Map_J;
		/// <summary>
		/// _JniMarshal_PPLLJ_V takes two object handles and a long, matching the (String, Map,
		/// long) parameters.
		/// </summary>
		static Delegate GetDidTagEvent_Ljava_lang_String_Ljava_util_Map_JHandler ()
		{
			if (cb_telladexDidTagEvent_Ljava_lang_String_Ljava_util_Map_J == null)
				cb_telladexDidTagEvent_Ljava_lang_String_Ljava_util_Map_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_V) n_DidTagEvent_Ljava_lang_String_Ljava_util_Map_J);
			return cb_telladexDidTagEvent_Ljava_lang_String_Ljava_util_Map_J;
		}

		/// <summary>
		/// Java keeps ownership of the event name and the attribute map (DoNotTransfer).
		/// </summary>
		static void n_DidTagEvent_Ljava_lang_String_Ljava_util_Map_J (IntPtr jnienv, IntPtr native__this, IntPtr native_eventName, IntPtr native_attributes, long customerValueLong)
		{
			var __this = global::Java.Lang.Object.GetObject<IAnalyticsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string.
			var eventName = JNIEnv.GetString (native_eventName, JniHandleOwnership.DoNotTransfer);
			// Exposes the Java map as a JavaDictionary of strings.
			var attributes = JavaDictionary<string, string>.FromJniHandle (native_attributes, JniHandleOwnership.DoNotTransfer);
			__this.DidTagEvent (eventName, attributes, customerValueLong);
		}

		/// <summary>
		/// Creates local JNI references for the name and the map, calls Java, then deletes both
		/// references.
		/// </summary>
		public unsafe void DidTagEvent (string? eventName, IDictionary<string?, string?>? attributes, long customerValueLong)
		{
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			// Converts the managed dictionary into a local reference to a Java map.
			IntPtr native_attributes = JavaDictionary<string?, string?>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_attributes);
				__args [2] = new JniArgumentValue (customerValueLong);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("telladexDidTagEvent.(Ljava/lang/String;Ljava/util/Map;J)V", this, __args);
			} finally {
				// Runs in finally, so both local references are deleted even if the Java call
				// throws; local references that are never deleted build up until the native frame
				// ends.
				JNIEnv.DeleteLocalRef (native_eventName);
				JNIEnv.DeleteLocalRef (native_attributes);
			}
		}
	}
}
