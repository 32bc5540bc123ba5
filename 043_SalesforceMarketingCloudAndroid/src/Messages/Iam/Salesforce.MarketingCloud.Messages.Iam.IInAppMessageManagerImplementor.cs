/*
 * Lets .NET event handlers stand in for a Java InAppMessageManager.EventListener.
 * IEventListenerImplementor is an object Java can see; each of its three listener methods raises
 * the matching delegate field. Each handler receives the stored sender and an event-args object
 * carrying the message. IEventListener declares the Java methods and names the invoker used for
 * listeners created in Java. With no handler attached, the close and show callbacks do nothing and
 * ShouldShowMessage returns false.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.Iam;

public partial interface IInAppMessageManager {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager.EventListener']"
	[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/iam/InAppMessageManager_EventListenerImplementor")]
	internal sealed partial class IEventListenerImplementor : global::Java.Lang.Object, IInAppMessageManager.IEventListener {

		/// <summary>
		/// Object passed as the sender to every handler. It is set only in the constructor.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java peer in three steps. StartCreateInstance allocates a Java object of
		/// this registered class, SetHandle takes ownership of its local reference, and
		/// FinishCreateInstance runs the no-argument Java constructor.
		/// </summary>
		public unsafe IEventListenerImplementor (object sender)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already bound, no new Java object is made and the constructor
			// returns before sender is stored.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;
			reference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			this.SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			this.sender = sender;
		}

#pragma warning disable 0169

		public global::System.EventHandler<IInAppMessageManager.DidCloseMessageEventArgs>? DidCloseMessageHandler;
		public void DidCloseMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			// Copying the field to a local first means a handler removed on another thread between
			// the null check and the call cannot raise a NullReferenceException.
			global::System.EventHandler<IInAppMessageManager.DidCloseMessageEventArgs>? handler = DidCloseMessageHandler;
			if (handler != null)
				handler (this.sender, new global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.DidCloseMessageEventArgs (p0));
		}

		public global::System.EventHandler<IInAppMessageManager.DidShowMessageEventArgs>? DidShowMessageHandler;
		public void DidShowMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			global::System.EventHandler<IInAppMessageManager.DidShowMessageEventArgs>? handler = DidShowMessageHandler;
			if (handler != null)
				handler (this.sender, new global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.DidShowMessageEventArgs (p0));
		}

		public global::System.EventHandler<IInAppMessageManager.ShouldShowMessageEventArgs>? ShouldShowMessageHandler;
		public bool ShouldShowMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			// Handled starts as true, and all handlers share one args object, so the last handler
			// to write it decides the result. Examples: a handler that only logs gives true; one
			// that sets Handled to false gives false; no handler at all gives false.
			global::System.EventHandler<IInAppMessageManager.ShouldShowMessageEventArgs>? handler = ShouldShowMessageHandler;
			if (handler != null) {
				var args = new global::Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager.ShouldShowMessageEventArgs (true, p0);
				handler (this.sender, args);
				return args.Handled;
			} else
				return default (bool);
		}

		/// <summary>
		/// True only when none of the three handler fields is set, meaning this implementor would
		/// forward nothing.
		/// </summary>
		internal static bool __IsEmpty (IInAppMessageManager.IEventListenerImplementor value)
		{
			return value.DidCloseMessageHandler == null && value.DidShowMessageHandler == null && value.ShouldShowMessageHandler == null;
		}
#pragma warning restore 0169
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager.EventListener']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener", "", "Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager/IEventListenerInvoker")]
	public partial interface IEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("didCloseMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V", "GetDidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler:Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager/IEventListenerInvoker, Salesforce.MarketingCloud.Android")]
		void DidCloseMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0);

		[global::Android.Runtime.Register ("didShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V", "GetDidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler:Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager/IEventListenerInvoker, Salesforce.MarketingCloud.Android")]
		void DidShowMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0);

		[global::Android.Runtime.Register ("shouldShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z", "GetShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler:Salesforce.MarketingCloud.Android.Messages.Iam.IInAppMessageManager/IEventListenerInvoker, Salesforce.MarketingCloud.Android")]
		bool ShouldShowMessage (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0);
	}

	public partial class DidCloseMessageEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the message exactly as Java passed it, so P0 is null when Java passed none.
		/// </summary>
		public DidCloseMessageEventArgs (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			this.p0 = p0;
		}

		global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0;
		public global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? P0 {
			get { return p0; }
		}
	}

	public partial class DidShowMessageEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the message exactly as Java passed it, so P0 is null when Java passed none.
		/// </summary>
		public DidShowMessageEventArgs (global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			this.p0 = p0;
		}

		global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0;
		public global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? P0 {
			get { return p0; }
		}
	}

	public partial class ShouldShowMessageEventArgs : global::System.EventArgs {
		/// <summary>
		/// Read back after the handlers run, and returned to Java by ShouldShowMessage.
		/// </summary>
		public bool Handled { get; set; }
		public ShouldShowMessageEventArgs (bool handled, global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0)
		{
			this.Handled = handled;
			this.p0 = p0;
		}

		global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? p0;
		public global::Salesforce.MarketingCloud.Android.Messages.Iam.InAppMessage? P0 {
			get { return p0; }
		}
	}
}
