/*
 * Defines event-argument types for the call-to-action callbacks and an implementor that, as a Java
 * peer, raises one .NET event per callback. The two opt-out callbacks raise their handler if one
 * is attached and otherwise do nothing. The deep-link and permission-prompt callbacks return false
 * when no handler is attached. Otherwise they create args with Handled set to true, let the
 * handlers change it, and return its final value to the native side.
 */
namespace TeldaVo.Android
{
	/// <summary>
	/// Read-only pair of the opt-out flag and its campaign, named P0 and P1 after their parameter
	/// positions in the callback.
	/// </summary>
	public class LocalyticsDidOptOutEventArgs : global::System.EventArgs
	{
		private bool p0;
		private global::TeldaVo.Android.Campaign p1;

		public LocalyticsDidOptOutEventArgs(bool p0, global::TeldaVo.Android.Campaign p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public bool P0 { get => p0; }

		public global::TeldaVo.Android.Campaign P1 { get => p1; }
	}

	public class LocalyticsDidPrivacyOptOutEventArgs : global::System.EventArgs
	{
		private bool p0;
		private global::TeldaVo.Android.Campaign p1;

		public LocalyticsDidPrivacyOptOutEventArgs(bool p0, global::TeldaVo.Android.Campaign p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public bool P0 { get => p0; }

		public global::TeldaVo.Android.Campaign P1 { get => p1; }
	}

	/// <summary>
	/// Handled is the only writable member, and its value after the handlers run becomes the
	/// callback's return value.
	/// </summary>
	public class LocalyticsShouldDeeplinkEventArgs : global::System.EventArgs
	{
		private bool handled;
		private string? p0;
		private global::TeldaVo.Android.Campaign p1;

		/// <summary>
		/// Settable so a subscriber can answer the callback. All subscribers of a multicast handler
		/// share one args object, so the last one to write Handled decides the answer.
		/// </summary>
		public bool Handled { get => this.handled; set => this.handled = value; }

		public LocalyticsShouldDeeplinkEventArgs(bool handled, string? p0, global::TeldaVo.Android.Campaign p1)
		{
			this.handled = handled;
			this.p0 = p0;
			this.p1 = p1;
		}

		public string? P0 { get => p0; }

		public global::TeldaVo.Android.Campaign P1 { get => p1; }
	}

	public class LocalyticsShouldPromptForLocationPermissionsEventArgs : global::System.EventArgs
	{
		private bool handled;
		private global::TeldaVo.Android.Campaign p0;

		public bool Handled { get => this.handled; set => this.handled = value; }

		public LocalyticsShouldPromptForLocationPermissionsEventArgs(bool handled, global::TeldaVo.Android.Campaign p0)
		{
			this.handled = handled;
			this.p0 = p0;
		}

		public global::TeldaVo.Android.Campaign P0 { get => p0; }
	}

	public class LocalyticsShouldPromptForNotificationPermissionsEventArgs : global::System.EventArgs
	{
		private bool handled;
		private global::TeldaVo.Android.Campaign p0;

		public bool Handled { get => this.handled; set => this.handled = value; }

		public LocalyticsShouldPromptForNotificationPermissionsEventArgs(bool handled, global::TeldaVo.Android.Campaign p0)
		{
			this.handled = handled;
			this.p0 = p0;
		}

		public global::TeldaVo.Android.Campaign P0 { get => p0; }
	}

	/// <summary>
	/// The Register name binds this class to a Java peer class, and the constructor creates that
	/// object and completes construction on Handle before storing the sender.
	/// </summary>
	[global::Android.Runtime.Register("mono/com/localytics/androidx/CallToActionListenerImplementor")]
	internal sealed class ICallToActionListenerImplementor : global::Java.Lang.Object, global::TeldaVo.Android.ICallToActionListener
	{
		/// <summary>
		/// Given to every handler as its sender argument.
		/// </summary>
		object sender;

