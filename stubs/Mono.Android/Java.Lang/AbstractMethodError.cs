// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register("java/lang/AbstractMethodError", DoNotGenerateAcw = true)]
	public class AbstractMethodError : Throwable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/AbstractMethodError", typeof(AbstractMethodError));

		public AbstractMethodError()
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}
