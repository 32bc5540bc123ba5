/*
 * Lets managed code build and read order, catalog and cart event objects that live in the Java
 * runtime, going through JNI. Order events come from seven factory calls. Each takes an Order,
 * passes its Java handle across, and wraps the returned Java object in the matching sealed managed
 * type. The factories appear twice: as statics on OrderEvent and as instance methods on its nested
 * Companion. Every type keeps one static JniPeerMembers table keyed by its Java class name, and
 * every call follows the same order: marshal arguments into a stack array, invoke by name plus
 * signature, wrap the returned local reference, then keep the managed arguments alive until the
 * call has finished. The abstract OrderEvent has an internal invoker subclass, so Java instances
 * of an unbound concrete type can still be wrapped.
 */
namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']"
	[global::Android.Runtime.Register("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent", DoNotGenerateAcw=true)]
	public abstract partial class OrderEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.EngagementEvent {
		/// <summary>
		/// Hides the inherited class_ref with this type's own Java class handle, taken from the
		/// _members table, so that code reading OrderEvent.class_ref gets the OrderEvent class and
		/// not the EngagementEvent parent.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes member lookups done through this wrapper resolve
		/// against the OrderEvent Java class; without the override they would resolve against the
		/// parent's class instead.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and which
		/// managed type stand at this binding's level in the hierarchy; the runtime compares them
		/// with the object's actual class and type when it decides how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is OrderEvent itself, so a
		/// managed subclass shows up as differing from it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, with transfer saying whether this wrapper takes
		/// over the given reference; this is the path the runtime and the invoker subclass use,
		/// because an abstract class cannot be built any other way.
		/// </summary>
		protected OrderEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/constructor[@name='OrderEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.components.events.Order'] and parameter[3][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/Order;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe OrderEvent (string? name, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this object is being made as the peer of a Java
			// instance that already exists; returning early keeps that peer instead of creating a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference owned by this method; the finally block deletes
			// it after the constructor call returns, so that building many events does not fill
			// the thread's local-reference table.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// Three slots match the three parameters of the JNI signature, in the same order;
				// stackalloc keeps the array off the heap, so it needs no pinning and is gone when
				// the method returns.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// A null order is sent as IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's current handle is passed, and that handle stays valid only while the
				// wrapper is alive.
				__args [1] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// Kotlin declares DefaultConstructorMarker parameters only to give synthetic
				// constructors a distinct signature and passes null for them, so a null marker
				// here becomes a Java null as usual.
				__args [2] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// StartCreateInstance creates or allocates the Java object for the actual runtime
				// type, this.GetType(); for an abstract class this is always a subclass, and its
				// returned local reference becomes this wrapper's handle on the next line.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/Order;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
				// TransferLocalRef hands the local reference over to the wrapper, which keeps its
				// own longer-lived reference and frees the local one, so __r needs no separate
				// DeleteLocalRef.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance completes construction with the same signature and
				// arguments; it comes after SetHandle so that the Java object is already paired
				// with this wrapper when construction completes.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/Order;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				// Freed in finally so that the string reference is released even when Java throws
				// during construction.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				// KeepAlive keeps the managed wrappers reachable up to here, so a garbage
				// collection cannot release their Java references while only the raw handles sit
				// in __args.
				global::System.GC.KeepAlive (order);
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// One table per Java class caches the class handle and every method ID looked up by name
		/// and signature, so each JNI lookup happens once; it is static because all instances and
		/// static calls share it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/class[@name='Companion']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Companion wraps the Java object that carries the order factories as instance
			/// methods; this reference points at OrderEvent$Companion, the dollar sign being how
			/// Java names a nested class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lookups through a Companion use the Companion table and not OrderEvent's, because
			/// the factory methods called below are declared on the nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Resolves to the nested Java class, which is a different class from OrderEvent, so
			/// its threshold is separate from the outer type's.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type is the sealed Companion, so no managed subclass can differ from it.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only code in this assembly or the runtime wraps a Companion handed back
			/// from Java; callers outside cannot wrap arbitrary handles.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/class[@name='Companion']/constructor[@name='OrderEvent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same rule as the OrderEvent constructor: an existing handle means this object is
				// already the peer of a Java instance, so nothing more is created.
				if (Handle != IntPtr.Zero)
					return;

				// No Java string is made here, so unlike the OrderEvent constructor the finally
				// only has to keep the marker alive.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The only argument is the marker; a null one becomes IntPtr.Zero, a Java
					// null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// The signature string must be identical in StartCreateInstance and
					// FinishCreateInstance, because both look up the same cached constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					// After this line the wrapper owns the reference; the local one from __r is no
					// longer valid for use.
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper reachable until the JNI call that read its handle
					// has returned.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent.Companion']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
			[global::Android.Runtime.Register ("cancel", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CancelOrderEvent? Cancel (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
			{
				// __id joins the Java method name and its JNI signature with a dot; the table uses
				// the whole string as its cache key, so both parts must match the Java declaration
				// exactly or the first call fails to find the method.
				const string __id = "cancel.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					// A nonvirtual call runs the cancel declared on the Companion Java class
					// itself, with this instance as the receiver.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// GetObject wraps the returned local reference as a CancelOrderEvent and takes
					// ownership of it; a Java null arrives as a zero handle and gives null, hence
					// the nullable return.
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CancelOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// The order wrapper must outlive the JNI call, since only its raw handle was
					// placed in __args.
					global::System.GC.KeepAlive (order);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent.Companion']/method[@name='deliver' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
			[global::Android.Runtime.Register ("deliver", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.DeliverOrderEvent? Deliver (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
			{
				// Same steps as cancel; only the Java name and the return class change, so a
				// change to one factory must update its key, its Register attribute and its
				// GetObject type together.
				const string __id = "deliver.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					// Called on this Companion instance, so it needs a live Companion handle; a
					// disposed wrapper has none to pass.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The wrapper type requested here, DeliverOrderEvent, matches the class named
					// at the end of the signature in __id.
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.DeliverOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (order);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent.Companion']/method[@name='exchange' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
			[global::Android.Runtime.Register ("exchange", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ExchangeOrderEvent? Exchange (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
			{
				// The exchange key differs from deliver only in the method name and the return
				// class, ExchangeOrderEvent.
				const string __id = "exchange.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// A null result from Java, for example after an exception has been handled on
					// the Java side, comes back as null and is not wrapped.
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ExchangeOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (order);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent.Companion']/method[@name='preorder' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
			[global::Android.Runtime.Register ("preorder", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PreorderEvent;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PreorderEvent? Preorder (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
			{
				// The Java name is all lowercase, preorder, while the managed method is Preorder;
				// the key must use the Java spelling.
				const string __id = "preorder.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PreorderEvent;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Gives a PreorderEvent, whose only constructor is internal, so factory calls
					// like this one are how managed code obtains one.
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PreorderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (order);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent.Companion']/method[@name='purchase' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
			[global::Android.Runtime.Register ("purchase", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PurchaseOrderEvent? Purchase (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
			{
				// The purchase key follows the same name-dot-signature form; its return class is
				// PurchaseOrderEvent.
				const string __id = "purchase.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The wrapped PurchaseOrderEvent owns its own reference, independent of the
					// order passed in.
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PurchaseOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (order);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent.Companion']/method[@name='returnOrder' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
			[global::Android.Runtime.Register ("returnOrder", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReturnOrderEvent? ReturnOrder (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
			{
				// The Java method is returnOrder, not return, which is a keyword in Java, and the
				// key must use the name returnOrder.
				const string __id = "returnOrder.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The managed name ReturnOrder mirrors returnOrder, and the result is wrapped
					// as ReturnOrderEvent.
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReturnOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (order);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent.Companion']/method[@name='ship' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
			[global::Android.Runtime.Register ("ship", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent;", "")]
			public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShipOrderEvent? Ship (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
			{
				// The ship key is the last of the seven; all of them take exactly one Order
				// parameter.
				const string __id = "ship.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// ShipOrderEvent is the wrapper type requested, matching the signature's
					// return class.
					return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShipOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (order);
				}
			}

			/// <summary>
			/// Registered under the nested Java name with the Companion managed type, so the
			/// runtime maps Java Companion objects back to this class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent$Companion", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent.Companion));
		}


		/// <summary>
		/// Reads the order the event was built from by calling the Java getter each time; nothing
		/// is cached on the managed side.
		/// </summary>
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order Order {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/method[@name='getOrder' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOrder", "()Lcom/salesforce/marketingcloud/mellevex/components/events/Order;", "")]
			get {
				// The key has an empty parameter list, matching getOrder's zero-argument Java
				// signature.
				const string __id = "getOrder.()Lcom/salesforce/marketingcloud/mellevex/components/events/Order;";
		// The getter has no arguments, so null is passed in place of an argument array.
		global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Ownership of the returned local reference moves to the Order wrapper, so it is
				// not freed here.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
		[global::Android.Runtime.Register ("cancel", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CancelOrderEvent? Cancel (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
		{
			// The static cancel calls OrderEvent's static Java method directly, so no Companion
			// instance is needed; its key text equals the Companion's, but it lives in
			// OrderEvent's table, so the two never share a cache entry.
			const string __id = "cancel.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// StaticMethods uses the class itself as the receiver, which is why no this
				// argument appears.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Same wrapping and null rule as the instance version: a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CancelOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps order reachable until the static call that used its handle has returned.
				global::System.GC.KeepAlive (order);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/method[@name='deliver' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
		[global::Android.Runtime.Register ("deliver", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.DeliverOrderEvent? Deliver (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
		{
			// The static deliver has the same signature as the Companion's deliver but is looked
			// up as a static method.
			const string __id = "deliver.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// A static call on the OrderEvent class; nothing about the calling wrapper is
				// needed or passed.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.DeliverOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (order);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/method[@name='exchange' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
		[global::Android.Runtime.Register ("exchange", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ExchangeOrderEvent? Exchange (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
		{
			// The static exchange key mirrors the Companion one; both return ExchangeOrderEvent.
			const string __id = "exchange.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// Resolved through OrderEvent's static method table and cached there after the
				// first call.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ExchangeOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (order);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/method[@name='preorder' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
		[global::Android.Runtime.Register ("preorder", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PreorderEvent;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PreorderEvent? Preorder (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
		{
			// The static preorder; a null order is passed to Java as null, and what Java does with
			// it decides the outcome.
			const string __id = "preorder.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PreorderEvent;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// Static dispatch needs no instance, so these methods work before any OrderEvent
				// wrapper exists.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PreorderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (order);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/method[@name='purchase' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
		[global::Android.Runtime.Register ("purchase", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PurchaseOrderEvent? Purchase (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
		{
			// The static purchase follows the same marshal, invoke, wrap, keep-alive order as
			// every factory.
			const string __id = "purchase.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// The returned local reference is passed straight to GetObject, which takes it
				// over.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PurchaseOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (order);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/method[@name='returnOrder' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
		[global::Android.Runtime.Register ("returnOrder", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReturnOrderEvent? ReturnOrder (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
		{
			// Uses the Java name returnOrder for the static method as well.
			const string __id = "returnOrder.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// Static call on OrderEvent; the result class is ReturnOrderEvent.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ReturnOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (order);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']/method[@name='ship' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Order']]"
		[global::Android.Runtime.Register ("ship", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShipOrderEvent? Ship (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? order)
		{
			// The static ship is the last factory; it differs from the others only in the name and
			// return class.
			const string __id = "ship.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// The reference is wrapped on the next line, and ownership moves to the
				// ShipOrderEvent wrapper.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.ShipOrderEvent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (order);
			}
		}

	}
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='OrderEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent", DoNotGenerateAcw=true)]
	internal partial class OrderEventInvoker : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent {
		/// <summary>
		/// The invoker is the concrete class the runtime builds when a Java OrderEvent must be
		/// wrapped but its exact subclass has no managed binding, because the abstract OrderEvent
		/// cannot be created directly.
		/// </summary>
		public OrderEventInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Its own table is registered under the OrderEvent Java name but with the invoker's
		/// managed type, which is how Java OrderEvent objects map back to this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass is inherited from OrderEvent, since both name the same Java class; only
		/// the managed type differs.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Separate from OrderEvent's table because the managed type stored with it must be the
		/// invoker.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEventInvoker));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='PreorderEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/PreorderEvent", DoNotGenerateAcw=true)]
	public sealed partial class PreorderEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent {
		/// <summary>
		/// PreorderEvent adds no members of its own; its only constructor is internal, so instances
		/// come from the preorder factories or from the runtime wrapping a Java object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookups go to the PreorderEvent Java class, while inherited members such as Order still
		/// use OrderEvent's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold is this sealed class's own Java class, one level below OrderEvent.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal wrapping constructor used when a Java PreorderEvent is handed back, for example
		/// by GetObject in the factories.
		/// </summary>
		internal PreorderEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Registered under the PreorderEvent Java name, so results of that class are wrapped as
		/// this type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/PreorderEvent", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PreorderEvent));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='PurchaseOrderEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent", DoNotGenerateAcw=true)]
	public sealed partial class PurchaseOrderEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.OrderEvent {
		/// <summary>
		/// PurchaseOrderEvent, like PreorderEvent, only adds its own class identity on top of
		/// OrderEvent's Order getter and factories.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the purchase table so lookups made through this wrapper resolve against the
		/// PurchaseOrderEvent Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only reachable from this assembly; purchase factories return instances through it.
		/// </summary>
		internal PurchaseOrderEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Ties the PurchaseOrderEvent Java class to this sealed managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.PurchaseOrderEvent));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='QuickViewCatalogEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent", DoNotGenerateAcw=true)]
	public sealed partial class QuickViewCatalogEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CatalogEvent {
		/// <summary>
		/// QuickViewCatalogEvent derives from CatalogEvent and not from OrderEvent, so the Order
		/// getter above does not apply to it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookups go to the QuickViewCatalogEvent Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed threshold is this sealed type; no subclass can differ from it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor is internal, so managed code outside this assembly gets an instance
		/// only when Java returns one.
		/// </summary>
		internal QuickViewCatalogEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One shared table for all QuickViewCatalogEvent wrappers.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.QuickViewCatalogEvent));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='RemoveFromCartEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent", DoNotGenerateAcw=true)]
	public sealed partial class RemoveFromCartEvent : global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.CartEvent {
		/// <summary>
		/// RemoveFromCartEvent derives from CartEvent; none of the order factories above return it,
		/// and like the other sealed events it can only be made by wrapping a Java object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookups through this wrapper resolve against the RemoveFromCartEvent Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports this sealed type as the managed threshold.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal wrapping constructor; the transfer flag decides whether the given reference
		/// becomes the wrapper's own.
		/// </summary>
		internal RemoveFromCartEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Registered under the RemoveFromCartEvent Java name, so Java objects of that class wrap
		/// as this type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent", typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.RemoveFromCartEvent));
	}
}
