// Stand-in for the Unity engine's PlayerPrefs (Unity is not rebuilt here): integer keys kept in a file
// under Application.persistentDataPath, written by Save, so that a later run reads what an earlier one saved.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string file
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		static Dictionary<string, int> data()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1]);
					}
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return data().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			data()[key] = value;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in data())
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}

		public static void DeleteAll()
		{
			data().Clear();
			Save();
		}
	}
}
