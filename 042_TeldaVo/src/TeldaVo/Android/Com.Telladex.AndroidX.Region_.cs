/*
 * Exposes the Java enum nested in the Region class, with its constants ENTER and EXIT, to managed
 * code so callers can tell entry events from exit events. Every member goes through one static
 * _members table bound to the JNI class name "com/localytics/androidx/Region$Event". The two
 * properties read the Java static fields. ValueOf and Values call the Java enum's static methods.
 * Each result is wrapped as a managed Event that takes over the returned local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TeldaVo.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region']"
	public abstract partial class Region : global::Java.Lang.Object, global::Android.OS.IParcelable {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region.Event']"
		[global::Android.Runtime.Register ("com/localytics/androidx/Region$Event", DoNotGenerateAcw=true)]
		public sealed class Event : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region.Event']/field[@name='ENTER']"
			[Register ("ENTER")]
			public static global::TeldaVo.Android.Region.Event Enter {
				get {
					// Each get reads the static field again through JNI and does not cache a
					// wrapper. The key joins the Java field name and its type descriptor after a
					// dot; if either part stops matching the Java class, the lookup fails at run
					// time.
					return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region.Event> (_members.StaticFields.GetObjectValue ("ENTER.Lcom/localytics/androidx/Region$Event;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region.Event']/field[@name='EXIT']"
			[Register ("EXIT")]
			public static global::TeldaVo.Android.Region.Event Exit {
				get {
					// Same lookup as Enter, using the EXIT field. The descriptor must name
					// Region$Event with the dollar sign that JNI uses for nested classes.
					return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region.Event> (_members.StaticFields.GetObjectValue ("EXIT.Lcom/localytics/androidx/Region$Event;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					// Returns the JNI class handle that _members holds for this enum.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when wrapping a Java object that already exists; transfer says whether the
			/// wrapper takes over the given reference or leaves it with the caller. Because it is
			/// internal, managed code outside the assembly cannot create new constants.
			/// </summary>
			internal Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static and readonly, so every member of Event shares one lookup table; the static
			/// initialiser sets it before any static member above is used.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/localytics/androidx/Region$Event", typeof (Event));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region.Event']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/localytics/androidx/Region$Event;", "")]
			public static unsafe global::TeldaVo.Android.Region.Event ValueOf (string? name)
			{
				// Converts the managed name into a Java string local reference. The finally block
				// deletes it even when the call throws, so repeated calls do not fill the local
				// reference table.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
				// Calls Java's static valueOf, whose match is case-sensitive. A name that matches
				// no constant, such as "enter" in lower case, makes valueOf throw, and the error
				// surfaces as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/localytics/androidx/Region$Event;", __args);
					return global::Java.Lang.Object.GetObject<global::TeldaVo.Android.Region.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidx']/class[@name='Region.Event']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/localytics/androidx/Region$Event;", "")]
			public static unsafe global::TeldaVo.Android.Region.Event[] Values ()
			{
				const string __id = "values.()[Lcom/localytics/androidx/Region$Event;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Java's values() returns a fresh array of all constants in declaration order.
					// GetArray copies it into a managed Event[] and takes over the local
					// reference.
					return (global::TeldaVo.Android.Region.Event[]?)JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::TeldaVo.Android.Region.Event));
				} finally {
				}
			}

		}
	}
}
