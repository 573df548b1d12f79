using System.Reflection;
using UnityEngine;

/// <summary>
/// The pieces a scene file holds: objects, components with their inspector values, blank clips and prefabs.
/// </summary>
public static class SceneParts
{
	public static GameObject Make(string name, Transform parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		if (parent)
			go.transform.parent = parent;
		go.transform.localPosition = localPosition;
		return go;
	}

	public static T Add<T>(string name, Transform parent) where T : Component
	{
		return Make(name, parent, Vector3.zero).AddComponent<T>();
	}

	// A box collider on a layer, such as a body part or a wall.
	public static BoxCollider Box(string name, Transform parent, Vector3 localPosition, Vector3 size, int layer)
	{
		BoxCollider box = Make(name, parent, localPosition).AddComponent<BoxCollider>();
		box.size = size;
		box.gameObject.layer = layer;
		return box;
	}

	// Blank clips of one length, the first the default one.
	public static Animation Clips(GameObject go, float length, params string[] names)
	{
		Animation animation = go.AddComponent<Animation>();
		foreach (string clipName in names)
			animation.AddClip(new AnimationClip { name = clipName, length = length }, clipName);
		animation.clip = animation[names[0]].clip;
		return animation;
	}

	// A prefab: an object kept out of the scene that Resources.Load returns and Instantiate copies.
	public static GameObject Prefab(string path, GameObject go)
	{
		Resources.Register(path, go);
		return go;
	}

	// Fills a private [SerializeField] field, as the inspector does.
	public static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}
}
