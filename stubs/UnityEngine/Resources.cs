// Stand-in for UnityEngine.Resources: objects the scene registered under a path, text files under the output's
// Resources folder, and otherwise a blank placeholder object named after the path (missing art).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// Makes a GameObject an asset that Load returns: it leaves the scene, as a prefab is not in it.
		public static void Register(string path, Object asset)
		{
			if (asset is GameObject)
				Host.Live((GameObject)asset, false);
			assets[path] = asset;
		}

		internal static void Clear()
		{
			assets.Clear();
		}

		public static Object Load(string path)
		{
			Object found;
			if (assets.TryGetValue(path, out found))
				return found;
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*") : new string[0];
			if (files.Length > 0)
				found = new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(files[0]) };
			else
				found = new GameObject(Path.GetFileName(path), false);
			assets[path] = found;
			return found;
		}
	}
}
