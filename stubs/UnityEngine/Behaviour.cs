// Stand-in for UnityEngine.Behaviour: a component that can be switched off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool enabledField = true;

		public bool enabled
		{
			get { return enabledField; }
			set
			{
				enabledField = value;
				Host.Sync(gameObject);
			}
		}
	}
}
