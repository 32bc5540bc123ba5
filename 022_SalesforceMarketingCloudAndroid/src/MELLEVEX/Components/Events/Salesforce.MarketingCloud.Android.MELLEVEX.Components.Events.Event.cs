/*
 * Wraps a Java event class and its two nested Java enums so .NET code can read, subclass and send
 * analytics events through JNI. Every member goes through a static JniPeerMembers table: instance
 * calls pass the wrapper's handle, static calls use the class reference, and each call is looked
 * up by a "name.signature" key. Each returned Java reference is handed to GetObject, GetString or
 * GetArray with TransferLocalRef, so the wrapper or copy takes over the local reference. Managed
 * subclasses override Attributes and Name, and Java reaches those overrides through the n_
 * callbacks. Java objects that have no managed subclass come back wrapped as EventInvoker, which
 * forwards the abstract calls to Java.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Event", DoNotGenerateAcw=true)]
	public abstract partial class Event : Java.Lang.Object {
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Event$Category", DoNotGenerateAcw=true)]
		public sealed partial class Category : Java.Lang.Enum {
			/// <summary>
			/// Used by the runtime to wrap an existing Java enum constant; transfer says whether
			/// this wrapper takes ownership of javaReference or leaves the caller's reference
			/// alone.
			/// </summary>
			internal Category (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Raw handle of the Java Category class, taken from the shared member table rather
			/// than looked up again on each access.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;", "")]
			public static unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category? ValueOf (string value)
			{
				// The key joins the Java method name and its JNI signature; a mismatch with the
				// real Java declaration makes the lookup fail at call time.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;";
				// The managed string becomes a new local JNI reference, which the finally block
				// frees after the call whether or not the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One argument slot on the stack is enough for valueOf, so no heap array is
					// needed for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Java's Enum.valueOf needs an exact constant name, so "IDENTITY" matches but
					// "Identity" makes the Java side throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// TransferLocalRef hands the returned local reference to the wrapper, so no
					// explicit DeleteLocalRef is needed on this path.
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;", "")]
			public static unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category[]? Values ()
			{
				const string __id = "values.()[Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;";
				// Java's values() builds a fresh array on every call, in declaration order, so
				// changing the result never affects later calls.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a managed Category[] and releases the local
				// reference, so every call makes a new managed array.
				return (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category));
			}

			[Register ("APPLICATION")]
			public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category? Application {
				get {
					// Each access reads the static Java field again; no managed cache sits between
					// callers and the enum constant.
					var __id = _members.StaticFields.GetObjectValue ("APPLICATION.Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;");
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category>(__id.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ENGAGEMENT")]
			public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category? Engagement {
				get {
					// Same lookup as Application but for the ENGAGEMENT field; the field signature
					// string must name the nested Category class with the $ separator.
					var __id = _members.StaticFields.GetObjectValue ("ENGAGEMENT.Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;");
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category>(__id.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/class[@name='Category']/field[@name='IDENTITY']"
			[Register ("IDENTITY")]
			public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category? Identity {
				get {
					// Reads the IDENTITY constant on every access, like the other Category
					// properties.
					var __id = _members.StaticFields.GetObjectValue ("IDENTITY.Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;");
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category>(__id.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SYSTEM")]
			public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category? System {
				get {
					// The property name System hides the System namespace inside this class, which
					// is why the other members here use global::System.
					var __id = _members.StaticFields.GetObjectValue ("SYSTEM.Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;");
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category>(__id.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Binds this wrapper to the Java class name; ValueOf, Values and the constant getters
			/// all depend on this table to resolve their keys.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Event$Category", typeof (Category));
			/// <summary>
			/// Tells the base Java.Lang.Object which member table to use, so inherited calls
			/// resolve against the nested Category class and not Java.Lang.Enum.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Event$Producer", DoNotGenerateAcw=true)]
		public sealed partial class Producer : Java.Lang.Enum {
			/// <summary>
			/// Used by the runtime to wrap an existing Java Producer constant; it works the same
			/// way as the Category constructor.
			/// </summary>
			internal Producer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Handle of the Java Producer class, taken from this type's own member table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;", "")]
			public static unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? ValueOf (string value)
			{
				// Uses the same key scheme as Category.ValueOf, but the signature names
				// Event$Producer.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;";
				// The local string reference is freed in the finally block even when valueOf
				// throws for an unknown name.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Static call on the Producer class with the one string argument set up above.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;", "")]
			public static unsafe Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer[]? Values ()
			{
				const string __id = "values.()[Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;";
				// Values returns constants in Java declaration order, in a new array on each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java array is copied into a managed Producer[] and its local reference is
				// released.
				return (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer));
			}

			[Register ("APP")]
			public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? App {
				get {
					// Like the Category constants, each Producer property reads its static field
					// again on every access.
					var __id = _members.StaticFields.GetObjectValue ("APP.Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;");
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer>(__id.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CDP")]
			public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? Cdp {
				get {
					// Reads the CDP field; the field key must match the Java constant name
					// exactly.
					var __id = _members.StaticFields.GetObjectValue ("CDP.Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;");
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer>(__id.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/class[@name='Producer']/field[@name='PUSH']"
			[Register ("PUSH")]
			public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? Push {
				get {
					// Reads the PUSH field through this type's member table.
					var __id = _members.StaticFields.GetObjectValue ("PUSH.Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;");
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer>(__id.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/class[@name='Producer']/field[@name='QUANENO_SDK']"
			[Register ("QUANENO_SDK")]
			public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? MelleVex {
				get {
					// The Java field QUANENO_SDK appears in .NET as MelleVex; only the key string has
					// to match Java.
					var __id = _members.StaticFields.GetObjectValue ("QUANENO_SDK.Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;");
					return Java.Lang.Object.GetObject<Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer>(__id.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Member table for Producer; it is separate from Category's, so keys resolve against
			/// Event$Producer.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Event$Producer", typeof (Producer));
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Routes inherited lookups to the Producer member table.
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Identifies Event$Producer as the Java class at which base-type dispatch stops.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type paired with ThresholdClass, here Producer.
				get { return _members.ManagedPeerType; }
			}

		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/field[@name='id']"
		[Register ("id")]
		public string? Id {
			get {
				// Reads the Java instance field id directly rather than calling a getter, so any
				// getter logic on the Java side is bypassed.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("id.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter writes the field directly through JNI; the temporary local string
				// reference is freed in the finally block after the write.
				var native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("id.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared by all Event instance members and by EventInvoker's base calls; it binds the Java
		/// Event class to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Event", typeof (Event));

		/// <summary>
		/// The new modifier hides the base class_ref so this one returns the Event class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Makes calls through the base class use the Event member table.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Identifies Event as the Java class at which base-type dispatch stops.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type paired with ThresholdClass for Event.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating a new one; EventInvoker and
		/// managed subclasses reach Java through this path.
		/// </summary>
		protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/constructor[@name='Event' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Event () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so creating
			// another would leave two Java objects for one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass create the Java type registered for that
			// subclass, because the abstract Java Event cannot be created on its own.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor, so the peer
			// is already bound if Java calls back during construction.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed attributes callback; it is built on first
		/// request and then reused.
		/// </summary>
		static Delegate? cb_attributes;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in the Register attribute on Attributes when the runtime
		/// registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetAttributesHandler ()
		{
			if (cb_attributes == null)
				cb_attributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Attributes);
			return cb_attributes;
		}

		/// <summary>
		/// Java calls this when Java code invokes attributes() on an object backed by a managed
		/// subclass; DoNotTransfer leaves the Java caller's reference alone.
		/// </summary>
		static IntPtr n_Attributes (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed dictionary is converted into a Java Map local reference, which is the
			// value Java receives.
			return JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Attributes ());
		}
#pragma warning restore 0169

		static Delegate? cb_getCategory;
#pragma warning disable 0169
		/// <summary>
		/// Registration hook for getCategory, named in GetCategory's Register attribute.
		/// </summary>
		static Delegate GetGetCategoryHandler ()
		{
			if (cb_getCategory == null)
				cb_getCategory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCategory);
			return cb_getCategory;
		}

		/// <summary>
		/// Lets a managed override of GetCategory answer Java callers; the enum wrapper becomes a
		/// local reference returned to Java.
		/// </summary>
		static IntPtr n_GetCategory (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetCategory ());
		}
#pragma warning restore 0169

		static Delegate? cb_getProducer;
#pragma warning disable 0169
		/// <summary>
		/// Registration hook for getProducer, named in GetProducer's Register attribute.
		/// </summary>
		static Delegate GetGetProducerHandler ()
		{
			if (cb_getProducer == null)
				cb_getProducer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProducer);
			return cb_getProducer;
		}

		/// <summary>
		/// Lets a managed override of GetProducer answer Java callers.
		/// </summary>
		static IntPtr n_GetProducer (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetProducer ());
		}
#pragma warning restore 0169

		static Delegate? cb_name;
#pragma warning disable 0169
		/// <summary>
		/// Registration hook for name, used only when a managed subclass implements Name.
		/// </summary>
		static Delegate GetNameHandler ()
		{
			if (cb_name == null)
				cb_name = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Name);
			return cb_name;
		}

		/// <summary>
		/// Java reaches the managed Name override through this callback.
		/// </summary>
		static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
		{
			global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event __this = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string result is turned into a new Java string for the caller.
			return JNIEnv.NewString (__this.Name ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/method[@name='attributes' and count(parameter)=0]"
		[Register ("attributes", "()Ljava/util/Map;", "GetAttributesHandler")]
		public abstract global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Attributes ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/method[@name='getCategory' and count(parameter)=0]"
		[Register ("getCategory", "()Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;", "GetGetCategoryHandler")]
		public virtual unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category? GetCategory ()
		{
			// Virtual dispatch means an override in a Java subclass answers, while a managed
			// override reaches Java callers through n_GetCategory.
			const string __id = "getCategory.()Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Category> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/method[@name='getProducer' and count(parameter)=0]"
		[Register ("getProducer", "()Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;", "GetGetProducerHandler")]
		public virtual unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer? GetProducer ()
		{
			// Works the same way as GetCategory, but for getProducer.
			const string __id = "getProducer.()Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Event.Producer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler")]
		public abstract string? Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			// Called non-virtually, so Event's own Java toJson always runs and no subclass
			// override of toJson replaces it.
			const string __id = "toJson.()Lorg/json/JSONObject;";
			// The JSONObject is built on the Java side; only the wrapper crosses into .NET.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/method[@name='track' and count(parameter)=0]"
		[Register ("track", "()V", "")]
		public unsafe void Track ()
		{
			// Non-virtual call to Event's Java track, with no arguments and no result; whatever it
			// does happens entirely on the Java side.
			const string __id = "track.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}
	}

	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Event", DoNotGenerateAcw=true)]
	internal partial class EventInvoker : Event {
		/// <summary>
		/// Used to wrap Java Event objects whose class has no managed subclass, because the
		/// abstract Event itself cannot be instantiated.
		/// </summary>
		public EventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points base-class calls at the invoker's own member table, which resolves the same
			// Java class.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports EventInvoker as the managed type for dispatch.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/method[@name='attributes' and count(parameter)=0]"
		[Register ("attributes", "()Ljava/util/Map;", "GetAttributesHandler")]
		public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Attributes ()
		{
			// InvokeAbstractObjectMethod always dispatches to the Java object's own implementation
			// of attributes().
			const string __id = "attributes.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Wraps the returned Java Map as an IDictionary and takes ownership of its local
			// reference.
			return JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='Event']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler")]
		public override unsafe string? Name ()
		{
			const string __id = "name.()Ljava/lang/String;";
			// Calls the Java name() implementation of the wrapped object.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// GetString copies the Java string and releases the local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same Java class as Event's table but tied to EventInvoker, so the abstract calls resolve
		/// against the concrete Java object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Event", typeof (EventInvoker));
	}
}
