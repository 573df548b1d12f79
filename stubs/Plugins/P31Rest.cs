// Stand-in for the Prime31 REST plugin's namespace, which src/DebugUtils.cs imports and does not use; a namespace needs a type to exist.
namespace P31Rest
{
	sealed class Empty
	{
	}
}
