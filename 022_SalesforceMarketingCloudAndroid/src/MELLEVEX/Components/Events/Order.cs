/*
 * Wraps a Java order object so .NET code can create one, read its fields back and make changed
 * copies. Each constructor turns its managed arguments into JNI references and has the shared
 * _members create the Java object and bind it to this wrapper. It then frees those references. The
 * getters, the componentN methods and Copy call the matching Java method by name and signature and
 * turn the returned reference back into a managed value. Ownership of each returned local
 * reference passes to that conversion call, which releases it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events {
	/// <summary>
	/// Binds this class to the named Java class; DoNotGenerateAcw means no Java callable wrapper is
	/// generated, because the Java class already exists on the Java side.
	/// </summary>
	[Register ("com/salesforce/marketingcloud/mellevex/components/events/Order", DoNotGenerateAcw=true)]
	public sealed class Order : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members, for code that needs the class
		/// reference itself rather than an instance.
		/// </summary>
		internal
		static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members to Java.Lang.Object so that inherited calls resolve against
		/// this Java class and not a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for; both come from _members so the pair always agrees.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override	IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override	global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once for the type from the Java class name and typeof(Order). Every constructor
		/// and method lookup goes through it, so the name here must match the Register attribute
		/// above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Order", typeof (Order));
		
		
		/// <summary>
		/// Wraps a Java reference that already exists, such as one returned by Copy; transfer says
		/// whether this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		internal Order (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Creates a Java order from the id alone, through the Java constructor that takes one
		/// String.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Order (string id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object exists and this wrapper is only
			// being tied to it; going on would create a second Java object.
			if (Handle != IntPtr.Zero)
				return;
			
			// NewString yields a local reference that this constructor owns; the finally block
			// deletes it even when creation throws.
			var __id = JNIEnv.NewString (id);
			const string __signature = "(Ljava/lang/String;)V";
			try {
				// The argument block lives on the stack for this one call, which needs unsafe
				// code; its length must match the parameter count in the signature.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__id);
				// The order matters: StartCreateInstance makes the Java object, SetHandle ties it
				// to this wrapper and takes over the local reference, and FinishCreateInstance
				// completes construction on this. Without the handle in between, the finishing
				// step would have no object to act on.
				var __r = _members.InstanceMethods.StartCreateInstance (__signature, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__signature, this, __args);
			} finally {
				// Local references fill a limited per-thread table, so each one is deleted as soon
				// as the call returns.
				JNIEnv.DeleteLocalRef (__id);
			}
		}
		
		
		/// <summary>
		/// Same steps as the one-argument constructor, with the line items also converted to a Java
		/// List.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;)V", "")]
		public unsafe Order (string id, global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>? lineItems) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			var __id = JNIEnv.NewString (id);
			// ToLocalJniHandle gives a local reference to a Java list for the managed items; it is
			// deleted in the finally block like the id string.
			var __lineItems = global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
			const string __signature = "(Ljava/lang/String;Ljava/util/List;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (__id);
				__args [1] = new JniArgumentValue (__lineItems);
				var __r = _members.InstanceMethods.StartCreateInstance (__signature, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__signature, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (__id);
				JNIEnv.DeleteLocalRef (__lineItems);
				// Keeps the managed list reachable until the Java call has finished with what was
				// built from it.
				GC.KeepAlive (lineItems);
			}
		}
		
		
		/// <summary>
		/// Adds the total value. For example, Order("A1", items, null) fills three slots, and slot
		/// 2 is IntPtr.Zero, which Java receives as a null Double.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Double;)V", "")]
		public unsafe Order (string id, global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>? lineItems, global::Java.Lang.Double? totalValue) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			var __id = JNIEnv.NewString (id);
			var __lineItems = global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
			const string __signature = "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Double;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (__id);
				__args [1] = new JniArgumentValue (__lineItems);
				// The Double's own handle is passed directly and no new reference is made, so
				// nothing is deleted for it in the finally block.
				__args [2] = new JniArgumentValue ((totalValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) totalValue).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__signature, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__signature, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (__id);
				JNIEnv.DeleteLocalRef (__lineItems);
				GC.KeepAlive (lineItems);
				// Since the raw Handle of totalValue was used, the wrapper must stay alive until
				// the call ends. If it were collected earlier, its reference could be released
				// while Java still reads it.
				GC.KeepAlive (totalValue);
			}
		}
		
		
		/// <summary>
		/// Adds the currency string, converted and freed the same way as the id.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Double;Ljava/lang/String;)V", "")]
		public unsafe Order (string id, global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>? lineItems, global::Java.Lang.Double? totalValue, string currency) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			var __id = JNIEnv.NewString (id);
			var __lineItems = global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
			var __currency = JNIEnv.NewString (currency);
			const string __signature = "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Double;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (__id);
				__args [1] = new JniArgumentValue (__lineItems);
				__args [2] = new JniArgumentValue ((totalValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) totalValue).Handle);
				__args [3] = new JniArgumentValue (__currency);
				var __r = _members.InstanceMethods.StartCreateInstance (__signature, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__signature, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (__id);
				JNIEnv.DeleteLocalRef (__lineItems);
				JNIEnv.DeleteLocalRef (__currency);
				GC.KeepAlive (lineItems);
				GC.KeepAlive (totalValue);
			}
		}
		
		
		/// <summary>
		/// The fullest constructor, setting all five fields; attributes are converted to a Java Map
		/// whose local reference is freed afterwards.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Double;Ljava/lang/String;Ljava/util/Map;)V", "")]
		public unsafe Order (string id, global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>? lineItems, global::Java.Lang.Double? totalValue, string? currency, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			var __id = JNIEnv.NewString (id);
			var __lineItems = global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
			var __currency = JNIEnv.NewString (currency);
			// Builds a Java Map handle from the managed dictionary; the managed dictionary is kept
			// alive in the finally block.
			var __attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			const string __signature = "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Double;Ljava/lang/String;Ljava/util/Map;)V";
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (__id);
				__args [1] = new JniArgumentValue (__lineItems);
				__args [2] = new JniArgumentValue ((totalValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) totalValue).Handle);
				__args [3] = new JniArgumentValue (__currency);
				__args [4] = new JniArgumentValue (__attributes);
				var __r = _members.InstanceMethods.StartCreateInstance (__signature, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__signature, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (__id);
				JNIEnv.DeleteLocalRef (__lineItems);
				JNIEnv.DeleteLocalRef (__currency);
				JNIEnv.DeleteLocalRef (__attributes);
				GC.KeepAlive (lineItems);
				GC.KeepAlive (totalValue);
				GC.KeepAlive (attributes);
			}
		}
		
		/// <summary>
		/// Calls getAttributes non-virtually, which reaches the same method because the class is
		/// sealed. FromJniHandle wraps the returned Map and takes over its local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Attributes {
			[Register ("getAttributes", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getAttributes.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// GetString turns the returned Java string into a .NET string and, through
		/// TransferLocalRef, releases the local reference.
		/// </summary>
		public unsafe string? Currency {
			[Register ("getCurrency", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCurrency.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the id the same way as Currency: a non-virtual call, then conversion that frees
		/// the returned reference.
		/// </summary>
		public unsafe string? Id {
			[Register ("getId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps the returned Java List of line items; the wrapper owns the returned local
		/// reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>? LineItems {
			[Register ("getLineItems", "()Ljava/util/List;", "")]
			get {
				const string __id = "getLineItems.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// GetObject wraps the returned Double and takes over its reference; the result is
		/// nullable.
		/// </summary>
		public unsafe global::Java.Lang.Double? TotalValue {
			[Register ("getTotalValue", "()Ljava/lang/Double;", "")]
			get {
				const string __id = "getTotalValue.()Ljava/lang/Double;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		
		/// <summary>
		/// The componentN methods are Kotlin data-class accessors. Their return types follow the
		/// five properties in constructor order: String, List, Double, String, Map. Each one
		/// converts its result just as the matching getter does.
		/// </summary>
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		
		/// <summary>
		/// Second accessor; the list result is converted as in LineItems.
		/// </summary>
		[Register ("component2", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>? Component2 ()
		{
			const string __id = "component2.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		
		/// <summary>
		/// Third accessor; the Double result is wrapped as in TotalValue.
		/// </summary>
		[Register ("component3", "()Ljava/lang/Double;", "")]
		public unsafe global::Java.Lang.Double? Component3 ()
		{
			const string __id = "component3.()Ljava/lang/Double;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		
		/// <summary>
		/// Fourth accessor; the string result is converted as in Currency.
		/// </summary>
		[Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		
		/// <summary>
		/// Fifth accessor; the map result is converted as in Attributes.
		/// </summary>
		[Register ("component5", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Component5 ()
		{
			const string __id = "component5.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		
		/// <summary>
		/// Calls the Java copy method with all five values and wraps the Order it returns. Every
		/// argument is sent as given, so to keep a field the caller passes its current value, for
		/// example Copy(Id, LineItems, 20.0, Currency, Attributes) to change only the total.
		/// </summary>
		[Register ("copy", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Double;Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Order;", "")]
		public unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order? Copy (string? id, global::System.Collections.Generic.IList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>? lineItems, global::Java.Lang.Double? totalValue, string? currency, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes)
		{
			const string __id = "copy.(Ljava/lang/String;Ljava/util/List;Ljava/lang/Double;Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Order;";
			// The name __idValue keeps the converted id apart from __id, which here holds the
			// method signature.
			var __idValue = JNIEnv.NewString (id);
			var __lineItems = global::Android.Runtime.JavaList<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
			var __currency = JNIEnv.NewString (currency);
			var __attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (__idValue);
				__args [1] = new JniArgumentValue (__lineItems);
				__args [2] = new JniArgumentValue ((totalValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) totalValue).Handle);
				__args [3] = new JniArgumentValue (__currency);
				__args [4] = new JniArgumentValue (__attributes);
				// The returned reference goes to GetObject, which creates or finds the managed
				// Order wrapper and takes ownership of the reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Events.Order> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The same cleanup as the constructors runs whether copy returns or throws:
				// converted references are deleted and the managed arguments are kept alive until
				// this point.
				JNIEnv.DeleteLocalRef (__idValue);
				JNIEnv.DeleteLocalRef (__lineItems);
				JNIEnv.DeleteLocalRef (__currency);
				JNIEnv.DeleteLocalRef (__attributes);
				GC.KeepAlive (lineItems);
				GC.KeepAlive (totalValue);
				GC.KeepAlive (attributes);
			}
		}
		
	}
}
