using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Registration
{

	/// <summary>
	/// <para>Method for interacting with Registration data. This object is also used for interacting with <a href="/reference/com/salesforce/marketingcloud/registration/RegistrationManager.html">RegistrationManager</a> attributes, contact key, tags, and messaging rules. Acquire an instance of <see cref="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager" /> through <a href="/reference/com/salesforce/marketingcloud/MarketingCloudSdk.html#getRegistrationManager()">getRegistrationManager()</a> </para>
	/// </summary>
	/// <java-name>
	/// com/salesforce/marketingcloud/registration/RegistrationManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager", "", "Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker")]
	public partial interface IRegistrationManager : global::Android.Runtime.IJavaObject {

		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager", typeof (IRegistrationManager), true);

		/// <summary>
		/// <para>Get the attributes for the registration in the device′s internal storage</para>
		/// </summary>
		/// <java-name>
		/// getAttributes
		/// </java-name>
		global::System.Collections.Generic.IDictionary<string, string>? Attributes { [global::Android.Runtime.Register ("getAttributes", "()Ljava/util/Map;", "GetGetAttributesHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")] get; }

		/// <summary>
		/// <para>Get the contact key for the registration in the device′s internal storage</para>
		/// </summary>
		/// <java-name>
		/// getContactKey
		/// </java-name>
		string? ContactKey { [global::Android.Runtime.Register ("getContactKey", "()Ljava/lang/String;", "GetGetContactKeyHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")] get; }

		/// <summary>
		/// <para>Get the device id for the registration in the device′s internal storage</para>
		/// </summary>
		/// <java-name>
		/// getDeviceId
		/// </java-name>
		string? DeviceId { [global::Android.Runtime.Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")] get; }

		/// <summary>
		/// <para>Get the signed string for the registration in the device′s internal storage</para>
		/// </summary>
		/// <java-name>
		/// getSignedString
		/// </java-name>
		string? SignedString { [global::Android.Runtime.Register ("getSignedString", "()Ljava/lang/String;", "GetGetSignedStringHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")] get; }

		/// <summary>
		/// <para>Get the system token for the registration in the device′s internal storage</para>
		/// </summary>
		/// <java-name>
		/// getSystemToken
		/// </java-name>
		string? SystemToken { [global::Android.Runtime.Register ("getSystemToken", "()Ljava/lang/String;", "GetGetSystemTokenHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")] get; }

		/// <summary>
		/// <para>Get the tags for the registration in the device′s internal storage</para>
		/// </summary>
		/// <java-name>
		/// getTags
		/// </java-name>
		global::System.Collections.Generic.ICollection<string>? Tags { [global::Android.Runtime.Register ("getTags", "()Ljava/util/Set;", "GetGetTagsHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")] get; }

		/// <java-name>
		/// edit
		/// </java-name>
		[global::Android.Runtime.Register ("edit", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetEditHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")]
		global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor Edit ();

		/// <summary>
		/// <para>Register a <a href="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener">IRegistrationEventListener</a> to watch for events. You will be responsible for removing the <a href="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener">IRegistrationEventListener</a> at an appropriate time in your application life cycle. <a href="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener">IRegistrationEventListener</a> events <b>are not</b> lifecycle aware. Duplicate events will be sent to each newly added <a href="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener">IRegistrationEventListener</a></para><para>The <a href="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener">IRegistrationEventListener</a> events can occur asynchronously or synchronously.</para>
		/// </summary>
		/// <java-name>
		/// registerForRegistrationEvents
		/// </java-name>
		[global::Android.Runtime.Register ("registerForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEvent" +
		"Listener;)V", "GetRegisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")]
		void RegisterForRegistrationEvents (global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener p0);

		/// <summary>
		/// <para>Unregister a <a href="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener">IRegistrationEventListener</a> to stop watching for events. You will be responsible for removing the <a href="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener">IRegistrationEventListener</a> at an appropriate time in your application life cycle.</para>
		/// </summary>
		/// <java-name>
		/// unregisterForRegistrationEvents
		/// </java-name>
		[global::Android.Runtime.Register ("unregisterForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEve" +
		"ntListener;)V", "GetUnregisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManagerInvoker, Salesforce.MarketingCloud.Android")]
		void UnregisterForRegistrationEvents (global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IRegistrationEventListener p0);

		[global::Android.Runtime.Register ("b")]
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to m" +
		"odify or delete it in the future. Use at your own risk.", DiagnosticId="XAOBS001")]
		public const string B = "Android";

		[global::Android.Runtime.Register ("a")]
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to m" +
		"odify or delete it in the future. Use at your own risk.", DiagnosticId="XAOBS001")]
		public static string? A {
			get {
				const string __id = "a.Ljava/lang/String;";
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("c")]
		public const int C = 128;


		/// <summary>
		/// <para>This object is used for providing read write access to <a href="/reference/com/salesforce/marketingcloud/registration/RegistrationManager.html">RegistrationManager</a> attributes, contact key, tags, and messaging rules. Acquire an instance of <see cref="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor" /> through <a href="/reference/com/salesforce/marketingcloud/registration/RegistrationManager.html#edit()">edit()</a>.</para>
		/// </summary>
		/// <java-name>
		/// com/salesforce/marketingcloud/registration/RegistrationManager$Editor
		/// </java-name>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", "", "Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker")]
		public partial interface IEditor : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// <para>Add the following tag(s) to the set of current tags.</para>
			/// </summary>
			/// <java-name>
			/// addTag
			/// </java-name>
			[global::Android.Runtime.Register ("addTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationMana" +
			"ger$Editor;", "GetAddTag_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor AddTag (string? p0);

			/// <summary>
			/// <para>Add the following tag(s) to the set of current tags.</para>
			/// </summary>
			/// <java-name>
			/// addTags
			/// </java-name>
			[global::Android.Runtime.Register ("addTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationMana" +
			"ger$Editor;", "GetAddTags_Ljava_lang_Iterable_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor AddTags (global::Java.Lang.IIterable? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='addTags' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
			[global::Android.Runtime.Register ("addTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationMana" +
			"ger$Editor;", "GetAddTags_arrayLjava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor AddTags (params string?[]? p0);

			/// <summary>
			/// <para>Clear the following named attribute.</para>
			/// </summary>
			/// <java-name>
			/// clearAttribute
			/// </java-name>
			[global::Android.Runtime.Register ("clearAttribute", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationMana" +
			"ger$Editor;", "GetClearAttribute_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor ClearAttribute (string? p0);

			/// <summary>
			/// <para>Clear the following attributes.</para>
			/// </summary>
			/// <java-name>
			/// clearAttributes
			/// </java-name>
			[global::Android.Runtime.Register ("clearAttributes", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationMana" +
			"ger$Editor;", "GetClearAttributes_Ljava_lang_Iterable_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor ClearAttributes (global::Java.Lang.IIterable? p0);

			/// <summary>
			/// <para>Clear the following attributes.</para>
			/// </summary>
			/// <java-name>
			/// clearAttributes
			/// </java-name>
			[global::Android.Runtime.Register ("clearAttributes", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationMana" +
			"ger$Editor;", "GetClearAttributes_arrayLjava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor ClearAttributes (params string?[]? p0);

			/// <summary>
			/// <para>Clear all tags.</para>
			/// </summary>
			/// <java-name>
			/// clearTags
			/// </java-name>
			[global::Android.Runtime.Register ("clearTags", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearTagsHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor ClearTags ();

			/// <summary>
			/// <para>Commit all changes</para>
			/// </summary>
			/// <java-name>
			/// commit
			/// </java-name>
			[global::Android.Runtime.Register ("commit", "()Z", "GetCommitHandler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			bool Commit ();

			/// <summary>
			/// <para>Remove the following tag(s) from the set of current tags.</para>
			/// </summary>
			/// <java-name>
			/// removeTag
			/// </java-name>
			[global::Android.Runtime.Register ("removeTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationM" +
			"anager$Editor;", "GetRemoveTag_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor RemoveTag (string? p0);

			/// <summary>
			/// <para>Remove the following tag(s) from the set of current tags.</para>
			/// </summary>
			/// <java-name>
			/// removeTags
			/// </java-name>
			[global::Android.Runtime.Register ("removeTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationM" +
			"anager$Editor;", "GetRemoveTags_Ljava_lang_Iterable_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor RemoveTags (global::Java.Lang.IIterable? p0);

			/// <summary>
			/// <para>Remove the following tag(s) from the set of current tags.</para>
			/// </summary>
			/// <java-name>
			/// removeTags
			/// </java-name>
			[global::Android.Runtime.Register ("removeTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationM" +
			"anager$Editor;", "GetRemoveTags_arrayLjava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor RemoveTags (params string?[]? p0);

			/// <summary>
			/// <para>Set the named attribute to the provided value.</para>
			/// </summary>
			/// <java-name>
			/// setAttribute
			/// </java-name>
			[global::Android.Runtime.Register ("setAttribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/registrati" +
			"on/RegistrationManager$Editor;", "GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor SetAttribute (string? p0, string? p1);

			/// <summary>
			/// <para>Set the contact key to the following value.</para>
			/// </summary>
			/// <java-name>
			/// setContactKey
			/// </java-name>
			[global::Android.Runtime.Register ("setContactKey", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/Registration" +
			"Manager$Editor;", "GetSetContactKey_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor SetContactKey (string? p0);

			/// <summary>
			/// <para>Set the signed string to the following value.</para>
			/// </summary>
			/// <java-name>
			/// setSignedString
			/// </java-name>
			[global::Android.Runtime.Register ("setSignedString", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationMa" +
			"nager$Editor;", "GetSetSignedString_Ljava_lang_String_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IEditorInvoker, Salesforce.MarketingCloud.Android")]
			global::Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.IEditor SetSignedString (string? p0);

		}

		/// <summary>
		/// <para>Used for listening to events from the <a href="/reference/com/salesforce/marketingcloud/registration/RegistrationManager.html">RegistrationManager</a>. Register with a RegistrationManager via <see cref="Salesforce.MarketingCloud.Android.Registration.IRegistrationManager.RegisterForRegistrationEvents" /></para>
		/// </summary>
		/// <java-name>
		/// com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", "", "Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IRegistrationEventL" +
			"istenerInvoker")]
		public partial interface IRegistrationEventListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// <para>Called when Registration data is received from the server.</para>
			/// </summary>
			/// <java-name>
			/// onRegistrationReceived
			/// </java-name>
			[global::Android.Runtime.Register ("onRegistrationReceived", "(Lcom/salesforce/marketingcloud/registration/Registration;)V", "GetOnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_Handler:Salesforce.MarketingCloud.Android.Registration.IRegistrationManager/IRegistrationEventListenerInvoker, Salesforce.MarketingCloud.Android")]
			void OnRegistrationReceived (global::Salesforce.MarketingCloud.Android.Registration.Registration? p0);

		}
	}

}
