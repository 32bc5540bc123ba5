/*
 * Wraps an existing Java in-app messaging component so managed code can call it through JNI, and
 * lets Java call back into managed subclasses that override its members. Each public member looks
 * up a Java method by a "name.signature" key in the shared _members table and invokes it,
 * marshalling arguments into a stack array and wrapping or converting the returned reference. For
 * the reverse direction, each Register attribute names a static handler getter that lazily builds
 * a delegate around an n_ method. That n_ method finds the managed peer for the Java this-pointer
 * and calls the virtual member. The three message events share one listener implementor, held
 * weakly and registered with Java through SetInAppMessageListener.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors;

namespace Salesforce.MarketingCloud.Android.Messages.Iam;

/// <summary>
/// Binds this managed type to the named Java class; DoNotGenerateAcw means the existing Java class
/// is used rather than a new Java wrapper for this type, and any use raises the XAOBS001
/// diagnostic.
/// </summary>
[global::System.Obsolete ("While this type is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageComponent", DoNotGenerateAcw=true)]
public class InAppMessageComponent : global::Java.Lang.Object, IInAppMessageManager, global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.IBehaviorListener {
	/// <summary>
	/// Static lookup table shared by every instance; all method ids below are resolved against the
	/// Java class named here and cached per key.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessageComponent", typeof (InAppMessageComponent));

	/// <summary>
	/// Holds, weakly, the single listener implementor that DidCloseMessage, DidShowMessage and
	/// ShouldShowMessage all attach their handlers to, so this field alone does not keep it alive.
	/// </summary>
	WeakReference? weak_implementor_SetInAppMessageListener;

    /// <summary>
    /// Routes through the StatusBarColor setter rather than calling Java directly, so a subclass
    /// override of the property also applies here; the int colour value is passed on unchanged.
    /// </summary>
    public void SetStatusBarColor (int p0)
    {
        this.StatusBarColor = p0;
    }

    /// <summary>
    /// Routes through the Typeface setter, so a null typeface reaches Java as a null reference and
    /// a subclass override of the property applies.
    /// </summary>
    public void SetTypeface (global::Android.Graphics.Typeface p0)
    {
        this.Typeface = p0;
    }

	/// <summary>
	/// JNI handle of the bound Java class; 'new' hides the base member of the same name so callers
	/// of this type get this class rather than java.lang.Object.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returning _members makes the base Java.Lang.Object resolve its own calls against this
	/// class's table instead of its own.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType, lets the runtime tell a direct instance of this bound type
	/// apart from a managed subclass of it.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Only constructor, used to wrap a Java object that already exists; transfer states whether
	/// this wrapper takes over the given reference.
	/// </summary>
	protected InAppMessageComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached callback delegate for getStatusBarColor; it stays null until the handler getter below
	/// is first asked for it.
	/// </summary>
	static Delegate? cb_getStatusBarColor;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on the getter; it creates the native-callable delegate on
	/// first request and returns the same one afterwards.
	/// </summary>
	static Delegate GetGetStatusBarColorHandler ()
	{
		if (cb_getStatusBarColor is null)
			cb_getStatusBarColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatusBarColor);
		return cb_getStatusBarColor;
	}

	/// <summary>
	/// Entry point when Java calls getStatusBarColor on an object with a managed peer;
	/// DoNotTransfer leaves the Java reference owned by the caller, and reading the virtual
	/// property lets a subclass override supply the value.
	/// </summary>
	static int n_GetStatusBarColor (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.StatusBarColor;
	}
#pragma warning restore 0169

	static Delegate? cb_setStatusBarColor_I;
#pragma warning disable 0169
	static Delegate GetSetStatusBarColor_IHandler ()
	{
		if (cb_setStatusBarColor_I is null)
			cb_setStatusBarColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStatusBarColor_I);
		return cb_setStatusBarColor_I;
	}

	/// <summary>
	/// Java-to-managed path for setStatusBarColor; the int arrives unchanged and is handed to the
	/// virtual setter.
	/// </summary>
	static void n_SetStatusBarColor_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.StatusBarColor = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// The getter passes a null argument pointer because the Java method takes no arguments; the
	/// setter sends the colour as a one-element argument array.
	/// </summary>
	public virtual unsafe int StatusBarColor {
		[Register ("getStatusBarColor", "()I", "GetGetStatusBarColorHandler")]
		get {
			const string __id = "getStatusBarColor.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
		[Register ("setStatusBarColor", "(I)V", "GetSetStatusBarColor_IHandler")]
		set {
			const string __id = "setStatusBarColor.(I)V";
			// The argument array lives on the stack, so it needs no heap allocation and is valid
			// only for the duration of the invoke call below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	static Delegate? cb_getTypeface;
#pragma warning disable 0169
	static Delegate GetGetTypefaceHandler ()
	{
		if (cb_getTypeface is null)
			cb_getTypeface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTypeface);
		return cb_getTypeface;
	}

	/// <summary>
	/// ToLocalJniHandle gives Java a new local reference to the typeface, or a zero handle when the
	/// property is null.
	/// </summary>
	static IntPtr n_GetTypeface (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.Typeface);
	}
#pragma warning restore 0169

	static Delegate? cb_setTypeface_Landroid_graphics_Typeface_;
#pragma warning disable 0169
	static Delegate GetSetTypeface_Landroid_graphics_Typeface_Handler ()
	{
		if (cb_setTypeface_Landroid_graphics_Typeface_ is null)
			cb_setTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTypeface_Landroid_graphics_Typeface_);
		return cb_setTypeface_Landroid_graphics_Typeface_;
	}

	static void n_SetTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// DoNotTransfer because the incoming typeface reference still belongs to the Java caller;
		// the wrapper must not release it.
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.Typeface = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// The getter takes over the returned local reference with TransferLocalRef, so it is released
	/// by the wrapper and a Java null becomes a managed null.
	/// </summary>
	public virtual unsafe global::Android.Graphics.Typeface? Typeface {
		[Register ("getTypeface", "()Landroid/graphics/Typeface;", "GetGetTypefaceHandler")]
		get {
			const string __id = "getTypeface.()Landroid/graphics/Typeface;";
			 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[Register ("setTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTypeface_Landroid_graphics_Typeface_Handler")]
		set {
			const string __id = "setTypeface.(Landroid/graphics/Typeface;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null typeface is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed typeface reachable until the Java call returns, so its handle
				// cannot be released while Java is still using it.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	static Delegate? cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
#pragma warning disable 0169
	static Delegate GetCanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
	{
		if (cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ is null)
			cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
		return cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
	}

	/// <summary>
	/// Java-to-managed path for canDisplay: wraps the message without taking ownership, asks the
	/// virtual CanDisplay, and returns its bool to Java.
	/// </summary>
	static bool n_CanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<InAppMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.CanDisplay (p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// The result is the Java method's boolean; a null message is sent as a Java null, and what
	/// counts as displayable is decided on the Java side or by an override.
	/// </summary>
	[Register ("canDisplay", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z", "GetCanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
	public virtual unsafe bool CanDisplay (InAppMessage? p0)
	{
		const string __id = "canDisplay.(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			// Keeps the message wrapper alive until canDisplay has returned, so its handle stays
			// valid throughout the call.
			global::System.GC.KeepAlive (p0);
		}
	}

	static Delegate? cb_componentName;
#pragma warning disable 0169
	static Delegate GetComponentNameHandler ()
	{
		if (cb_componentName is null)
			cb_componentName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ComponentName);
		return cb_componentName;
	}

	/// <summary>
	/// NewString converts the managed name into a new Java string local reference for the Java
	/// caller.
	/// </summary>
	static IntPtr n_ComponentName (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.ComponentName ());
	}
#pragma warning restore 0169

	/// <summary>
	/// GetString with TransferLocalRef copies the Java string into a managed string and then frees
	/// the local reference; a Java null yields null.
	/// </summary>
	[Register ("componentName", "()Ljava/lang/String;", "GetComponentNameHandler")]
	public virtual unsafe string? ComponentName ()
	{
		const string __id = "componentName.()Ljava/lang/String;";
		 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate? cb_componentState;
#pragma warning disable 0169
	static Delegate GetComponentStateHandler ()
	{
		if (cb_componentState is null)
			cb_componentState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ComponentState);
		return cb_componentState;
	}

	/// <summary>
	/// Returns a new local reference to the managed JSONObject wrapper's Java object, or a zero
	/// handle if ComponentState returns null.
	/// </summary>
	static IntPtr n_ComponentState (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.ComponentState ());
	}
#pragma warning restore 0169

	/// <summary>
	/// The JSON state object comes back from Java as a local reference, which the returned wrapper
	/// takes over.
	/// </summary>
	[Register ("componentState", "()Lorg/json/JSONObject;", "GetComponentStateHandler")]
	public virtual unsafe global::Org.Json.JSONObject? ComponentState ()
	{
		const string __id = "componentState.()Lorg/json/JSONObject;";
		 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate? cb_controlChannelInit_I;
#pragma warning disable 0169
	static Delegate GetControlChannelInit_IHandler ()
	{
		if (cb_controlChannelInit_I is null)
			cb_controlChannelInit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ControlChannelInit_I);
		return cb_controlChannelInit_I;
	}

	/// <summary>
	/// Java-to-managed path for controlChannelInit; the int is forwarded as is to the virtual
	/// method.
	/// </summary>
	static void n_ControlChannelInit_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ControlChannelInit (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Passes the int straight to Java; its meaning is decided by the Java implementation.
	/// </summary>
	[Register ("controlChannelInit", "(I)V", "GetControlChannelInit_IHandler")]
	public virtual unsafe void ControlChannelInit (int p0)
	{
		const string __id = "controlChannelInit.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	static Delegate? cb_handleOutcomes_Ljava_util_Collection_;
#pragma warning disable 0169
	static Delegate GetHandleOutcomes_Ljava_util_Collection_Handler ()
	{
		if (cb_handleOutcomes_Ljava_util_Collection_ is null)
			cb_handleOutcomes_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleOutcomes_Ljava_util_Collection_);
		return cb_handleOutcomes_Ljava_util_Collection_;
	}

	static void n_HandleOutcomes_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Presents the incoming Java collection to managed code as an ICollection of strings; the
		// Java caller keeps ownership of the reference.
		var p0 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.HandleOutcomes (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// ToLocalJniHandle builds a Java collection reference from p0, which gives a zero handle when
	/// p0 is null.
	/// </summary>
	[Register ("handleOutcomes", "(Ljava/util/Collection;)V", "GetHandleOutcomes_Ljava_util_Collection_Handler")]
	public virtual unsafe void HandleOutcomes (global::System.Collections.Generic.ICollection<string>? p0)
	{
		const string __id = "handleOutcomes.(Ljava/util/Collection;)V";
		var native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// The local reference is deleted in finally, so it does not leak even if the Java call
			// throws; KeepAlive holds p0 until then.
			JNIEnv.DeleteLocalRef (native_p0);
			global::System.GC.KeepAlive (p0);
		}
	}

	static Delegate? cb_init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I;
#pragma warning disable 0169
	static Delegate GetInit_Lcom_salesforce_marketingcloud_InitializationStatus_a_IHandler ()
	{
		if (cb_init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I is null)
			cb_init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I);
		return cb_init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I;
	}

	/// <summary>
	/// Java-to-managed path for init: wraps the InitializationStatus.A argument without taking
	/// ownership and forwards it with the int p1.
	/// </summary>
	static void n_Init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<InitializationStatus.A> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.Init (p0, p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Sends two arguments in order: the InitializationStatus.A object, or a Java null when p0 is
	/// null, and then the int p1 unchanged.
	/// </summary>
	[Register ("init", "(Lcom/salesforce/marketingcloud/InitializationStatus$a;I)V", "GetInit_Lcom_salesforce_marketingcloud_InitializationStatus_a_IHandler")]
	public virtual unsafe void Init (InitializationStatus.A? p0, int p1)
	{
		const string __id = "init.(Lcom/salesforce/marketingcloud/InitializationStatus$a;I)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	static Delegate? cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
#pragma warning disable 0169
	static Delegate GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler ()
	{
		if (cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ is null)
			cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_);
		return cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
	}

	/// <summary>
	/// Called when Java delivers a behavior to this listener; wraps it without taking ownership and
	/// calls the virtual OnBehavior.
	/// </summary>
	static void n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.OnBehavior (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Implements the behavior-listener side of this component by forwarding the behavior to the
	/// Java onBehavior method; null is sent as a Java null.
	/// </summary>
	[Register ("onBehavior", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V", "GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler")]
	public virtual unsafe void OnBehavior (global::Salesforce.MarketingCloud.Android.MELLEVEX.Components.Behaviors.Behavior? p0)
	{
		const string __id = "onBehavior.(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	static Delegate? cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;
#pragma warning disable 0169
	static Delegate GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler ()
	{
		if (cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ is null)
			cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_);
		return cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;
	}

	/// <summary>
	/// Java-to-managed path for setInAppMessageListener; the Java listener is wrapped as the
	/// managed listener interface before the virtual setter runs.
	/// </summary>
	static void n_SetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<IInAppMessageManager.IEventListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.SetInAppMessageListener (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Adding a handler reuses the shared implementor if it is still alive, otherwise creates one
	/// and registers it with Java through SetInAppMessageListener. Removing a handler detaches it,
	/// and once __IsEmpty reports no handlers on any of the three events, the Java listener is
	/// cleared by passing null.
	/// </summary>
	public event global::System.EventHandler<IInAppMessageManager.DidCloseMessageEventArgs> DidCloseMessage {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<IInAppMessageManager.IEventListener, IInAppMessageManager.IEventListenerImplementor>(
				ref weak_implementor_SetInAppMessageListener,
				__CreateIEventListenerImplementor,
				SetInAppMessageListener,
				(__h) => __h.DidCloseMessageHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<IInAppMessageManager.IEventListener, IInAppMessageManager.IEventListenerImplementor>(
				ref weak_implementor_SetInAppMessageListener,
				IInAppMessageManager.IEventListenerImplementor.__IsEmpty,
				(__v) => SetInAppMessageListener (null),
				(__h) => __h.DidCloseMessageHandler -= value);
		}
	}

	/// <summary>
	/// Uses the same shared implementor and field as DidCloseMessage, so subscribing here also
	/// installs the listener that serves the other two events.
	/// </summary>
	public event global::System.EventHandler<IInAppMessageManager.DidShowMessageEventArgs> DidShowMessage {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<IInAppMessageManager.IEventListener, IInAppMessageManager.IEventListenerImplementor>(
				ref weak_implementor_SetInAppMessageListener,
				__CreateIEventListenerImplementor,
				SetInAppMessageListener,
				(__h) => __h.DidShowMessageHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<IInAppMessageManager.IEventListener, IInAppMessageManager.IEventListenerImplementor>(
				ref weak_implementor_SetInAppMessageListener,
				IInAppMessageManager.IEventListenerImplementor.__IsEmpty,
				(__v) => SetInAppMessageListener (null),
				(__h) => __h.DidShowMessageHandler -= value);
		}
	}

	/// <summary>
	/// Same pattern as the other two events; the Java listener is cleared only when handlers for
	/// all three are gone.
	/// </summary>
	public event global::System.EventHandler<IInAppMessageManager.ShouldShowMessageEventArgs> ShouldShowMessage {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<IInAppMessageManager.IEventListener, IInAppMessageManager.IEventListenerImplementor>(
				ref weak_implementor_SetInAppMessageListener,
				__CreateIEventListenerImplementor,
				SetInAppMessageListener,
				(__h) => __h.ShouldShowMessageHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<IInAppMessageManager.IEventListener, IInAppMessageManager.IEventListenerImplementor>(
				ref weak_implementor_SetInAppMessageListener,
				IInAppMessageManager.IEventListenerImplementor.__IsEmpty,
				(__v) => SetInAppMessageListener (null),
				(__h) => __h.ShouldShowMessageHandler -= value);
		}
	}

	/// <summary>
	/// Factory handed to EventHelper; it builds the shared implementor around this component when
	/// none is alive in the weak field.
	/// </summary>
	private IInAppMessageManager.IEventListenerImplementor __CreateIEventListenerImplementor() =>
		new IInAppMessageManager.IEventListenerImplementor (this);

	/// <summary>
	/// Passing null sends a Java null, which is how the event remove accessors detach the listener
	/// once no handlers remain.
	/// </summary>
	[Register ("setInAppMessageListener", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V", "GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler")]
	public virtual unsafe void SetInAppMessageListener (IInAppMessageManager.IEventListener? p0)
	{
		const string __id = "setInAppMessageListener.(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	static Delegate? cb_showMessage_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetShowMessage_Ljava_lang_String_Handler ()
	{
		if (cb_showMessage_Ljava_lang_String_ is null)
			cb_showMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowMessage_Ljava_lang_String_);
		return cb_showMessage_Ljava_lang_String_;
	}

	/// <summary>
	/// GetString with DoNotTransfer copies the Java string into a managed string and leaves the
	/// Java caller's reference alone.
	/// </summary>
	static void n_ShowMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.ShowMessage (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// NewString creates a Java local reference for the message id, or a zero handle when p0 is
	/// null, and finally deletes it after the call; no KeepAlive is needed because a managed string
	/// holds no Java handle.
	/// </summary>
	[Register ("showMessage", "(Ljava/lang/String;)V", "GetShowMessage_Ljava_lang_String_Handler")]
	public virtual unsafe void ShowMessage (string? p0)
	{
		const string __id = "showMessage.(Ljava/lang/String;)V";
		var native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_tearDown_Z;
#pragma warning disable 0169
	static Delegate GetTearDown_ZHandler ()
	{
		if (cb_tearDown_Z is null)
			cb_tearDown_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_TearDown_Z);
		return cb_tearDown_Z;
	}

	/// <summary>
	/// Java-to-managed path for tearDown; the JNI boolean arrives as a bool and is forwarded to the
	/// virtual method.
	/// </summary>
	static void n_TearDown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.TearDown (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Passes the bool to Java unchanged; what it changes during teardown is decided by the Java
	/// implementation.
	/// </summary>
	[Register ("tearDown", "(Z)V", "GetTearDown_ZHandler")]
	public virtual unsafe void TearDown (bool p0)
	{
		const string __id = "tearDown.(Z)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	static Delegate? cb_urlHandler;
#pragma warning disable 0169
	static Delegate GetUrlHandlerHandler ()
	{
		if (cb_urlHandler is null)
			cb_urlHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_UrlHandler);
		return cb_urlHandler;
	}

	/// <summary>
	/// Hands Java a new local reference to the handler returned by the virtual UrlHandler.
	/// </summary>
	static IntPtr n_UrlHandler (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.UrlHandler ());
	}
#pragma warning restore 0169

	/// <summary>
	/// Wraps the returned Java object as IUrlHandler and takes over its local reference with
	/// TransferLocalRef.
	/// </summary>
	[Register ("urlHandler", "()Lcom/salesforce/marketingcloud/UrlHandler;", "GetUrlHandlerHandler")]
	public virtual unsafe IUrlHandler UrlHandler ()
	{
		const string __id = "urlHandler.()Lcom/salesforce/marketingcloud/UrlHandler;";
		 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<IUrlHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

}
