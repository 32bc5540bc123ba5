// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}
}
