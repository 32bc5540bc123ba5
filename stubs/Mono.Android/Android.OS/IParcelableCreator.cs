// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register("android/os/Parcelable$Creator", DoNotGenerateAcw = true)]
	public interface IParcelableCreator : IJavaObject, IJavaPeerable
	{
	}
}
