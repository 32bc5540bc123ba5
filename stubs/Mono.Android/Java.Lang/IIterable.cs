// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register("java/lang/Iterable", DoNotGenerateAcw = true)]
	public interface IIterable : IJavaObject, IJavaPeerable
	{
	}
}
