// Stand-in for the UnityEngine.UI namespace, imported but not used by the scripts; a namespace needs a type to exist.
namespace UnityEngine.UI
{
	sealed class Empty
	{
	}
}
