/*
 * Carries the flags of a session-will-open callback and turns native analytics-listener callbacks
 * into .NET events. The implementor is created as a Java peer and keeps the sender it was given.
 * Each callback reads one handler field and, if a handler is attached, raises it with a new args
 * object. A callback with no handler attached does nothing.
 */
namespace TeldaVo.Android
{
	/// <summary>
	/// Holds the three flags of a session-will-open callback. They are set once in the constructor
	/// and only read afterwards.
	/// </summary>
	public class SessionWillOpenEventArgs : global::System.EventArgs
	{
		private bool first;
		private bool upgrade;
		private bool resume;

		public SessionWillOpenEventArgs(bool first, bool upgrade, bool resume)
		{
			this.first = first;
			this.upgrade = upgrade;
			this.resume = resume;
		}

		public bool First { get => first; }

		public bool Upgrade { get => upgrade; }

		public bool Resume { get => resume; }
	}

	/// <summary>
	/// The Register name binds this class to a Java peer class, and the constructor creates an
	/// instance of that class.
	/// </summary>
	[global::Android.Runtime.Register("mono/com/localytics/androidx/AnalyticsListenerImplementor")]
	internal sealed class IAnalyticsListenerImplementor : global::Java.Lang.Object, global::TeldaVo.Android.IAnalyticsListener
	{
		/// <summary>
		/// Passed as the sender of every raised event, so subscribers see the object given at
		/// construction instead of this listener.
		/// </summary>
		object sender;

		public global::System.EventHandler<global::TeldaVo.Android.DidTagEventEventArgs>? DidTagEventHandler;

		public global::System.EventHandler<global::TeldaVo.Android.SessionDidOpenEventArgs>? SessionDidOpenHandler;

		public global::System.EventHandler? SessionWillCloseHandler;

		public global::System.EventHandler<global::TeldaVo.Android.SessionWillOpenEventArgs>? SessionWillOpenHandler;

		/// <summary>
		/// StartCreateInstance creates the Java object through its no-argument "()V" constructor,
		/// and TransferLocalRef hands that local reference to the base class. FinishCreateInstance
		/// must then run on Handle to complete construction before any callback can use the object.
		/// </summary>
		public IAnalyticsListenerImplementor(object sender)
			: base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/localytics/androidx/AnalyticsListenerImplementor", "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance(this.Handle, "()V");
			this.sender = sender;
		}

		public void DidTagEvent(string? eventName, global::System.Collections.Generic.IDictionary<string, string>? attributes, long customerValueLong)
		{
			// Copies the field into a local first, so a handler removed between the null check and
			// the call cannot cause a NullReferenceException.
			var handler = DidTagEventHandler;
			if (handler != null)
				handler(sender, new global::TeldaVo.Android.DidTagEventEventArgs(eventName, attributes, customerValueLong));
		}

		public void SessionDidOpen(bool first, bool upgrade, bool resume)
		{
			var handler = SessionDidOpenHandler;
			if (handler != null)
				handler(sender, new global::TeldaVo.Android.SessionDidOpenEventArgs(first, upgrade, resume));
		}

		public void SessionWillClose()
		{
			var handler = SessionWillCloseHandler;
			if (handler != null)
				handler(sender, new global::System.EventArgs());
		}

		public void SessionWillOpen(bool first, bool upgrade, bool resume)
		{
			var handler = SessionWillOpenHandler;
			if (handler != null)
				handler(sender, new global::TeldaVo.Android.SessionWillOpenEventArgs(first, upgrade, resume));
		}

		/// <summary>
		/// True only when all four handler fields are null, meaning no callback would reach any
		/// subscriber.
		/// </summary>
		internal static bool __IsEmpty(IAnalyticsListenerImplementor value)
		{
			return value.DidTagEventHandler == null && value.SessionDidOpenHandler == null && value.SessionWillCloseHandler == null && value.SessionWillOpenHandler == null;
		}
	}
}
