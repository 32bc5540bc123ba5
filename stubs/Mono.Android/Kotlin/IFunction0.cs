// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using Android.Runtime;
using Java.Interop;

namespace Kotlin.Jvm.Functions
{
	[Register("kotlin/jvm/functions/Function0", DoNotGenerateAcw = true)]
	public interface IFunction0 : IJavaObject, IJavaPeerable
	{
	}
}
