// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
	[Register("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("org/json/JSONObject", typeof(JSONObject));

		protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
