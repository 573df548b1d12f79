// Stand-in for Unity's player loop, the host's entry: Frame plays one frame of the loaded objects; Clear unloads them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Timed
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
			public float rate;
			public bool cancelled;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		static List<Timed> invokes = new List<Timed>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static HashSet<long> touching = new HashSet<long>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool running;
		static int frameCount;

		// Plays one frame of dt seconds: awakes new objects, then Start, triggers, Update, due calls, coroutines, LateUpdate, destroys.
		public static void Frame(float dt)
		{
			running = true;
			frameCount++;
			Time.Advance(dt);
			foreach (GameObject go in scene.ToArray())
				Sync(go);
			foreach (MonoBehaviour b in Behaviours())
				if (b.isOn && !b.started)
				{
					b.started = true;
					Message(b, "Start", null);
				}
			Triggers();
			foreach (MonoBehaviour b in Behaviours())
				if (b.isOn && b.started)
					Message(b, "Update", null);
			RunInvokes();
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done && co.frame < frameCount && Time.time >= co.due)
					Step(co);
			coroutines.RemoveAll(co => co.done);
			foreach (MonoBehaviour b in Behaviours())
				if (b.isOn && b.started)
					Message(b, "LateUpdate", null);
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (Time.time >= d.Value)
				{
					doomed.Remove(d);
					DestroyNow(d.Key);
				}
			Input.EndFrame();
			running = false;
		}

		// Unloads every object, timer and registered asset, as a new scene would.
		public static void Clear()
		{
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent == null)
					DestroyNow(go);
			scene.Clear();
			invokes.Clear();
			coroutines.Clear();
			doomed.Clear();
			touching.Clear();
			Resources.Clear();
			Time.Reset();
			Input.EndFrame();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						list.Add((MonoBehaviour)c);
			return list;
		}

		internal static void Live(GameObject go, bool value)
		{
			go.live = value;
			if (value)
				scene.Add(go);
			else
				scene.Remove(go);
			foreach (Transform child in go.transform)
				Live(child.gameObject, value);
			if (value)
				Sync(go);
		}

		// Brings the scripts of go and its children up to date: Awake once active (deferred to the next frame
		// outside one, so a scene is filled in first), then OnEnable or OnDisable as they turn on or off.
		internal static void Sync(GameObject go)
		{
			if (!go.live)
				return;
			bool active = go.activeInHierarchy;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (!b || b.gameObject != go)
					continue;
				if (active && !b.awoken)
				{
					if (!running)
						continue;
					b.awoken = true;
					Message(b, "Awake", null);
				}
				bool on = active && b.enabledField && b.awoken && !b.destroyed;
				if (on != b.isOn)
				{
					b.isOn = on;
					Message(b, on ? "OnEnable" : "OnDisable", null);
				}
			}
			foreach (Transform child in go.transform)
				Sync(child.gameObject);
		}

		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
			methods[key] = found;
			return found;
		}

		// A message: a method called by name; one that returns IEnumerator starts as a coroutine.
		static void Message(MonoBehaviour b, string name, object value)
		{
			IEnumerator routine = Call(b, name, value) as IEnumerator;
			if (routine != null)
				StartCoroutine(b, routine);
		}

		// Calls a method by name, private ones too, with at most one argument converted to its type.
		internal static object Call(MonoBehaviour b, string name, object value)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null)
				return null;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1)
			{
				Type pt = ps[0].ParameterType;
				args = new object[] { value == null || pt.IsInstanceOfType(value) ? value : Convert.ChangeType(value, pt, CultureInfo.InvariantCulture) };
			}
			try
			{
				return m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
				return null;
			}
		}

		internal static bool Send(GameObject go, string name, object value, bool require)
		{
			bool received = false;
			// Inactive objects get no messages.
			foreach (Component c in go.activeInHierarchy ? go.components.ToArray() : new Component[0])
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (!b || Find(b.GetType(), name) == null)
					continue;
				received = true;
				Message(b, name, value);
			}
			if (!received && require)
				Debug.Log("SendMessage " + name + " has no receiver!");
			return received;
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			invokes.Add(new Timed { owner = owner, method = method, due = Time.time + time, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			foreach (Timed t in invokes)
				if (t.owner == owner && (method == null || t.method == method))
					t.cancelled = true;
			invokes.RemoveAll(t => t.cancelled);
		}

		// Due calls run on scaled time; a repeating one catches up when its rate is shorter than the frame.
		static void RunInvokes()
		{
			foreach (Timed t in invokes.ToArray())
				while (!t.cancelled && t.due <= Time.time)
				{
					if (t.rate < 0f || !t.owner)
						t.cancelled = true;
					else
						t.due += t.rate > 0f ? t.rate : Time.deltaTime + 1e-6f;
					if (t.owner)
						Message(t.owner, t.method, null);
				}
			invokes.RemoveAll(t => t.cancelled);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == owner)
					co.done = true;
		}

		static void Step(Coroutine co)
		{
			try
			{
				// A coroutine keeps running while its object is inactive, since only a destroyed
				// owner ends it here; in Unity, deactivating the object stops it.
				if (!co.owner || co.routine == null || !co.routine.MoveNext())
				{
					co.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				co.done = true;
				return;
			}
			object y = co.routine.Current;
			co.frame = frameCount;
			// Any yield but WaitForSeconds resumes on the next frame, unlike Unity, which waits
			// for a yielded Coroutine to finish.
			co.due = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).seconds : 0f;
		}

		internal static void DestroyLater(Object obj, float t)
		{
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (!obj)
				return;
			GameObject go = obj as GameObject;
			if (go)
			{
				foreach (Transform child in go.transform)
					DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
					DestroyNow(c);
				go.destroyed = true;
				scene.Remove(go);
				go.transform.SetParentLocal(null);
				return;
			}
			Component comp = (Component)obj;
			MonoBehaviour b = comp as MonoBehaviour;
			if (b && b.isOn)
			{
				b.isOn = false;
				Message(b, "OnDisable", null);
			}
			if (b && b.awoken)
				Message(b, "OnDestroy", null);
			comp.destroyed = true;
			if (!(comp is Transform))
				comp.gameObject.components.Remove(comp);
		}

		// OnTriggerEnter goes to both objects when a trigger collider first overlaps another collider.
		static void Triggers()
		{
			// Any trigger overlapping a collider on another object fires here with no Rigidbody,
			// which Unity requires, and OnTriggerStay and OnTriggerExit are never sent.
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider)c).enabled)
							colliders.Add((Collider)c);
			HashSet<long> now = new HashSet<long>();
			foreach (Collider a in colliders)
				if (a.isTrigger)
					foreach (Collider b in colliders)
						if (b.gameObject != a.gameObject && a.bounds.Intersects(b.bounds))
						{
							long key = ((long)a.GetHashCode() << 32) | (uint)b.GetHashCode();
							now.Add(key);
							if (!touching.Contains(key))
							{
								Send(a.gameObject, "OnTriggerEnter", b, false);
								Send(b.gameObject, "OnTriggerEnter", a, false);
							}
						}
			touching = now;
		}
	}
}
