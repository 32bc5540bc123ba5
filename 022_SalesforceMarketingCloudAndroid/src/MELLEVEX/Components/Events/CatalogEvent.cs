/*
 * Wraps the Java CatalogEvent class and its Kotlin companion so managed code can build catalog
 * engagement events by calling into the JVM through JNI. Every member goes through a per-class
 * JniPeerMembers table. Constructors allocate the Java object and bind its handle to the wrapper.
 * The static factories and the Companion's instance factories invoke Java methods by
 * name-and-signature keys, and the CatalogObject getter reads the stored object back. Each call
 * packs argument handles into a stack buffer, turns the returned local reference into a managed
 * wrapper that takes it over, and keeps managed arguments alive until the call returns.
 */
#pragma warning disable 1591

using System;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent", DoNotGenerateAcw=true)]
	public abstract class CatalogEvent : Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.EngagementEvent {

		/// <summary>
		/// Raw JNI class handle of the Java CatalogEvent class, read from the shared _members
		/// table, so it is the same handle ThresholdClass reports.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members makes the base Java.Lang.Object machinery resolve
		/// method IDs against the Java CatalogEvent class rather than the EngagementEvent class of
		/// the base wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class handle the runtime uses as the boundary between this wrapper and its Java
		/// hierarchy; it comes from the same cached lookup as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the wrapper type registered in _members, which is
		/// CatalogEvent itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object; transfer states
		/// whether this wrapper takes over the caller's reference or leaves it alone. CatalogEvent
		/// is abstract, so this path is reached through subclasses such as CatalogEventInvoker.
		/// </summary>
		protected CatalogEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type and shared by every instance; it caches the JNI class lookup and the
		/// method IDs keyed by the "name.signature" strings used below, so repeated calls skip the
		/// lookups.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent", typeof (CatalogEvent));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle of the nested Java class CatalogEvent$Companion, taken from the
			/// Companion's own _members table and not from the outer one.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base machinery at the Companion's member table, so the instance calls
			/// below resolve against CatalogEvent$Companion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Class handle of CatalogEvent$Companion, the same one class_ref returns.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type registered for the Companion table, CatalogEvent.Companion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion reference; internal, so outside code cannot create
			/// a wrapper around an arbitrary handle this way.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The "$Companion" name is the JVM spelling of the nested class; it has to match
			/// exactly or the class lookup fails when first used.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent$Companion", typeof (CatalogEvent.Companion));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']/constructor[@name='CatalogEvent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			unsafe public Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Handle is already nonzero only when a Java peer is attached to this wrapper; in
				// that case the constructor leaves it as is and creates no second Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					 // Stack buffer sized to the one-parameter signature below; it lives only for
					 // this call and needs no heap allocation.
					 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker is passed to Java as a null reference (IntPtr.Zero); otherwise
					// its current JNI handle is passed.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Starts creating the Java object with the one-argument constructor signature,
					// passing the runtime type so a managed subclass can be matched to its own
					// Java class.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					// Binds the new local reference to this wrapper, which takes it over, before
					// the constructor call completes, so the wrapper is already tied to its Java
					// object when FinishCreateInstance runs.
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					// Completes the constructor call with the same signature and arguments used to
					// start it; the two signatures must stay identical.
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the managed marker reachable until the Java call has used its raw
					// handle, so a collection cannot release the reference mid-call.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']/method[@name='comment' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
			[global::Android.Runtime.Register ("comment", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent;", "")]
			unsafe public Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CommentCatalogEvent Comment (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
			{
				// Calls Java comment on this Companion instance without virtual dispatch, passing
				// the item's handle, or Java null when catalogObject is null, and wraps the
				// returned CommentCatalogEvent reference.
				try {
					 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("comment.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent;", this, __args);
					// TransferLocalRef lets the returned wrapper take over the local reference
					// from the call, so no local reference is left behind.
					return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CommentCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps catalogObject alive until Java has finished with the handle copied
					// into __args.
					global::System.GC.KeepAlive (catalogObject);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']/method[@name='favorite' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
			[global::Android.Runtime.Register ("favorite", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent;", "")]
			unsafe public Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.FavoriteCatalogEvent Favorite (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
			{
				// Same call pattern as Comment, but invokes Java favorite and wraps the result as
				// a FavoriteCatalogEvent.
				try {
					 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("favorite.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.FavoriteCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (catalogObject);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']/method[@name='quickView' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
			[global::Android.Runtime.Register ("quickView", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent;", "")]
			unsafe public Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.QuickViewCatalogEvent QuickView (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
			{
				// Same pattern, invoking Java quickView and wrapping a QuickViewCatalogEvent; the
				// "name.signature" key must match the Java declaration exactly.
				try {
					 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("quickView.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.QuickViewCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (catalogObject);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']/method[@name='review' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
			[global::Android.Runtime.Register ("review", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent;", "")]
			unsafe public Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReviewCatalogEvent Review (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
			{
				// Same pattern, invoking Java review and returning a ReviewCatalogEvent wrapper.
				try {
					 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("review.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReviewCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (catalogObject);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']/method[@name='share' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
			[global::Android.Runtime.Register ("share", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent;", "")]
			unsafe public Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShareCatalogEvent Share (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
			{
				// Same pattern, invoking Java share and returning a ShareCatalogEvent wrapper.
				try {
					 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("share.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShareCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (catalogObject);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']/method[@name='view' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
			[global::Android.Runtime.Register ("view", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;", "")]
			unsafe public Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogEvent View (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
			{
				// Same pattern, invoking Java view and returning a ViewCatalogEvent wrapper.
				try {
					 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("view.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (catalogObject);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent.Companion']/method[@name='viewDetail' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
			[global::Android.Runtime.Register ("viewDetail", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent;", "")]
			unsafe public Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogDetailEvent ViewDetail (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
			{
				// Same pattern, invoking Java viewDetail; note the result type is
				// ViewCatalogDetailEvent, not a name built from the method name.
				try {
					 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("viewDetail.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogDetailEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (catalogObject);
				}
			}

		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/constructor[@name='CatalogEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject'] and parameter[3][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		unsafe public CatalogEvent (string name, Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject? catalogObject, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// As in the Companion constructor, an already attached Java peer means no new Java
			// object is created and name is never converted.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string local reference from name; it has to exist before the argument
			// buffer is filled and is released in the finally block whether construction succeeds
			// or throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				 // Three slots in the order of the JNI signature: the name string, the catalog
				 // object and the constructor marker.
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// catalogObject is nullable here; null goes to Java as a null reference.
				__args [1] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// Starts creating the Java object with the three-argument constructor, passing the
				// runtime type of this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
				// The wrapper takes over the new reference before the constructor finishes, the
				// same order the Companion constructor uses.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				// The Java string was needed only for the constructor call, so its local reference
				// is dropped here rather than left to pile up in the current JNI frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				// The two KeepAlive calls keep the managed argument wrappers reachable until Java
				// has finished with the handles copied into __args.
				global::System.GC.KeepAlive (catalogObject);
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/method[@name='getCatalogObject' and count(parameter)=0]"
		unsafe public Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject? CatalogObject {
			// The getter is registered under the Java name getCatalogObject so the runtime maps
			// the Kotlin property accessor onto this C# property.
			[global::Android.Runtime.Register ("getCatalogObject", "()Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;", "")]
			get {
				// Cache key into _members: Java method name, a dot, then its JNI signature with no
				// parameters and a CatalogObject return.
				const string __id = "getCatalogObject.()Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;";
			try {
				// Nonvirtual call with no arguments, so CatalogEvent's own getCatalogObject runs
				// even on a subclass instance.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as a CatalogObject, and the wrapper takes over the
				// local reference.
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/method[@name='comment' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
		[global::Android.Runtime.Register ("comment", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent;", "")]
		unsafe public static Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CommentCatalogEvent? Comment (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
		{
			// Calls Java's static comment on the CatalogEvent class, so no instance or Companion
			// object is needed; the result type is marked nullable here, unlike the Companion
			// method.
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				// StaticMethods resolves against the CatalogEvent class cached in _members, using
				// the same "name.signature" key as the Companion version but a different class.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("comment.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent;", __args);
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CommentCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps catalogObject reachable until the static call has used its handle.
				global::System.GC.KeepAlive (catalogObject);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/method[@name='favorite' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
		[global::Android.Runtime.Register ("favorite", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent;", "")]
		unsafe public static Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.FavoriteCatalogEvent? Favorite (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
		{
			// Static counterpart of Companion.Favorite, invoking Java favorite on the CatalogEvent
			// class.
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("favorite.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent;", __args);
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.FavoriteCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (catalogObject);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/method[@name='quickView' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
		[global::Android.Runtime.Register ("quickView", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent;", "")]
		unsafe public static Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.QuickViewCatalogEvent? QuickView (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
		{
			// Static counterpart of Companion.QuickView, returning a QuickViewCatalogEvent wrapper
			// or null.
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("quickView.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent;", __args);
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.QuickViewCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (catalogObject);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/method[@name='review' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
		[global::Android.Runtime.Register ("review", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent;", "")]
		unsafe public static Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReviewCatalogEvent? Review (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
		{
			// Static counterpart of Companion.Review, with the same null mapping for
			// catalogObject.
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("review.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent;", __args);
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReviewCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (catalogObject);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/method[@name='share' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
		[global::Android.Runtime.Register ("share", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent;", "")]
		unsafe public static Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShareCatalogEvent? Share (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
		{
			// Static counterpart of Companion.Share, with the same wrapping of the returned
			// reference.
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("share.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent;", __args);
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShareCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (catalogObject);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/method[@name='view' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
		[global::Android.Runtime.Register ("view", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;", "")]
		unsafe public static Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogEvent? View (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
		{
			// Static counterpart of Companion.View, which produces a ViewCatalogEvent.
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("view.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;", __args);
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (catalogObject);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']/method[@name='viewDetail' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.CatalogObject']]"
		[global::Android.Runtime.Register ("viewDetail", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent;", "")]
		unsafe public static Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogDetailEvent? ViewDetail (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogObject catalogObject)
		{
			// Static counterpart of Companion.ViewDetail; as there, the Java result type is
			// ViewCatalogDetailEvent.
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("viewDetail.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent;", __args);
				return global::Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ViewCatalogDetailEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Last use of catalogObject is the handle in __args, so it is kept alive until the
				// call returns.
				global::System.GC.KeepAlive (catalogObject);
			}
		}

	}
}
#pragma warning restore 1591
