/*
 * Wraps the Java MelleVex entry point of the toolkit: Configure hands it the module configs,
 * RequestSdk asks for the instance once it is ready, Track sends events, and Mp asks the ready
 * instance for its push module. The static members go through the Java class, Mp through the
 * instance; each call passes its arguments as JNI handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX
{
	/// <summary>
	/// Bound to the existing Java MelleVex class; no Java callable wrapper is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/MelleVex", DoNotGenerateAcw=true)]
	public sealed class MelleVex : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared table that resolves the static and instance methods below by name and JNI
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVex", typeof (MelleVex));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only the runtime creates wrappers, around a Java reference it already holds.
		/// </summary>
		internal MelleVex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("configure", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexModuleConfig;)V", "")]
		public static unsafe void Configure (global::Android.Content.Context context, global::Salesforce.MarketingCloud.Android.MELLEVEX.MelleVexModuleConfig config)
		{
			// The id joins the Java method name and its JNI signature; the static method table
			// looks the method up by it.
			const string __id = "configure.(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexModuleConfig;)V";
			try {
				// The argument block lives on the stack for the length of the call, which is why
				// the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context or config goes to Java as a null reference rather than throwing
				// here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// KeepAlive holds both wrappers reachable until the Java call returns, so their
				// handles are not released while Java still reads them.
				GC.KeepAlive (context);
				GC.KeepAlive (config);
			}
		}

		[Register ("requestSdk", "(Lcom/salesforce/marketingcloud/mellevex/MelleVexReadyListener;)V", "")]
		public static unsafe void RequestSdk (global::Salesforce.MarketingCloud.Android.MELLEVEX.IMelleVexReadyListener listener)
		{
			// Static call on the Java class; the listener handle is passed as is, or null when
			// listener is null.
			const string __id = "requestSdk.(Lcom/salesforce/marketingcloud/mellevex/MelleVexReadyListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		[Register ("track", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V", "")]
		public static unsafe void Track (params global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event[] events)
		{
			const string __id = "track.([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V";
			// NewArray copies the managed events into a new Java array, held as a local reference
			// for this call.
			IntPtr native_events = JNIEnv.NewArray (events);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_events);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// After the call the Java array is copied back into the managed array, then its
				// local reference is deleted; when events is null neither step runs.
				if (events != null) {
					JNIEnv.CopyArray (native_events, events);
					JNIEnv.DeleteLocalRef (native_events);
				}
				GC.KeepAlive (events);
			}
		}

		/// <summary>
		/// Unlike the static members, this needs a MelleVex instance.
		/// </summary>
		[Register ("mp", "(Lcom/salesforce/marketingcloud/mellevex/modules/push/PushModuleReadyListener;)V", "")]
		public unsafe void Mp (global::Salesforce.MarketingCloud.Android.MELLEVEX.Push.IPushModuleReadyListener readyListener)
		{
			const string __id = "mp.(Lcom/salesforce/marketingcloud/mellevex/modules/push/PushModuleReadyListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((readyListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) readyListener).Handle);
				// Calls mp on this object's Java peer without virtual dispatch, always the
				// MelleVex class's own method.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (readyListener);
			}
		}
	}
}
