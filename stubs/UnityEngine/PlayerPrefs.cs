// Stand-in for Unity's UnityEngine.PlayerPrefs (Unity does not run here): Save writes a file under
// persistentDataPath, read back at first use there.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> s_values;

		static string s_path;

		static Dictionary<string, int> Values
		{
			get
			{
				string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
				if (path != s_path)
				{
					s_path = path;
					s_values = new Dictionary<string, int>();
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path))
						{
							int tab = line.LastIndexOf('\t');
							s_values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
						}
					}
				}
				return s_values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		/// <summary>
		/// Unity also saves to disk when the application quits; this stub writes only here, so
		/// unsaved values are lost.
		/// </summary>
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values)
			{
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(s_path, lines);
		}
	}
}
