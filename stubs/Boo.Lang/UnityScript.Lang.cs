// Stand-in for the UnityScript runtime's UnityScript.Lang: nothing in it is called; this type lets its `using` resolve.
namespace UnityScript.Lang
{
	public static class Placeholder
	{
	}
}
