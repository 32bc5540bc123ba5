/*
 * Gives the runtime a concrete type to create when Java returns a notification campaign with no
 * more specific C# wrapper, because NotificationCampaign itself is abstract. Its members call
 * straight into the Java object.
 */
using System;

namespace TeldaVo.Android
{

	[global::Android.Runtime.Register ("com/localytics/androidx/NotificationCampaign", DoNotGenerateAcw=true)]
	internal class NotificationCampaignInvoker : NotificationCampaign {
		/// <summary>
		/// Wraps an existing Java object. The runtime calls this constructor, not app code.
		/// </summary>
		public NotificationCampaignInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// InvokeAbstractInt32Method always dispatches virtually in Java, so the Java object's
		/// actual class supplies the result, for example a push campaign's own describeContents.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
		
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// This uses the same Java class as the base but is typed to this invoker, so
		/// ManagedPeerType reports NotificationCampaignInvoker.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/localytics/androidx/NotificationCampaign", typeof (NotificationCampaignInvoker));
	}
}
