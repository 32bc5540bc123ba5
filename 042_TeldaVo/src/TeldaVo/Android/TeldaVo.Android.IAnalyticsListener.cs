using Android.OS;
using Android.Runtime;
using System;

namespace TeldaVo.Android;

    /// <summary>
    /// Callback interface for analytics tagging lifecycle events.
    /// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telladex.androidx']/interface[@name='AnalyticsListener']"
   [Register ("com/telladex/androidx/AnalyticsListener", "", "TeldaVo.Android.IAnalyticsListenerInvoker")]
	public interface IAnalyticsListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// This method is called back when the analytics session is opened.
		/// 
		/// @param first Whether this is the first launch after a fresh install.
		/// @param upgrade Whether the app was upgraded since the last use.
		/// @param resume Whether the session is continuing after having been out of the foreground for the configured session timeout period.
		/// </summary>
		[global::Android.Runtime.Register ("telladexSessionDidOpen", "(ZZZ)V", "GetSessionDidOpen_ZZZHandler:TeldaVo.Android.IAnalyticsListenerInvoker, TeldaVo.Android")]
		void SessionDidOpen (bool first, bool upgrade, bool resume);
		/// <summary>
		/// This method is called back when the analytics session is about to be closed.
		/// </summary>
		[global::Android.Runtime.Register ("telladexSessionWillClose", "()V", "GetSessionWillCloseHandler:TeldaVo.Android.IAnalyticsListenerInvoker, TeldaVo.Android")]
		void SessionWillClose ();
		/// <summary>
		/// This method is called back when the analytics session is opening.
		/// 
		/// @param first Whether this is the first launch after a fresh install.
		/// @param upgrade Whether the app was upgraded since the last use.
		/// @param resume Whether the session is continuing after having been out of the foreground for the configured session timeout period.
		/// </summary>
		[global::Android.Runtime.Register ("telladexSessionWillOpen", "(ZZZ)V", "GetSessionWillOpen_ZZZHandler:TeldaVo.Android.IAnalyticsListenerInvoker, TeldaVo.Android")]
		void SessionWillOpen (bool first, bool upgrade, bool resume);
		/// <summary>
		/// This method is called back when a tagEvent was completed.
		/// </summary>
		[global::Android.Runtime.Register ("telladexDidTagEvent", "(Ljava/lang/String;Ljava/util/Map;J)V", "GetDidTagEvent_Ljava_lang_String_Ljava_util_Map_JHandler:TeldaVo.Android.IAnalyticsListenerInvoker, TeldaVo.Android")]
		void DidTagEvent (string? eventName, global::System.Collections.Generic.IDictionary<string?, string?>? attributes, long customerValueLong);
	}
