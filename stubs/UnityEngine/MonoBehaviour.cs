// Stand-in for UnityEngine.MonoBehaviour: a script, with timed calls by name and coroutines.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal bool isOn;

		public void Invoke(string methodName, float time)
		{
			Host.AddInvoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Host.CancelInvoke(this, methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			// An unknown method name quietly gives a finished coroutine, where Unity logs that the
			// coroutine couldn't be started.
			return Host.StartCoroutine(this, (IEnumerator)Host.Call(this, methodName, value));
		}

		public void StopAllCoroutines()
		{
			Host.StopCoroutines(this);
		}
	}
}
