/*
 * Wraps the native SDK's Java logger object so C# code can hold it and pass it around. No Java
 * methods are exposed here, only the peer plumbing. Every member reads from the single static
 * _members table, which resolves the Java class once and supplies its handle and managed type.
 */
namespace TeldaVo.Android
{
	[global::Android.Runtime.Register ("com/localytics/androidx/Logger", DoNotGenerateAcw=true)]
	public class Logger : global::Java.Lang.Object
	{

		/// <summary>
		/// Hides the base class_ref, so JNI code gets the handle of this wrapper's Java class
		/// rather than the handle for java.lang.Object.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own table, so inherited Java.Lang.Object code resolves members
		/// against this Java class and not against a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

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
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// the wrapper takes over the incoming JNI reference or leaves it with the caller.
		/// </summary>
		protected Logger (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type. The class path string must match the Java class exactly, or any
		/// lookup through it fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/localytics/androidx/Logger", typeof (Logger));
	}
}
