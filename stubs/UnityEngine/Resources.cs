// Stand-in for the Unity engine's Resources (Unity is not rebuilt here). Load reads Resources/<path>.prefab
// beside the build: one line per GameObject, children indented two spaces, "Name: Component, Component".
// The loaded prefab is a template outside the scene. Any other file at the path is an AudioClip.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load<Object>(path);
		}

		public static T Load<T>(string path) where T : Object
		{
			Object asset;
			if (!assets.TryGetValue(path, out asset))
				assets[path] = asset = read(path);
			GameObject prefab = asset as GameObject;
			if (prefab != null && typeof(Component).IsAssignableFrom(typeof(T)))
				return prefab.GetComponent<T>();
			return asset as T;
		}

		static Object read(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".prefab"))
				return readPrefab(File.ReadAllLines(file + ".prefab"));
			if (Directory.Exists(Path.GetDirectoryName(file))
				&& Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + ".*").Length > 0)
				return new AudioClip { name = Path.GetFileName(file) };
			return null;
		}

		static GameObject readPrefab(string[] lines)
		{
			List<GameObject> parents = new List<GameObject>();
			foreach (string line in lines)
			{
				if (line.Trim().Length == 0)
					continue;
				int depth = (line.Length - line.TrimStart(' ').Length) / 2;
				string[] parts = line.Trim().Split(':');
				GameObject go = new GameObject(parts[0].Trim(), false);
				if (parts.Length > 1)
					foreach (string type in parts[1].Split(','))
						go.AddComponent(componentType(type.Trim()));
				parents.RemoveRange(depth, parents.Count - depth);
				if (depth > 0)
					go.transform.SetParent(parents[depth - 1].transform, false);
				parents.Add(go);
			}
			return parents[0];
		}

		static Type componentType(string name)
		{
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type type in assembly.GetTypes())
					if (type.Name == name && typeof(Component).IsAssignableFrom(type))
						return type;
			throw new ArgumentException("Unknown component in prefab: " + name);
		}
	}
}
