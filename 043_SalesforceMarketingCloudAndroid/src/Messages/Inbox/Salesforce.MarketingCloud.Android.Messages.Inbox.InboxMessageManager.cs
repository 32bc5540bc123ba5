/*
 * Gives .NET code read-only access to the static TAG string of the Java InboxMessageManager class.
 * The abstract class declares no instance members and its constructor is internal, so it serves
 * only to reach that field through a shared JNI member table bound to the Java class.
 */
#nullable disable
using System;
using System.Diagnostics.CodeAnalysis;
using Java.Interop;
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.Messages.Inbox;

// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessageManager']"
[global::System.Obsolete ("Use the 'Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager' type. This class will be removed in a future release.")]
[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", DoNotGenerateAcw=true)]
public abstract class InboxMessageManager : global::Java.Lang.Object {
	/// <summary>
	/// Being internal, this constructor stops code outside this assembly from subclassing the type.
	/// </summary>
	internal InboxMessageManager ()
	{
	}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", typeof (InboxMessageManager));

	// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessageManager']/field[@name='TAG']"
	[Register ("TAG")]
	[global::System.Obsolete ("Use 'Salesforce.MarketingCloud.Android.Messages.Inbox.IInboxMessageManager.Tag'. This class will be removed in a future release.")]
	public static string Tag {
		get {
			// Each read fetches the static java.lang.String field TAG again, copies it into a .NET
			// string and releases the local reference. The null-forgiving operator only silences
			// the compiler warning and checks nothing at run time.
			return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
