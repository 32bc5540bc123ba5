// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using Android.Runtime;
using Java.Interop;

namespace Java.Lang.Annotation
{
	/// <summary>A Java annotation interface.</summary>
	[Register("java/lang/annotation/Annotation", DoNotGenerateAcw = true)]
	public interface IAnnotation : IJavaObject, IJavaPeerable
	{
		[Register("annotationType", "()Ljava/lang/Class;", "")]
		Class AnnotationType();
	}
}
