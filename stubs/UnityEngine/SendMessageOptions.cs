// Stand-in for UnityEngine.SendMessageOptions: whether a message with no receiver is logged.
namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
