// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
namespace Android.OS
{
	[System.Flags]
	public enum ParcelableWriteFlags
	{
	}
}
