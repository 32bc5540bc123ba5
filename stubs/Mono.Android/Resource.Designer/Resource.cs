// Stands in for the Android resource designer assembly (_Microsoft.Android.Resource.Designer; not the real one; written from its callers in parts 022, 043, 044).
namespace _Microsoft.Android.Resource.Designer
{
	/// <summary>Base of each library's Resource class; it would hold the generated resource ids, of which the bindings use none.</summary>
	public class Resource
	{
	}
}
