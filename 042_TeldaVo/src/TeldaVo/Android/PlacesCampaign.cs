/*
 * Exposes a location-triggered campaign: the region it is tied to, the region event that fires it,
 * and the Parcelable creator used to rebuild one. The class is sealed and its only constructor is
 * internal, so instances come from Java and are wrapped by the runtime rather than built in C#.
 * Every read goes through the static _members table and returns a wrapper looked up for that call.
 */
using System;
using Android.Runtime;

namespace TeldaVo.Android
{
	[global::Android.Runtime.Register ("com/localytics/androidx/PlacesCampaign", DoNotGenerateAcw=true)]
	public sealed class PlacesCampaign : global::TeldaVo.Android.NotificationCampaign
	{
		
		/// <summary>
		/// Reads the Java static CREATOR field on every access and wraps it, with the wrapper
		/// taking over the returned local reference. The result is null when the Java field is
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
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
		/// The runtime uses this internal constructor to wrap Java objects. App code can neither
		/// create nor subclass this type.
		/// </summary>
		internal PlacesCampaign (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		public unsafe Region Region {
			// With an empty connector, Java never routes getRegion to C#, which matches a sealed
			// type that has no overrides.
			[global::Android.Runtime.Register ("getRegion", "()Lcom/localytics/androidx/Region;", "")]
			get {
				const string __id = "getRegion.()Lcom/localytics/androidx/Region;";
				// Dispatches in Java. GetObject then reuses or creates a Region wrapper for the
				// returned reference and releases the local one. A Java null still yields null
				// despite the !.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<Region> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		public unsafe Region.Event TriggerEvent {
			[global::Android.Runtime.Register ("getTriggerEvent", "()Lcom/localytics/androidx/Region$Event;", "")]
			get {
				const string __id = "getTriggerEvent.()Lcom/localytics/androidx/Region$Event;";
				// Follows the same pattern as Region, with the nested Java event type wrapped as
				// Region.Event.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<Region.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
		
			// The empty connector keeps Java's describeContents calls in Java, so this method only
			// reports what the Java implementation returns.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Keyed by this class's Java path, so lookups here resolve against it rather than against
		/// the base campaign class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/localytics/androidx/PlacesCampaign", typeof (PlacesCampaign));
	}
}
