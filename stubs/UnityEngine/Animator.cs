// Stand-in for UnityEngine.Animator: present on a model; animates nothing.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
	}
}
