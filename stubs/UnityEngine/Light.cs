// Stand-in for UnityEngine.Light: a light that can be switched; lights nothing.
namespace UnityEngine
{
	public class Light : Behaviour
	{
	}
}