		public global::System.EventHandler<global::TeldaVo.Android.LocalyticsDidOptOutEventArgs>? LocalyticsDidOptOutHandler;

		public global::System.EventHandler<global::TeldaVo.Android.LocalyticsDidPrivacyOptOutEventArgs>? LocalyticsDidPrivacyOptOutHandler;

		public global::System.EventHandler<global::TeldaVo.Android.LocalyticsShouldDeeplinkEventArgs>? LocalyticsShouldDeeplinkHandler;

		public global::System.EventHandler<global::TeldaVo.Android.LocalyticsShouldPromptForLocationPermissionsEventArgs>? LocalyticsShouldPromptForLocationPermissionsHandler;

		public global::System.EventHandler<global::TeldaVo.Android.LocalyticsShouldPromptForNotificationPermissionsEventArgs>? LocalyticsShouldPromptForNotificationPermissionsHandler;

		public ICallToActionListenerImplementor(object sender)
			: base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/localytics/androidx/CallToActionListenerImplementor", "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance(this.Handle, "()V");
			this.sender = sender;
		}

		public void LocalyticsDidOptOut(bool p0, global::TeldaVo.Android.Campaign p1)
		{
			var handler = LocalyticsDidOptOutHandler;
			if (handler != null)
				handler(sender, new global::TeldaVo.Android.LocalyticsDidOptOutEventArgs(p0, p1));
		}

		public void LocalyticsDidPrivacyOptOut(bool p0, global::TeldaVo.Android.Campaign p1)
		{
			var handler = LocalyticsDidPrivacyOptOutHandler;
			if (handler != null)
				handler(sender, new global::TeldaVo.Android.LocalyticsDidPrivacyOptOutEventArgs(p0, p1));
		}

		/// <summary>
		/// Returns false without a handler. With one, Handled starts as true, so a subscriber that
		/// never touches it answers true. For example, a single subscriber that sets Handled to
		/// false makes this method return false.
		/// </summary>
		public bool LocalyticsShouldDeeplink(string? p0, global::TeldaVo.Android.Campaign p1)
		{
			var handler = LocalyticsShouldDeeplinkHandler;
			if (handler == null)
				return false;
			var args = new global::TeldaVo.Android.LocalyticsShouldDeeplinkEventArgs(true, p0, p1);
			handler(sender, args);
			return args.Handled;
		}

		/// <summary>
		/// Follows the same rule as the deep-link method: false with no handler, otherwise the
		/// final Handled value, which starts as true.
		/// </summary>
		public bool LocalyticsShouldPromptForLocationPermissions(global::TeldaVo.Android.Campaign p0)
		{
			var handler = LocalyticsShouldPromptForLocationPermissionsHandler;
			if (handler == null)
				return false;
			var args = new global::TeldaVo.Android.LocalyticsShouldPromptForLocationPermissionsEventArgs(true, p0);
			handler(sender, args);
			return args.Handled;
		}

		/// <summary>
		/// Uses the same answer rule for the notification-permission prompt.
		/// </summary>
		public bool LocalyticsShouldPromptForNotificationPermissions(global::TeldaVo.Android.Campaign p0)
		{
			var handler = LocalyticsShouldPromptForNotificationPermissionsHandler;
			if (handler == null)
				return false;
			var args = new global::TeldaVo.Android.LocalyticsShouldPromptForNotificationPermissionsEventArgs(true, p0);
			handler(sender, args);
			return args.Handled;
		}

		/// <summary>
		/// True only when none of the five handler fields is set.
		/// </summary>
		internal static bool __IsEmpty(ICallToActionListenerImplementor value)
		{
			return value.LocalyticsDidOptOutHandler == null && value.LocalyticsDidPrivacyOptOutHandler == null && value.LocalyticsShouldDeeplinkHandler == null && value.LocalyticsShouldPromptForLocationPermissionsHandler == null && value.LocalyticsShouldPromptForNotificationPermissionsHandler == null;
		}
	}
}
