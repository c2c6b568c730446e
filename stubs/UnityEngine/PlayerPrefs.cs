// Stand-in for Unity's engine (plain, written for this project): saved settings, kept in PlayerPrefs.txt in the working directory.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
					{
						int eq = line.LastIndexOf('=');
						values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
					}
				}
				return values;
			}
		}

		/// <summary>The saved value, or 0 for a key never set.</summary>
		public static int GetInt(string key)
		{
			int v;
			return Values.TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
